/*
 * Shows a stopwatch screen that one gamepad can start, pause and reset, with a help overlay shown
 * first. Update first runs ControllerOne, which compares button states against last frame's saved
 * pad states and sets the running flag, the help flag and the bound pad. Update then advances the
 * three time counters while help is hidden and the flag is set. Draw truncates those counters to
 * whole numbers and prints them over the background art. LoadContent must run first, since input
 * handling plays cues from the sound bank it creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    public class StopWatch : GameScreen
    {
        ContentManager content;
        GraphicsDeviceManager graphics;

        SpriteBatch spriteBatch;
        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D selectIcon;
        Texture2D backhelpTex;
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);

        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        bool appPage = true;
        string appName = "Buzzer";
        Rectangle seclectIconRect = new Rectangle(125, 150, 100, 100);
        Rectangle CALCseclectIconRect = new Rectangle(372, 560, 50, 50);
        SpriteFont font;
        bool help = true;
        int count = 0;

        /// <summary>
        /// Three separate accumulators of elapsed time in milliseconds, seconds and minutes; each
        /// receives the same frame time in its own unit rather than a carry from the smaller one.
        /// </summary>
        float stopWatchmili = 0, stopWatchsec = 0, stopWatchmin = 0;
        /// <summary>
        /// True while the stopwatch runs; A toggles it and B clears it.
        /// </summary>
        bool abool = false;

        int hour = 0, minute = 0, second = 0, day = 0, year = 0;
        float float1 = 0, float2 = 0;
        string monthName="";
        string string2 = "";
        bool bool2 = false;
       




        /// <summary>
        /// Pad bound by the Start press that closes help; only this pad can start, stop or reset
        /// the watch.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        public StopWatch()
            : base()
        {
           
        }


        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");
            spriteBatch = ScreenManager.SpriteBatch;
            appTex = content.Load<Texture2D>("StopWatch//StopWatch");
            helpTex = content.Load<Texture2D>("StopWatch//StopWatchHelp");
            barTex = content.Load<Texture2D>("StopWatch//StopWatchBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            selectIcon = content.Load<Texture2D>("SelectIcon");
            font = content.Load<SpriteFont>("battlefont");

            //Audio
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");



        }


        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
     bool coveredByOtherScreen)
        {
            ControllerOne();
            

            // Time advances only when help is hidden and the watch is running, so opening help
            // with Y pauses the count without losing it.
            if (help == false)
            {
                if (abool==true)
                {
                stopWatchmili += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                stopWatchsec += (float)gameTime.ElapsedGameTime.TotalSeconds;
                stopWatchmin += (float)gameTime.ElapsedGameTime.TotalMinutes;

                // Each unit wraps on its own. At 60 frames per second a frame adds about 16.7 ms,
                // so after 60 frames milliseconds pass 999 and restart at 0, dropping any excess.
                // Seconds restart once past 60, and minutes never wrap.
                if (stopWatchmili > 999) { stopWatchmili = 0; }
                if (stopWatchsec > 60) { stopWatchsec = 0; }

                }
            }






            
        }
       
        public void ControllerOne()
        {
            GamePadState gamestate = GamePad.GetState(controller);
            if (help == false)
            {                        
                // A toggles running; as the first branch, it wins over B when both are pressed in
                // one frame.
                if (gamestate.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                    abool = !abool;
                    soundBank.PlayCue("select");
                }
                else if (gamestate.IsButtonDown(Buttons.B) && previousgamestate.IsButtonUp(Buttons.B))
                {
                    // B stops the watch and zeroes all three counters.
                    soundBank.PlayCue("back");
                    abool = false;
                    stopWatchmili = 0;
                    stopWatchsec = 0;
                    stopWatchmin = 0;


                }
            }

            // Y shows help and, through the guard in Update, pauses timing.
            if (gamestate.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
            {
                help = true;
                soundBank.PlayCue("help");
            }

            //Go back to the menu
            GamePadState gp1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gp2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gp3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gp4 = GamePad.GetState(PlayerIndex.Four);

            // Start is checked on each pad in order; with help showing it closes help and binds
            // that pad, otherwise it leaves for the main menu and sets music volume to zero.
            if (gp1.IsButtonDown(Buttons.Start) && previousgamestate1.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.One;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }
            else if (gp2.IsButtonDown(Buttons.Start) && previousgamestate2.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }
            else if (gp3.IsButtonDown(Buttons.Start) && previousgamestate3.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }
            else if (gp4.IsButtonDown(Buttons.Start) && previousgamestate4.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }

            // Saving states last keeps every check above a press-edge test.
            previousgamestate = gamestate;
            previousgamestate1 = gp1;
            previousgamestate2 = gp2;
            previousgamestate3 = gp3;
            previousgamestate4 = gp4;


        }

        public override void Draw(GameTime gameTime)
        {

            Rectangle viewport = new Rectangle(0, 0, 800, 800);
            Color color = new Color(255, 255, 255, 255);

            // The casts truncate, so 12.9 seconds shows as 12; the fields are printed without
            // padding, giving text such as 0:12:345.
            int min = (int)stopWatchmin;
            int sec = (int)stopWatchsec;
            int mili = (int)stopWatchmili;
            

            
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                       Color.CornflowerBlue, 0, 0);

            
            spriteBatch.Begin();
            spriteBatch.Draw(appTex, new Rectangle(0,0,800,800), color);
            // The time text is drawn before the bar and help layers, so those cover it where they
            // overlap.
            spriteBatch.DrawString(font, min + ":" + sec + ":" + mili, new Vector2(325, 375), color);
            
            
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), color);
            
            if (help == true)
            {
                spriteBatch.Draw(backhelpTex, viewport, color);
                spriteBatch.Draw(helpTex, viewport, color);
            }
            

            spriteBatch.End();
            base.Draw(gameTime);
        }

    }
}
