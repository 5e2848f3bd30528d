/*
 * Draws one texture stretched over the whole viewport, faded by the screen's transition alpha, and
 * tells the base update it is never covered so it stays active behind other screens. Its content
 * manager belongs to this screen alone, so unloading it frees only this texture.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Sits behind the other screens and draws the background picture,
    /// whatever transitions happen on top of it.
    /// </summary>
    class BackgroundScreen : GameScreen
    {
        #region Fields

        ContentManager content;
        Texture2D backgroundTexture;

        #endregion

        #region Initialization

        public BackgroundScreen()
        {
            // These half-second times drive TransitionAlpha, which fades the picture in Draw.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            // Created once and reused if LoadContent runs again; ScreenManager must already be
            // set.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            backgroundTexture = content.Load<Texture2D>("background");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Never covered: the background stays on behind every other screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passing false instead of coveredByOtherScreen stops the base class from
            // transitioning this screen off when others cover it.
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);

            spriteBatch.Begin();
            // Multiplying White by the alpha scales every channel, so at 0.5 the picture draws at
            // half strength.
            spriteBatch.Draw(backgroundTexture, fullscreen, Color.White * TransitionAlpha);
            spriteBatch.End();
        }

        #endregion
    }
}
