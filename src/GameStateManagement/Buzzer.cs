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
    public class Buzzer : GameScreen
    {
        #region Fields
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Texture2D appTex, helpTex, barTex, backhelpTex;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        bool help = true;
        PlayerIndex controller = PlayerIndex.One;
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);
        string control = "";
        #endregion

        #region Initialization


        public Buzzer()
        {

        }


        public override void LoadContent()
        {

            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            spriteBatch = ScreenManager.SpriteBatch;


            appTex = content.Load<Texture2D>("Buzzer//Buzzer");
            helpTex = content.Load<Texture2D>("Buzzer//BuzzerHelp");
            barTex = content.Load<Texture2D>("Buzzer//BuzzerBar");

            backhelpTex = content.Load<Texture2D>("backHelp");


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

            if (currentgamestate.IsButtonDown(Buttons.A) && currentgamestate.IsButtonUp(Buttons.B))
            {

                if (!help)
                {
                    if (control.Equals(""))
                    {
                        control = "GREEN";
                        soundBank.PlayCue("select");
                        appTex = content.Load<Texture2D>("Buzzer//BuzzerGreen");
                    }
                }

            }
            else if (currentgamestate.IsButtonDown(Buttons.B) && currentgamestate.IsButtonUp(Buttons.A))
            {

                if (!help)
                {
                    if (control.Equals(""))
                    {
                        control = "RED";
                        soundBank.PlayCue("wrong");
                        appTex = content.Load<Texture2D>("Buzzer//BuzzerRed");
                    }
                }

            }
            else
            {
                appTex = content.Load<Texture2D>("Buzzer//Buzzer");
                control = "";
            }
            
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
