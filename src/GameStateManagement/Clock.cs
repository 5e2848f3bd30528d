using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.IO.IsolatedStorage; // for storage
#if WINDOWS_PHONE
#endif


namespace GameStateManagement
{
    public class Clock : GameScreen
    {
        #region Fields
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        Texture2D appTex;
        Texture2D helpTex;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);

        bool appPage = true;
        string appName = "Buzzer";

        Rectangle seclectIconRect = new Rectangle(125, 150, 100, 100);
        Rectangle CALCseclectIconRect = new Rectangle(372, 560, 50, 50);

        bool help = true;

        Texture2D barTex, selectIcon, backhelpTex;

        int count = 0;

        float stopWatchmili, stopWatchsec, stopWatchmin;
        bool abool = false;

        //clock
        int hour, minute, second, day, year;
        float float1 = 0, float2 = 0;
        string monthName = "", string2 = "";

        bool bool2 = false;

        PlayerIndex controller = PlayerIndex.One;

        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);
        #endregion

        #region Initialization


        public Clock()
        {

        }


        public override void LoadContent()
        {

            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");

            spriteBatch = ScreenManager.SpriteBatch;


            appTex = content.Load<Texture2D>("Clock//Clock");
            helpTex = content.Load<Texture2D>("Clock//ClockHelp");
            barTex = content.Load<Texture2D>("Clock//ClockBar");

            backhelpTex = content.Load<Texture2D>("backHelp");
            selectIcon = content.Load<Texture2D>("SelectIcon");

            font = content.Load<SpriteFont>("battlefont");

            audioEngine = new AudioEngine("Content//AudioEngine.xgs");

            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");

            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
        }


        public override void UnloadContent()
        {
            content.Unload();
        }


        #endregion
        #region Update and Draw


        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {

            ControllerOne();

        }

        public void ControllerOne()
        {
            GamePadState currentgamestate = GamePad.GetState(controller);

            // time variables
            hour = (int)DateTime.Now.TimeOfDay.TotalHours;
            minute = (int)DateTime.Now.TimeOfDay.TotalMinutes % 60;
            second = (int)DateTime.Now.TimeOfDay.TotalSeconds % 60;

            monthName = DateTime.Today.Month.ToString();
            day = DateTime.Today.Day;
            year = DateTime.Now.Year;

            

            if (currentgamestate.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X))
            {
                help = true;
                soundBank.PlayCue("help");
            }


            GamePadState caone = GamePad.GetState(PlayerIndex.One);
            GamePadState catwo = GamePad.GetState(PlayerIndex.Two);
            GamePadState cathree = GamePad.GetState(PlayerIndex.Three);
            GamePadState cafour = GamePad.GetState(PlayerIndex.Four);

            if (caone.IsButtonDown(Buttons.Back) && previousgamestate1.IsButtonUp(Buttons.Back))
            {
                
                    soundBank.PlayCue("back");

                if (help)
                {
                    help = false;
                    controller = PlayerIndex.One;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                    MediaPlayer.Volume = 0;
                }
                
            }
            else if (catwo.IsButtonDown(Buttons.Back) && previousgamestate2.IsButtonUp(Buttons.Back))
            {
                
                    soundBank.PlayCue("back");

                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                    MediaPlayer.Volume = 0;
                }
                
            }
            else if (cathree.IsButtonDown(Buttons.Back) && previousgamestate3.IsButtonUp(Buttons.Back))
            {
                
                    soundBank.PlayCue("back");

                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                    MediaPlayer.Volume = 0;
                }
                
            }
            else if (cafour.IsButtonDown(Buttons.Back) && previousgamestate4.IsButtonUp(Buttons.Back))
            {
                
                    soundBank.PlayCue("back");

                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                    MediaPlayer.Volume = 0;
                }
                
            }

            previousgamestate = currentgamestate;

            previousgamestate1 = caone;
            previousgamestate2 = catwo;
            previousgamestate3 = cathree;
            previousgamestate4 = cafour;
        }

        
        public override void Draw(GameTime gameTime)
        {
            Rectangle screenRectangle = new Rectangle(0, 0, 800, 800);
            Color DrawColor = Color.White;
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                                              Color.CornflowerBlue, 0, 0);
            spriteBatch.Begin();
   


            spriteBatch.Draw(appTex, screenRectangle, DrawColor);
            spriteBatch.DrawString(font, hour + ":" + minute + ":" + second, new Vector2(312, 353), DrawColor);
            spriteBatch.DrawString(font, monthName + "/" + day + "/" + year, new Vector2(292, 418), DrawColor);

            spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), DrawColor);


            if (help)
            {
                spriteBatch.Draw(backhelpTex, screenRectangle, DrawColor);
                spriteBatch.Draw(helpTex, screenRectangle, DrawColor);
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }

        
      


        #endregion
    }
}
