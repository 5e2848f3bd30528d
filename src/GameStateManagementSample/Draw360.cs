/*
 * Runs a free-drawing screen where a gamepad moves a small red cursor over a bounded canvas and
 * stamps or erases 5x5 black squares. The screen opens on a help overlay. Pressing B on any of
 * four pads dismisses it and makes that pad the drawing controller; pressing B again later returns
 * to the main menu. Update only calls ControllerOne, which reads the chosen pad's held buttons for
 * movement and editing. It then edge-detects Back and B by comparing against gamepad states saved
 * at the end of the previous call.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{
    public class Draw360 : GameScreen
    {
        /// <summary>
        /// Previous state of the drawing pad, used only to detect a fresh Back press.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        /// <summary>
        /// Starts true, so drawing input is ignored until some pad presses B.
        /// </summary>
        bool help = true;
        PlayerIndex controller = PlayerIndex.One;
        ContentManager content;

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D backhelpTex;

        

        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Texture2D tex;
        /// <summary>
        /// Initialized when the screen is constructed, so a B already held at that moment is not
        /// read as a new press.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);
        /// <summary>
        /// Stamped squares; each is 5x5 and no two are equal, because Y skips positions already
        /// present.
        /// </summary>
        List<Rectangle> drawingRects = new List<Rectangle>();
        List<Color> colors = new List<Color>();
        /// <summary>
        /// The cursor, 5x5, starts at (400, 300) and moves 5 pixels per update while a direction is
        /// held.
        /// </summary>
        Rectangle pencil = new Rectangle(400, 300, 5, 5);
        int speed = 5;


        public Draw360()
        {
        }

        public override void LoadContent()
        {
            // The content manager is created only once, so LoadContent can run again without
            // replacing it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            spriteBatch = ScreenManager.SpriteBatch;

            appTex = content.Load<Texture2D>("Draw//Draw");

            helpTex = content.Load<Texture2D>("Draw//DrawHelp");
            barTex = content.Load<Texture2D>("Draw//DrawBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            tex = content.Load<Texture2D>("Draw//square");

            // XACT audio engine and banks that supply the help and back cues played here.
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
        }

        public override void UnloadContent()
        {
            content.Unload();
        }


        /// <summary>
        /// Input is read every update regardless of the focus or covering flags.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            ControllerOne();
            
        }

        public void ControllerOne()
        {
            GamePadState gamestate = GamePad.GetState(controller);

            if (!help)
            {
                // Right wins over left and up over down, but horizontal and vertical move
                // independently, allowing diagonals. Movement repeats every update while the stick
                // is held.
                if (gamestate.IsButtonDown(Buttons.RightThumbstickRight))
                {
                    pencil.X += speed;
                    // X stays within 200 to 795 so the cursor ends left of 800.
                    if (pencil.X + pencil.Width > 800)
                        pencil.X = 800 - pencil.Width;
                }
                else if (gamestate.IsButtonDown(Buttons.RightThumbstickLeft))
                {
                    pencil.X -= speed;
                    if (pencil.X < 200)
                        pencil.X = 200;

                }

                if (gamestate.IsButtonDown(Buttons.RightThumbstickUp))
                {
                    pencil.Y -= speed;
                    if (pencil.Y < 220)
                        pencil.Y = 220;

                }
                else if (gamestate.IsButtonDown(Buttons.RightThumbstickDown))
                {
                    pencil.Y += speed;
                    // Y stays within 220 to 715; the bottom clamp uses Width, which equals Height
                    // here.
                    if (pencil.Y + pencil.Height > 720)
                        pencil.Y = 720 - pencil.Width;

                }

                // Holding Y while moving leaves a line of touching squares, since each step equals
                // the square size.
                if (gamestate.IsButtonDown(Buttons.Y))
                {
                    bool found = false;
                    for (int i = 0; i < drawingRects.Count; i++)
                    {
                        if (drawingRects[i].Equals(new Rectangle(pencil.X, pencil.Y, 5, 5)))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {

                        drawingRects.Add(new Rectangle(pencil.X, pencil.Y, 5, 5));
                    }
                }

                if (gamestate.IsButtonDown(Buttons.Start))
                {
                    drawingRects.Clear();
                }

                // Erasing removes only a square whose corner matches the cursor exactly. The
                // cursor moves in 5-pixel steps from a fixed start, and every clamp bound lies on
                // that grid, so stamps and cursor share one grid.
                if (gamestate.IsButtonDown(Buttons.A))
                {
                    for (int i = 0; i < drawingRects.Count; i++)
                    {
                        if (drawingRects[i].Equals(new Rectangle(pencil.X, pencil.Y, 5, 5)))
                        {
                            drawingRects.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            // Back reopens help on a fresh press from the current controller; while help is up,
            // the next B chooses the controller again.
            if (gamestate.IsButtonDown(Buttons.Back) && previousgamestate.IsButtonUp(Buttons.Back))
            {
                help = true;
                soundBank.PlayCue("help");
            }

            GamePadState gamestate1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gamestate2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gamestate3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gamestate4 = GamePad.GetState(PlayerIndex.Four);

            // Only the first pad, in order One to Four, with a new B press is handled in a given
            // update. Once help is hidden, any pad's B leaves the screen.
            if (gamestate1.IsButtonDown(Buttons.B) && previousgamestate1.IsButtonUp(Buttons.B))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.One;
                    
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                            new MainMenuScreen(false));
                    // Music volume is set to 0 as the main menu loads.
                    MediaPlayer.Volume = 0;
                }
                

            }
            else if (gamestate2.IsButtonDown(Buttons.B) && previousgamestate2.IsButtonUp(Buttons.B))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                            new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            }
            else if (gamestate3.IsButtonDown(Buttons.B) && previousgamestate3.IsButtonUp(Buttons.B))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                            new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            }
            else if (gamestate4.IsButtonDown(Buttons.B) && previousgamestate4.IsButtonUp(Buttons.B))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                        new MainMenuScreen(false));

                    MediaPlayer.Volume = 0;
                }
                
            }

            // Saving all states last makes the next update's edge checks compare against this
            // update.
            previousgamestate = gamestate;
            previousgamestate1 = gamestate1;
            previousgamestate2 = gamestate2;
            previousgamestate3 = gamestate3;
            previousgamestate4 = gamestate4;

        }

        public override void Draw(GameTime gameTime)
        {
            Rectangle r = new Rectangle(0, 0, 1000, 800);
            Color c = Color.White;
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                                               Color.CornflowerBlue, 0, 0);

            spriteBatch.Begin();

            // The background fills the 1000 by 800 back buffer set in GameStateManagementGame, and
            // the bar covers the top 100 pixels.
            spriteBatch.Draw(appTex, r, c);
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 1000, 100), c);

            for (int i = 0; i < drawingRects.Count; i++)
            {
                spriteBatch.Draw(tex, drawingRects[i], Color.Black);
            }
            
            // The cursor is drawn after the squares so it stays visible over them.
            spriteBatch.Draw(tex, pencil, Color.Red);

            // The help overlay is drawn last, covering the whole canvas.
            if (help)
            {
                spriteBatch.Draw(backhelpTex, r, c);
                spriteBatch.Draw(helpTex, r, c);
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
