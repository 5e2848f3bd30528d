#region File Description
//-----------------------------------------------------------------------------
// Massage.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// This screen turns the selected controller's vibration into a massager.
    /// </summary>
    public class Massage : GameScreen
    {
        #region Fields

        /// <summary>
        /// Created lazily in LoadContent and emptied in UnloadContent; ControllerOne also loads
        /// textures through it when buttons are pressed, so LoadContent must run before the first
        /// Update.
        /// </summary>
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;


        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D selectIcon;
      
      
        Texture2D backhelpTex;

        /// <summary>
        /// Holds the chosen pad's reading from the previous call, so A, B, Y and X act once per
        /// press instead of on every frame the button is held.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);

        bool appPage = true;
        string appName = "Buzzer";

        Rectangle seclectIconRect = new Rectangle(125, 150, 100, 100);
        Rectangle CALCseclectIconRect = new Rectangle(372, 560, 50, 50);

        /// <summary>
        /// While true, the help overlay is drawn and the A, B and Y vibration buttons are ignored;
        /// the screen starts this way, and a Back press clears it.
        /// </summary>
        bool help = true;

        //Audio objects
  
        AudioEngine audioEngine;
     
        WaveBank waveBank;
      
        SoundBank soundBank;
     

        float stopWatchmili = 0;
        float stopWatchsec = 0;
        float stopWatchmin = 0;
        bool abool = false;

        #endregion

        #region Initialization

        /// <summary>
        /// The pad whose A, B, Y and X buttons control vibration; it starts as player one and is
        /// rebound to whichever pad presses Back while help is shown.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;

        /// <summary>
        /// One previous reading per pad, used only by the Back edge checks, so any of the four pads
        /// can close help or leave the screen.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        /// <summary>
        /// Constructor.
        /// </summary>
        public Massage()
        {
        }

        public override void LoadContent()
        {
            // The null check keeps an existing content manager if LoadContent is called again.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");


            spriteBatch = ScreenManager.SpriteBatch;


            appTex = content.Load<Texture2D>("Massage//MassageOff");
            helpTex = content.Load<Texture2D>("Massage//MassageHelp");
            barTex = content.Load<Texture2D>("Massage//MassageBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            selectIcon = content.Load<Texture2D>("SelectIcon");
            font = content.Load<SpriteFont>("battlefont");
         
            // The audio engine, wave bank and sound bank are built from files under Content; the
            // sound bank supplies the select, help and back cues played in ControllerOne.
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
        }
        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// Input is read every frame whatever the focus and covered flags say, since neither flag
        /// is consulted.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
             

            ControllerOne();
        }



        public void ControllerOne()
        {
            // Compared against previousgamestate, which is set at the end of this method from this
            // same reading.
            GamePadState gameState1 = GamePad.GetState(controller);

            if (!help)
            {
                // A, B and Y are tested with else-if in that order, so only the first one pressed
                // in a frame takes effect. A drives both motors at 1.0, B at 0.3, and Y stops
                // them, each swapping in a matching picture.
                if (gameState1.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                    // Loading on every press goes through ContentManager, which returns the cached
                    // asset after the first load of each name.
                    appTex = content.Load<Texture2D>("Massage//MassageOn");
                    GamePad.SetVibration(controller, 1.0f, 1.0f);

                    soundBank.PlayCue("select");
                }

                else if (gameState1.IsButtonDown(Buttons.B) && previousgamestate.IsButtonUp(Buttons.B))
                {
                    appTex = content.Load<Texture2D>("Massage//MassageHalf");
                    GamePad.SetVibration(controller, 0.3f, 0.3f);

                    soundBank.PlayCue("select");
                }

                else if (gameState1.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
                {
                    appTex = content.Load<Texture2D>("Massage//MassageOff");
                    GamePad.SetVibration(controller, 0.0f, 0.0f);

                    soundBank.PlayCue("select");                    
                }
            }

            // X is checked even while help is shown. It reopens help, stops all four pads rather
            // than only the chosen one, and resets the picture to the off image.
            if (gameState1.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X))
            {
                help = true;
                soundBank.PlayCue("help");
                GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
                GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
                GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
                GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);
                appTex = content.Load<Texture2D>("Massage//MassageOff");
            }

            // All four pads are polled for Back whichever pad is chosen, so any pad can pick
            // itself as the controller.
            GamePadState gameState1Nav = GamePad.GetState(PlayerIndex.One);
            GamePadState gameState2Nav = GamePad.GetState(PlayerIndex.Two);
            GamePadState gameState3Nav = GamePad.GetState(PlayerIndex.Three);
            GamePadState gameState4Nav = GamePad.GetState(PlayerIndex.Four);

            // Back is tested for pads one to four with else-if in pad order, so when several press
            // it in the same frame the lowest-numbered pad wins; for example, pads two and three
            // together select pad two.
            if (gameState1Nav.IsButtonDown(Buttons.Back) && previousgamestate1.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                // With help showing, Back closes it and binds the controls to this pad; otherwise
                // Back leaves for the main menu.
                if (help)
                {                 
                    help = false;
                    controller = PlayerIndex.One;
                   
                }

                else
                {
                    // Leaving goes to the background and main menu through the loading screen,
                    // mutes the media player and stops every pad, so no vibration continues after
                    // this screen is gone.
                    LoadingScreen.Load(ScreenManager, false, null,
                                                  new BackgroundScreen(), new MainMenuScreen());

                    MediaPlayer.Volume = 0f;
                    GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);

               

                }
                }


            // CONTROLLER TWO
            else if (gameState2Nav.IsButtonDown(Buttons.Back) && previousgamestate2.IsButtonUp(Buttons.Back))
            {
                // Same handling as pad one, but binds pad two when help is closed.
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;

                }

                else
                {
                    LoadingScreen.Load(ScreenManager, false, null,
                                                  new BackgroundScreen(), new MainMenuScreen());

                    MediaPlayer.Volume = 0f;
                    GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);



                }
            }

            // CONTROLLER THREE
            else if (gameState3Nav.IsButtonDown(Buttons.Back) && previousgamestate3.IsButtonUp(Buttons.Back))
            {
                // Same handling as pad one, but binds pad three when help is closed.
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;

                }

                else
                {
                    LoadingScreen.Load(ScreenManager, false, null,
                                                  new BackgroundScreen(), new MainMenuScreen());

                    MediaPlayer.Volume = 0f;
                    GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);



                }
            }

            // CONTROLLER FOUR
            else if (gameState4Nav.IsButtonDown(Buttons.Back) && previousgamestate4.IsButtonUp(Buttons.Back))
            {
                // Same handling as pad one, but binds pad four when help is closed.
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;

                }

                else
                {
                    LoadingScreen.Load(ScreenManager, false, null,
                                                  new BackgroundScreen(), new MainMenuScreen());

                    MediaPlayer.Volume = 0f;
                    GamePad.SetVibration(PlayerIndex.One, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Two, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Three, 0f, 0f);
                    GamePad.SetVibration(PlayerIndex.Four, 0f, 0f);



                }
            }

            // All previous readings are stored only after every check, so the next call's edge
            // tests compare against this call's readings rather than a half-updated set.
            previousgamestate = gameState1;
            previousgamestate1 = gameState1Nav;
            previousgamestate2 = gameState2Nav;
            previousgamestate3 = gameState3Nav;
            previousgamestate4 = gameState4Nav;
        }



        // Draw

        public override void Draw(GameTime gameTime)
        {
            // The picture and help layers are stretched over an 800 by 800 area, while the bar is
            // drawn over the top 100 pixels.
            Rectangle bgframe = new Rectangle(0, 0, 800, 800);
                Color bgcolor = Color.White;

                // Only the colour target is cleared before drawing.
                this.ScreenManager.GraphicsDevice.Clear(
                   ClearOptions.Target, Color.CornflowerBlue, 0, 0);

                spriteBatch.Begin();

                // Draw order sets the layering: the picture first, the bar over its top, then the
                // back-help and help images over both while help is on, which hides the picture
                // underneath.
                spriteBatch.Draw(appTex, bgframe, bgcolor);
                spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), bgcolor);
                if (help)
                {
                    spriteBatch.Draw(backhelpTex, bgframe, bgcolor);
                    spriteBatch.Draw(helpTex, bgframe, bgcolor);

                }

                spriteBatch.End();

                base.Draw(gameTime);
        }

        #endregion
    }
}
