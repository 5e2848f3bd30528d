/*
 * Counts presses of the A button on a gamepad-driven tapping screen. ControllerOne runs from
 * Update every frame: it swaps the background image while A is held and adds one to count on each
 * fresh press, and Draw shows that number. A help overlay starts shown and blocks tapping until
 * some pad presses Start, which also makes that pad the one read for input; pressing Start again
 * returns to the main menu. The pad states saved at the end of ControllerOne make each press count
 * only once.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input; 
using Microsoft.Xna.Framework.Media; 

namespace GameStateManagement
{
    #region Tap
    public class Tap : GameScreen
    {
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        Texture2D appTex;

        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;


        Texture2D helpTex;
        Texture2D barTex;
        Texture2D selectIcon;
        Texture2D backhelpTex;

        /// <summary>
        /// State of the active controller from the previous frame, used so a tap counts once per
        /// press.
        /// </summary>
        GamePadState previousgamestate;

        bool appPage = true;
        String appName = "Buzzer";

        Rectangle seclectIconRect = new Rectangle(125, 150, 100, 100);
        Rectangle CALCseclectIconRect = new Rectangle(372, 560, 50, 50); 

        bool help = true; 
        /// <summary>
        /// Number of A presses made while help was hidden; it starts at 0 and nothing on this
        /// screen resets it.
        /// </summary>
        int count = 0;
        float stopWatchmili = 0.0f;
        float stopWatchsec = 0.0f;
        float stopWatchmin = 0.0f;
        bool awaitingOperand = false;

        int hour = 0;
        int minute = 0;
        int second = 0;
        int day = 0;
        int year = 0;

        float firstOperand = 0;
        float secondOperand = 0;



        String monthName = "";

        string operation = "";

        bool decimalEntered = false;

        /// <summary>
        /// Pad whose A and Y drive the screen; it is set by whichever pad presses Start to dismiss
        /// help.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;
        /// <summary>
        /// Each pad keeps its own previous state so Start can be detected as a fresh press on any
        /// of them.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One); 
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        public Tap()
        {
            // Seeds pad one's previous state so a button already held on entry is not taken as a
            // press.
            previousgamestate = GamePad.GetState(PlayerIndex.One);
        }




        public override void LoadContent()
        {
            // Created once per screen; UnloadContent releases all assets loaded through it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");
            spriteBatch = ScreenManager.SpriteBatch;




            // Tap//Tap is the image for a released button; ControllerOne switches appTex between
            // it and Tap//Tap2.
            appTex = content.Load<Texture2D>("Tap//Tap");
            helpTex = content.Load<Texture2D>("Tap//TapHelp");
            barTex = content.Load<Texture2D>("Tap//TapBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            selectIcon = content.Load<Texture2D>("SelectIcon"); 
            font = content.Load<SpriteFont>("battlefont");

            audioEngine = new AudioEngine(@"Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");

        }
        public override void UnloadContent()
        {
            content.Unload();
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {


            // Input is read regardless of the focus flags; all per-frame logic is in
            // ControllerOne.
            ControllerOne(); 
        }



        public void ControllerOne()
        {
            GamePadState currentgamestate = GamePad.GetState(controller);







            // Taps and the pressed image only work while help is hidden.
            if(help == false)
            {

                 
                

                // The image follows the button level, not the press, so Tap2 shows for as long as
                // A is held. Loading every frame relies on ContentManager returning its cached
                // asset after the first load of a name.
                if (currentgamestate.IsButtonDown(Buttons.A))
                {
                 
                    appTex = content.Load<Texture2D>("Tap//Tap2"); 

                } 
                else 
                {  
                    appTex = content.Load<Texture2D>("Tap//Tap"); 

                }

                // Only the frame in which A goes down counts, so holding A adds 1 rather than one
                // per frame.
                if (currentgamestate.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                    
                    count++;
                    soundBank.PlayCue("select");
                }



                               

            }


            


            // Y reopens help, which blocks tapping again until a Start press.
            if(currentgamestate.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
    {
        soundBank.PlayCue("help"); 
                help = true;
            }

            // All four pads are polled so any player can dismiss help and take over input.
            GamePadState gamestate1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gamestate2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gamestate3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gamestate4 = GamePad.GetState(PlayerIndex.Four);
            
            // Only the first pad, in order, with a fresh Start press is handled per frame. With
            // help shown it hides help and binds that pad; otherwise it loads the main menu and
            // mutes MediaPlayer.
            if(gamestate1.IsButtonDown(Buttons.Start) && previousgamestate1.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back"); 
                if(help)
                {
                    help = false;
                    controller = PlayerIndex.One; 
                }
                else
                {
                     LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                                   new MainMenuScreen());

                     MediaPlayer.Volume = 0;

                    
                }

            }
            else if(gamestate2.IsButtonDown(Buttons.Start) && previousgamestate2.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back"); 
                if(help)
                {
                    help = false;
                    controller = PlayerIndex.Two; 
                }
                else
                {
                     LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                                   new MainMenuScreen());
                     MediaPlayer.Volume = 0;
                }

            }
            else if(gamestate3.IsButtonDown(Buttons.Start) && previousgamestate3.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back"); 
                if(help)
                {
                    help = false;
                    controller = PlayerIndex.Three; 
                }
                else
                {
                     LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                                   new MainMenuScreen());

                     MediaPlayer.Volume = 0;
                }

            }
            else if(gamestate4.IsButtonDown(Buttons.Start) && previousgamestate4.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back"); 
                if(help)
                {
                    help = false;
                    controller = PlayerIndex.Four; 
                }
                else
                {
                     LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                                   new MainMenuScreen());

                     MediaPlayer.Volume = 0;
                }

            }




            // States are saved after every check so each press test holds for a single frame.
            previousgamestate = currentgamestate;
            previousgamestate1 = gamestate1;
            previousgamestate2 = gamestate2;
            previousgamestate3 = gamestate3;
            previousgamestate4 = gamestate4; 
        }





        public override void Draw(GameTime gameTime)
        {
            Rectangle blankRect = new Rectangle(0, 0, 800, 800);
            Color colorMask = Color.White;


            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0, 0);
            spriteBatch.Begin();
            

            spriteBatch.Draw(appTex, blankRect, colorMask);
            // The count is drawn above the background and below the bar and help overlay.
            spriteBatch.DrawString(font, count.ToString(), new Vector2(325, 375), colorMask);
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), colorMask);

            // Help is drawn last so it covers the count and background.
            if (help)
            {
                spriteBatch.Draw(backhelpTex, blankRect, colorMask);
                spriteBatch.Draw(helpTex, blankRect, colorMask);
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }



    }


   
    #endregion
}
