/*
 * Sets up the XACT audio engine, sound bank and wave bank from files under Content\Audio. The
 * sound bank and a volume value are exposed as statics, so other screens can play cues and change
 * the volume. The constructor sets these statics, so an SFXScreen must be created before any other
 * code uses soundBank or SoundVolume.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    class SFXScreen : MenuScreen
    {
        public static float soundVolume;

        AudioEngine engine;
        public static SoundBank soundBank;
        WaveBank waveBank;

        static AudioCategory audioCategory;

        double timer;
        bool active;

        public SFXScreen() : base("", false)
        {
            soundVolume = 1.0f;

            engine = new AudioEngine(@"Content\Audio\SFX.xgs");
            soundBank = new SoundBank(engine, @"Content\Audio\Sound Bank.xsb");
            waveBank = new WaveBank(engine, @"Content\Audio\Wave Bank.xwb");

            audioCategory = engine.GetCategory("Default");
            
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            engine.Update();
        }

        /// <summary>
        /// Clamps a negative soundVolume to 0, for example -0.2 becomes 0, and leaves larger values
        /// unchanged. It then applies the value to the "Default" category.
        /// </summary>
        public static void SoundVolume()
        {
            if (SFXScreen.soundVolume < 0.0f)
            {
                soundVolume = 0.0f;
            }

            audioCategory.SetVolume(SFXScreen.soundVolume);
        }
    }
}
