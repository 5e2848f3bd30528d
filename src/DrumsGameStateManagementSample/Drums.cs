/*
 * Runs a drum-kit screen that opens on a help overlay; pressing Back on any of the four gamepads
 * dismisses it and binds that pad as the player. While help is hidden, each fresh press of a face
 * button, trigger, shoulder or the right stick on the bound pad plays a drum or cymbal cue from
 * the XACT sound bank. Start brings the help back. Back outside help returns to the main menu
 * through the loading screen. Update only forwards to ControllerOne, which keeps one previous
 * state for the bound pad and one per pad index, so each press fires once.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{
    public class Drums : GameScreen
    {

        #region Fields

        /// <summary>
        /// Created in LoadContent with root "content"; UnloadContent releases what was loaded
        /// through it.
        /// </summary>
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        Texture2D appTex;
        Texture2D helpTex;

        /// <summary>
        /// Previous state of whichever pad is bound in controller, used by the drum and Start edge
        /// tests.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);            
        
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        Texture2D barTex;
        Texture2D selectIcon;
        Texture2D backhelpTex;

        bool appPage = true;
        string appName = "Buzzer";

        Rectangle seclectIconRect = new Rectangle(125, 150, 100, 100);
        Rectangle CALCseclectIconRect = new Rectangle(372, 560, 50, 50);

        /// <summary>
        /// Starts true, so the screen opens on help and plays no drums until some pad presses Back.
        /// </summary>
        bool help = true;

        int count = 0;

        float stopWatchmili = 0;
        float stopWatchsec = 0;
        float stopWatchmin = 0;

        bool abool = false;

        int hour = 0;
        int minute = 0;
        int second = 0;
        int day = 0;
        int year = 0;

        float float1 = 0;
        float float2 = 0;
        string monthName = "";

        string string2 = "";

        bool bool2 = false;

        /// <summary>
        /// The pad whose drum and Start buttons are read; set to whichever pad pressed Back to
        /// leave help.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;

        /// <summary>
        /// One previous state per pad index, so Back presses are detected on every pad,
        /// independently of the bound one.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);
        #endregion

        #region Initialization

        public Drums()
        {
        }


        /// <summary>
        /// Loads graphics and audio content for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // The manager is created only when missing, so a second LoadContent reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");

            spriteBatch = ScreenManager.SpriteBatch;

            appTex = content.Load<Texture2D>("Drums//Drums");
            helpTex = content.Load<Texture2D>("Drums//DrumsHelp");
            barTex = content.Load<Texture2D>("Drums//DrumsBar");

            backhelpTex = content.Load<Texture2D>("backHelp");
            selectIcon = content.Load<Texture2D>("SelectIcon");

            font = content.Load<SpriteFont>("battlefont");

            // Audio is loaded from XACT project files by path, outside the content manager.
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
        }

        /// <summary>
        /// Unload graphics content used by the game screen.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }


        #endregion

        #region Update and Draw
        /// <summary>
        /// Input is handled whatever otherScreenHasFocus and coveredByOtherScreen say.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            ControllerOne();

        }

        public void ControllerOne()
        {

            GamePadState newPad = GamePad.GetState(controller); 

            // Each cue plays on the press edge (down now, up in the previous state), so holding a
            // button plays it only once.
            if(!help)
            {
                if ((newPad.IsButtonDown(Buttons.LeftTrigger)) && previousgamestate.IsButtonUp(Buttons.LeftTrigger))
                    soundBank.PlayCue("highhat");
                if ((newPad.IsButtonDown(Buttons.RightTrigger)) && previousgamestate.IsButtonUp(Buttons.RightTrigger))
                    soundBank.PlayCue("ride");
                if ((newPad.IsButtonDown(Buttons.LeftShoulder)) && previousgamestate.IsButtonUp(Buttons.LeftShoulder))
                    soundBank.PlayCue("symbol1");
                if ((newPad.IsButtonDown(Buttons.RightShoulder)) && previousgamestate.IsButtonUp(Buttons.RightShoulder))
                    soundBank.PlayCue("symbol2");

                if ((newPad.IsButtonDown(Buttons.A)) && previousgamestate.IsButtonUp(Buttons.A))
                    soundBank.PlayCue("snare");
                if ((newPad.IsButtonDown(Buttons.X)) && previousgamestate.IsButtonUp(Buttons.X))
                    soundBank.PlayCue("hightom");
                if ((newPad.IsButtonDown(Buttons.Y)) && previousgamestate.IsButtonUp(Buttons.Y))
                    soundBank.PlayCue("lowtom");
                if ((newPad.IsButtonDown(Buttons.B)) && previousgamestate.IsButtonUp(Buttons.B))
                    soundBank.PlayCue("floortom");
                if ((newPad.IsButtonDown(Buttons.RightStick)) && previousgamestate.IsButtonUp(Buttons.RightStick))
                    soundBank.PlayCue("bass");
            }
            // Start is checked on the bound pad even while help is showing, replaying the help cue
            // on each fresh press.
            if ((newPad.IsButtonDown(Buttons.Start)) && previousgamestate.IsButtonUp(Buttons.Start))
            {
                help = true;
                soundBank.PlayCue("help");
            }

            // All four pads are read regardless of which is bound, since leaving help is allowed
            // from any of them.
            GamePadState newPad1 = GamePad.GetState(PlayerIndex.One);
            GamePadState newPad2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState newPad3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState newPad4 = GamePad.GetState(PlayerIndex.Four);

            // The else-if chain handles at most one Back per call, taking pads in order One to
            // Four. For example, if pads Two and Three press together, Two is handled; Three's
            // press is not handled on a later call either, because its previous state is still
            // updated below.
            if ((newPad1.IsButtonDown(Buttons.Back)) && previousgamestate1.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                // Back during help only closes it and binds this pad. Back outside help loads the
                // main menu and sets music volume to zero.
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.One;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            } 
             else if ((newPad2.IsButtonDown(Buttons.Back)) && previousgamestate2.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            } 
             else if ((newPad3.IsButtonDown(Buttons.Back)) && previousgamestate3.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            } 
             else if ((newPad4.IsButtonDown(Buttons.Back)) && previousgamestate4.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            }

            // Previous states are saved last, so every edge test above compares against the
            // previous call's input.
            previousgamestate = newPad;

            previousgamestate1 = newPad1;
            previousgamestate2 = newPad2;
            previousgamestate3 = newPad3;
            previousgamestate4 = newPad4;
        }

        /// <summary>
        /// Draws the drums screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Layout uses a 1000×800 area: the drum image fills it and the bar covers its top 100
            // pixels.
            Rectangle screenRect = new Rectangle(0, 0, 1000, 800);
            Color drawColor = Color.White;

            this.ScreenManager.GraphicsDevice.Clear(
               ClearOptions.Target,
               Color.CornflowerBlue,
               0, 0);

            spriteBatch.Begin();

            spriteBatch.Draw(appTex, screenRect, drawColor);

            spriteBatch.Draw(barTex, new Rectangle(0, 0, 1000, 100), drawColor);

            if(help)
            {
                // The back-help texture is drawn before the help texture, so the help art sits on
                // top.
                spriteBatch.Draw(backhelpTex, screenRect, drawColor);

                spriteBatch.Draw(helpTex, screenRect, drawColor);

            }     

            spriteBatch.End();

            base.Draw(gameTime);
        }
        #endregion
    }
}
