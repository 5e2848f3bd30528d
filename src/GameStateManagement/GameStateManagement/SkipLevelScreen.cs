/*
 * Plays a vortex cue and spins a vortex texture over the screen for about 7.4 seconds. It then
 * awards the player the experience of every brick still active in the current level, deactivates
 * those bricks and exits. It reads the shared GameplayScreen.level, GameplayScreen.player and
 * SFXScreen.soundBank, so these must exist before the screen is built and updated.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameStateManagement
{
    class SkipLevelScreen : MenuScreen
    {
        private ContentManager content;
        private Texture2D vortex;
        private double timer;
        private bool active = true;
        private Vector2 origin;
        private float RotationAngle;
        /// <summary>
        /// One full turn in radians, used to wrap the rotation angle.
        /// </summary>
        private float circle = MathHelper.TwoPi;
        public SkipLevelScreen()
            : base("Skip")
        {
            SFXScreen.soundBank.PlayCue("vortex14");
        }

        //Spin the vortex, and once the timer runs out clear the remaining bricks for their experience
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            this.timer += gameTime.ElapsedGameTime.TotalMilliseconds;
            if (active == true)
            {
                // Adds the elapsed seconds as radians, so the vortex turns about one radian per
                // second. The modulo keeps the angle within [0, 2π); for example, 7.0 becomes
                // about 0.717.
                this.RotationAngle += (float)gameTime.ElapsedGameTime.TotalSeconds;
                this.RotationAngle %= circle;

                // The active flag makes this block run once. When the timer passes 7400 ms, the
                // bricks are cleared and ExitScreen is called, and later updates skip the whole
                // block.
                if (timer > 7400)
                {
                    active = false;
                    foreach (Brick brick in GameplayScreen.level.getBrickList())
                    {
                        if (brick.getIsActive() == true)
                        {
                            GameplayScreen.player.addExp(brick.getExperiencePoints());
                            brick.setIsActive(false);
                        }
                    }

                    ExitScreen();
                }
            }
        }

        //Load the vortex texture
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            vortex = content.Load<Texture2D>("Misc/vortex");
        }

        //Unload the texture off memory to ease memory issues
        public override void UnloadContent()
        {
            content.Unload();
        }

        //Draw the spinning vortex over the screen
        public override void Draw(GameTime gameTime)

        {
            // The base screen is drawn first so the vortex appears over it.
            base.Draw(gameTime);

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // The destination's top-left corner is the screen centre and its size is the full
            // viewport. SpriteBatch places the origin at that corner and rotates about it, with
            // the origin set to half the viewport size, e.g. (640, 360) for 1280×720.
            Rectangle destinationRectangle = new Rectangle(viewport.Width / 2, viewport.Height / 2, viewport.Width, viewport.Height);
            Rectangle rectangle = new Rectangle(0, 0, viewport.Width, viewport.Height);
            origin.X = viewport.Width / 2;
            origin.Y = viewport.Height / 2;

            spriteBatch.Begin();

            spriteBatch.Draw(vortex, destinationRectangle, null, Color.White, RotationAngle, origin, SpriteEffects.None, 0f);

            spriteBatch.End();
        }
    }
}
