/*
 * Shows a splash image with looping music, then after six seconds adds the sound-effects,
 * background and press-start screens. The constructor sets up the XACT audio engine, sound bank
 * and wave bank. Update pumps the engine each frame and adds up elapsed milliseconds. LoadContent
 * lazily creates a content manager and starts the song. soundBank and musicVolume are static, so
 * other code reaches them through the class, and MediaPlayerVolume applies musicVolume to the
 * player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class SplashScreen : MenuScreen
    {
        private Song song;
        ContentManager content;
        /// <summary>
        /// Each new SplashScreen resets this to 1; it reaches the player only when
        /// MediaPlayerVolume is called.
        /// </summary>
        public static float musicVolume;
        Texture2D background;
        public static SoundBank soundBank;
        AudioEngine engine;
        WaveBank waveBank;
        private static AudioCategory audioCategory;
        private double timer;
        private bool active;
        public SplashScreen()
            : base("Splash")
        {
            musicVolume = 1.0f;
            this.active = true;
            engine = new AudioEngine("Content\\Audio\\SFX.xgs");
            soundBank = new SoundBank(engine, "Content\\Audio\\Sound Bank.xsb");
            waveBank = new WaveBank(engine, "Content\\Audio\\Wave Bank.xwb");
            audioCategory = engine.GetCategory("Default");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // Counts the milliseconds this screen has spent updating.
            this.timer += gameTime.ElapsedGameTime.TotalMilliseconds;

            // The XACT engine needs this call every frame to keep its audio processing running.
            engine.Update();
            // active makes the three screens get added once; at about 60 frames per second the
            // 6000 ms mark passes near frame 361, and the timer keeps growing afterward with no
            // effect.
            if (this.active && this.timer > 6000)
            {
                this.active = false;
                ScreenManager.AddScreen(new SFXScreen(), null);
                ScreenManager.AddScreen(new BackgroundScreen(), null);
                ScreenManager.AddScreen(new PressStartScreen(), null);
            }
        }

        public override void LoadContent()
        {
            // The content manager is created only on the first load, and later loads reuse it.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            
            background = content.Load<Texture2D>(@"Backgrounds\Splash Screen");

            song = content.Load<Song>(@"Music\orbit");
            // The song loops at full volume here, whatever musicVolume holds.
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = 1f;
            MediaPlayer.Play(song);
        }

        public static void MediaPlayerVolume()
        {
            MediaPlayer.Volume = musicVolume;
        }
        /// <summary>
        /// Unload graphics content used by the game.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Draw(GameTime gameTime)
        {
            // Boilerplate.
            base.Draw(gameTime);

            GraphicsDevice graphicsDevice = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            spriteBatch.Draw(background, new Vector2(0f, 0f), Color.White);
            spriteBatch.End();

        }
    }
}
