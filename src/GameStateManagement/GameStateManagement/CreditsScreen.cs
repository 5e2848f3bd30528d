/*
 * Shows a static credits page: a star background, a large window pane at (240, 120), and a column
 * of centred headings and names, then lets the MenuScreen base draw over it. LoadContent must run
 * before Draw, because Draw reads the textures and the font that LoadContent caches. UnloadContent
 * releases the textures loaded through this screen's own ContentManager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class CreditsScreen : MenuScreen
    {
        private ContentManager content;
        private Vector2 helpOrigin;
        private Texture2D background;
        SpriteFont Font;
        private Texture2D largeWindowPane;

        public CreditsScreen() : base("Credits", false)
        {
            MenuEntry CreditsMenuEntry = new MenuEntry("");
        }

        /// <summary>
        /// Creates the ContentManager only when none exists, so a repeat call reuses it. The font
        /// is taken from the ScreenManager rather than loaded here, so UnloadContent does not
        /// release it.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            this.background = content.Load<Texture2D>("Backgrounds/StarBackground");

            Font = this.ScreenManager.Font;

            largeWindowPane = content.Load<Texture2D>("Windows/Large Window Pane");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont testFont = this.ScreenManager.Font;
            this.helpOrigin = new Vector2(240, 120);
            spriteBatch.Begin();

            spriteBatch.Draw(background, new Vector2(0, 0), Color.White);
            spriteBatch.Draw(largeWindowPane, helpOrigin, Color.White);

            // Halving the measured size makes the origin the centre of the text, so every line is
            // centred on x = 655 whatever its length. The title is scaled 1.5x about that same
            // centre.
            var titleOrigin = Font.MeasureString("Credits") / 2;
            spriteBatch.DrawString(Font, "Credits", new Vector2(655, 170),
                Color.White, 0, titleOrigin, 1.5f, SpriteEffects.None, 0.5f);

            // Headings are gold and names white. Each line sits 50 pixels below the one before,
            // running from 220 down to 520 under the title at 170.
            titleOrigin = Font.MeasureString("Programmers") / 2;
            spriteBatch.DrawString(Font, "Programmers", new Vector2(655, 220),
                Color.Gold, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

            titleOrigin = Font.MeasureString("Sam Rivers") / 2;
            spriteBatch.DrawString(Font, "Sam Rivers", new Vector2(655, 270),
                Color.White, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

            titleOrigin = Font.MeasureString("Jordan Vale") / 2;
            spriteBatch.DrawString(Font, "Jordan Vale", new Vector2(655, 320),
                Color.White, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

            titleOrigin = Font.MeasureString("Artist") / 2;
            spriteBatch.DrawString(Font, "Artist", new Vector2(655, 370),
                Color.Gold, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

            titleOrigin = Font.MeasureString("Jordan Vale") / 2;
            spriteBatch.DrawString(Font, "Jordan Vale", new Vector2(655, 420),
                Color.White, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

                titleOrigin = Font.MeasureString("Music") / 2;
                spriteBatch.DrawString(Font, "Music", new Vector2(655, 470),
                    Color.Gold, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

                titleOrigin = Font.MeasureString("Casey Morrow") / 2;
                spriteBatch.DrawString(Font, "Casey Morrow", new Vector2(655, 520),
                    Color.White, 0, titleOrigin, 1.0f, SpriteEffects.None, 0.5f);

            // The batch is closed before base.Draw, so whatever the base class draws comes after
            // the credits and lands over them.
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
