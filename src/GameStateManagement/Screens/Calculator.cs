/*
 * Runs an on-screen four-function calculator driven by a gamepad. ControllerOne is called from
 * Update every frame; it moves a selector over a 4 by 4 grid of keys, and the A button acts on
 * whichever key the selector's position identifies. The number being typed lives as text in
 * display, while firstOperand, operation, awaitingOperand and decimalEntered carry the pending
 * calculation from one press to the next. EvaluatePendingOperation folds a finished second operand
 * into the result before a new operator is taken. A help overlay starts shown and blocks keypad
 * input until some pad presses Start, which also makes that pad the one read for input, and Draw
 * renders everything from this shared state.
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
    #region calc
    public class Calculator : GameScreen
    {
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D selectIcon;
        Texture2D backhelpTex;

        /// <summary>
        /// State of the active controller from the previous frame; comparing it with the current
        /// state makes each action fire once per press instead of on every frame the button is
        /// held.
        /// </summary>
        GamePadState previousgamestate; 

        bool appPage = true; 
        String appName = "Buzzer";

        Rectangle seclectIconRect = new Rectangle(372, 560, 50, 50);
        /// <summary>
        /// Selector position, which also identifies the key under it: X steps by 72 across columns
        /// 267, 339, 411 and 483, and Y steps by 64 down rows 330, 394, 458 and 522. It starts at
        /// (339, 394), the 5 key, matching count = 5.
        /// </summary>
        Rectangle CALCseclectIconRect = new Rectangle(339, 394, 50, 50); 

        bool help = true;
        /// <summary>
        /// Digit under the selector, kept in step with the selector moves: right or left adds or
        /// subtracts 1, and up or down subtracts or adds 3, so the rows read 1-3, 4-6 and 7-9 from
        /// the top. Keys matched earlier in the A handler ignore it, so on the bottom row only the
        /// 0 key reads it, where it is 0.
        /// </summary>
        int count = 5; 
        float stopWatchmili = 0.0f;
        float stopWatchsec = 0.0f;
        float stopWatchmin = 0.0f;
        /// <summary>
        /// True after an operator or equals: display still shows the previous value, and the next
        /// digit or point saves that value into firstOperand and starts a fresh entry.
        /// </summary>
        bool awaitingOperand = false;

        int hour = 0;
        int minute = 0;
        int second = 0;
        int day = 0;
        int year = 0;

        /// <summary>
        /// Left-hand value of the pending operation and the running result; secondOperand is parsed
        /// from display only at the moment of evaluation.
        /// </summary>
        float firstOperand = 0;
        float secondOperand = 0; 


        
        /// <summary>
        /// Text of the number being entered or the last result, written in invariant-culture format
        /// so float.Parse can read it back; both operands are taken from it.
        /// </summary>
        String display = "0"; 

        /// <summary>
        /// Pending operator, one of "+", "-", "x" or "/", or empty when none has been chosen since
        /// start or the last B clear.
        /// </summary>
        string operation = "";

        /// <summary>
        /// Set once the current entry has a point, so a second point is ignored; cleared whenever a
        /// new entry begins.
        /// </summary>
        bool decimalEntered = false;

        /// <summary>
        /// Pad whose input drives the keypad and Y; it is set to whichever pad presses Start to
        /// dismiss help.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;
        /// <summary>
        /// Start is watched on all four pads, so each pad keeps its own previous state for press
        /// detection, separate from previousgamestate.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One); 
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        public Calculator()
        {
            // Seeds the previous state of pad one, the initial controller, so a button already
            // held when the screen opens is not taken as a fresh press on the first frame.
            previousgamestate = GamePad.GetState(PlayerIndex.One);
        }




        public override void LoadContent()
        {
            // The screen creates its own content manager only once, so a repeated LoadContent
            // reuses it; UnloadContent releases everything loaded through it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");
            spriteBatch = ScreenManager.SpriteBatch;


            appTex = content.Load<Texture2D>("Calculator//CalculatorApp");
            helpTex = content.Load<Texture2D>("Calculator//CalculatorHelp");
            barTex = content.Load<Texture2D>("Calculator//CalculatorBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            selectIcon = content.Load<Texture2D>("SelectIcon"); 
            font = content.Load<SpriteFont>("battlefont");

            // Every sound cue in ControllerOne is played through soundBank, which depends on this
            // engine and wave bank.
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
          




            // Input is read whatever the focus flags say; all per-frame logic lives in
            // ControllerOne.
            ControllerOne(); 
        }



        /// <summary>
        /// Handles one frame of input: keypad moves and key presses only while help is hidden, then
        /// Y and Start, and at the end it stores this frame's pad states for the next frame's press
        /// checks.
        /// </summary>
        public void ControllerOne()
        {
            GamePadState currentgamestate = GamePad.GetState(controller);


            // While the help overlay is shown, every keypad action is skipped; only Y and Start
            // below are read.
            if (help == false)
            {
                // Only one branch of this chain runs per frame, so a direction and A pressed
                // together act on the direction only.
                if(currentgamestate.IsButtonDown(Buttons.DPadUp) && previousgamestate.IsButtonUp(Buttons.DPadUp) ||currentgamestate.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp) )
                {

                    // Leaving the bottom row: count is first set to that key's value plus 3, so
                    // the subtraction below lands on the digit above, e.g. from X 339 it is 11 - 3
                    // = 8 and from X 267 it is 10 - 3 = 7.
                    if(CALCseclectIconRect.Y == 522)
                    {
                        if(CALCseclectIconRect.X == 267)
                        {
                            count = 10;
                            soundBank.PlayCue("move"); 
                        }
                        else if(CALCseclectIconRect.X == 411)
                        {
                            count = 12;
                            soundBank.PlayCue("move"); 
                        }
                        else if(CALCseclectIconRect.X == 483)
                        {
                            count = 13;
                            soundBank.PlayCue("move"); 
                        }
                        else
                        {
                            count = 11;
                            soundBank.PlayCue("move"); 
                        }
                    }

                    // The top row (Y 330) is the upper limit; anywhere else the selector moves up
                    // one row and count drops by 3, e.g. 5 at (339, 394) becomes 2 at (339, 330).
                    if(! (CALCseclectIconRect.Y == 330))
                    {
                        CALCseclectIconRect = new Rectangle(CALCseclectIconRect.X, CALCseclectIconRect.Y - 64, 50, 50);
                        count -= 3;
                        soundBank.PlayCue("move"); 
                    }
                }
                else if (currentgamestate.IsButtonDown(Buttons.DPadDown) && previousgamestate.IsButtonUp(Buttons.DPadDown) || currentgamestate.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    // Rows above 458 move down with count + 3. From row 458, the move to the
                    // bottom row sets count to 0 instead, because the 0 key is the only bottom-row
                    // key that reads it. On the bottom row itself nothing happens.
                    if(CALCseclectIconRect.Y != 458 && CALCseclectIconRect.Y != 522)
                    {
                        CALCseclectIconRect = new Rectangle(CALCseclectIconRect.X, CALCseclectIconRect.Y + 64, 50, 50);
                        count += 3;
                        soundBank.PlayCue("move"); 
                    }
                    else if(CALCseclectIconRect.Y == 458)
                    {
                        CALCseclectIconRect = new Rectangle(CALCseclectIconRect.X, CALCseclectIconRect.Y + 64, 50, 50);
                        count = 0;
                        soundBank.PlayCue("move"); 
                    }

                }
                else if (currentgamestate.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight) || currentgamestate.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    // 483 is the rightmost column; a move right adds 1, e.g. 5 at X 339 becomes 6
                    // at X 411.
                    if(!(CALCseclectIconRect.X == 483))
                    {
                        CALCseclectIconRect = new Rectangle(CALCseclectIconRect.X + 72, CALCseclectIconRect.Y, 50, 50);
                        count++;
                        soundBank.PlayCue("move"); 
                    }
                    // On the bottom row count is reset to 0 after any right press, including one
                    // at the edge that did not move.
                    if(CALCseclectIconRect.Y == 522)
                    {
                        count = 0;
                        soundBank.PlayCue("move"); 
                    }
                }
                else if (currentgamestate.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft) || currentgamestate.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    // 267 is the leftmost column; a move left subtracts 1.
                    if(!(CALCseclectIconRect.X == 267))
                    {
                        CALCseclectIconRect = new Rectangle(CALCseclectIconRect.X - 72, CALCseclectIconRect.Y, 50, 50);
                        count--;
                        soundBank.PlayCue("move"); 
                    }
                    // As with moving right, count is reset to 0 after any left press on the bottom
                    // row.
                    if(CALCseclectIconRect.Y == 522)
                    {
                        soundBank.PlayCue("move"); 
                        count = 0;
                    }
                }
                else if (currentgamestate.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                   
                    // Any operator-column key first completes the pending operation, so operations
                    // chain. After 12, +, 3, pressing - stores 15 in firstOperand and shows "15"
                    // before '-' becomes the new operation.
                    if(CALCseclectIconRect.X == 483)
                        EvaluatePendingOperation();
                    // Choosing an operator only records it. The left operand is read from display
                    // later, when the first digit or point of the next entry is pressed.
                    if(CALCseclectIconRect.X == 483 && CALCseclectIconRect.Y == 330)
                    {
                        soundBank.PlayCue("select"); 
                            operation = "+";
                            awaitingOperand = true;
                            decimalEntered = false;
                    }
                    else if (CALCseclectIconRect.X == 483 && CALCseclectIconRect.Y == 394)
                    {
                        soundBank.PlayCue("select"); 
                        operation = "-";
                        awaitingOperand = true;
                        decimalEntered = false;

                    }
                    else if(CALCseclectIconRect.X == 483 && CALCseclectIconRect.Y == 458)
                    {
                        soundBank.PlayCue("select"); 
                        operation = "x";
                        awaitingOperand = true;
                        decimalEntered = false;
                    }
                    else if(CALCseclectIconRect.X == 483 && CALCseclectIconRect.Y == 522)
                    {
                        soundBank.PlayCue("select"); 
                        operation = "/";
                        awaitingOperand = true;
                        decimalEntered = false;
                    }
                    else if(CALCseclectIconRect.X == 267 && CALCseclectIconRect.Y == 522)
                    {

                        // A point is added once per entry. Right after an operator it starts a new
                        // entry as "0." and saves the shown value as firstOperand; otherwise it is
                        // appended, so "12" becomes "12.".
                        if (!decimalEntered)
                        {
                            soundBank.PlayCue("select"); 
                            if (awaitingOperand && operation != "")
                            {
                                awaitingOperand = false;
                                firstOperand = float.Parse(display, System.Globalization.CultureInfo.InvariantCulture);
                                display = "";
                                display += "0.";
                                decimalEntered = true;
                            }
                            else
                            {
                                display += ".";
                                decimalEntered = true;
                            }
                        }
                    }
                    else if(CALCseclectIconRect.X == 411 && CALCseclectIconRect.Y == 522)
                    {
                        // The guard skips evaluation when display is empty, a lone point, or a NaN
                        // or Infinity result with a point appended, none of which is plain numeric
                        // text for float.Parse.
                        if(display != "" && display != "NaN." && display != "Infinity." && display != "." && display != null)
                        {
                            soundBank.PlayCue("select"); 
                            // The current entry is the right-hand operand. The result goes both
                            // into display and into firstOperand, so another operator can continue
                            // from it. With no operation set, display is left unchanged.
                            secondOperand = float.Parse(display, System.Globalization.CultureInfo.InvariantCulture);
                            if(operation == "+")
                            {
                                display = (firstOperand + secondOperand).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                firstOperand += secondOperand; 
                                secondOperand = 0;
                            }
                            else if(operation == "-")
                            {
                                display = (firstOperand - secondOperand).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                firstOperand -= secondOperand;
                                secondOperand = 0; 
                            }
                            else if(operation == "x")
                            {
                                display = (firstOperand * secondOperand).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                firstOperand *= secondOperand;
                                secondOperand = 0; 
                            }
                            else if(operation == "/")
                            {
                                // Float division by 0 gives infinity or NaN rather than an
                                // exception, and Draw shows those results as ERROR.
                                display = (firstOperand / secondOperand).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                firstOperand /= secondOperand;
                                secondOperand = 0; 
                            }

                            // After equals, the next digit or point starts a new entry, and the
                            // shown result becomes firstOperand, because the operation stays set.
                            awaitingOperand = true;
                            decimalEntered = false;
                        }
                    }
                    else if(display.Length < 10)
                    {
                        soundBank.PlayCue("select"); 
                        if(operation == "" || awaitingOperand == false)
                        {

                            // A display of exactly "0" is replaced, so 0 then 7 gives "7", not
                            // "07".
                            if(display == "0")
                            display = "";
                            display += count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            
                        }
                        else
                        {
                            // This starts a new entry after an operator or equals. With "12" shown
                            // and + pending, pressing 3 sets firstOperand to 12 and display to
                            // "3".
                            awaitingOperand = false;
                            firstOperand = float.Parse(display, System.Globalization.CultureInfo.InvariantCulture);
                            decimalEntered = false; 
                            display = "";
                            display += count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                    else
                    {
                        // At 10 or more characters, digits are taken only when an operation is
                        // set, and then they start a new entry from the shown value as above.
                        if(operation != "")
                        {
                            soundBank.PlayCue("select"); 
                            awaitingOperand = false;
                            firstOperand = float.Parse(display, System.Globalization.CultureInfo.InvariantCulture);
                            decimalEntered = false;
                            display = "";
                            display += count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                }
                else if(currentgamestate.IsButtonDown(Buttons.B) && previousgamestate.IsButtonUp(Buttons.B))
                {
                    // B returns the whole calculation to its startup state; the selector stays
                    // where it is.
                    soundBank.PlayCue("back"); 
                    display = "0";
                    firstOperand = secondOperand = 0;
                    decimalEntered = false; 
                    awaitingOperand = false;
                    secondOperand = 0;
                    operation = "";
                }

                }

            // Y reopens the help overlay, which blocks keypad input again until a Start press. It
            // is read from the active controller even while help is already shown.
            if(currentgamestate.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
    {
                help = true;
                soundBank.PlayCue("help"); 
            }

            // All four pads are polled for Start so any player can take over input when dismissing
            // help.
            GamePadState gamestate1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gamestate2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gamestate3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gamestate4 = GamePad.GetState(PlayerIndex.Four);
            
            // Pads are checked in order, and only the first with a fresh Start press is handled
            // this frame. With help shown, Start hides help and binds that pad; with help hidden,
            // Start leaves for the main menu through the loading screen and mutes MediaPlayer.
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





            // Saving states only after every check keeps each test above true for a single frame
            // per press.
            previousgamestate = currentgamestate;
            previousgamestate1 = gamestate1;
            previousgamestate2 = gamestate2;
            previousgamestate3 = gamestate3;
            previousgamestate4 = gamestate4; 
        }

        /// <summary>
        /// Folds the typed second operand into firstOperand and shows the result. It returns early
        /// unless an operation is pending and an entry has been typed since that operation was
        /// chosen (awaitingOperand false), so two operators in a row just replace the operator.
        /// </summary>
        private void EvaluatePendingOperation()
        {
            if (operation == "" || awaitingOperand || display == "" || display == "NaN." || display == "Infinity." || display == "." || display == null)
                return;
            secondOperand = float.Parse(display, System.Globalization.CultureInfo.InvariantCulture);
            if (operation == "+") firstOperand += secondOperand;
            else if (operation == "-") firstOperand -= secondOperand;
            else if (operation == "x") firstOperand *= secondOperand;
            else if (operation == "/") firstOperand /= secondOperand;
            secondOperand = 0;
            display = firstOperand.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }





        public override void Draw(GameTime gameTime)
        {
            // The keypad and help layers are stretched over 800 by 800, and the bar covers the top
            // 100 pixels.
            Rectangle blankRect = new Rectangle(0, 0, 800, 800);
            Color colorMask = Color.White;


            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0, 0);
            spriteBatch.Begin();

            spriteBatch.Draw(appTex, blankRect, colorMask);
            spriteBatch.Draw(selectIcon, CALCseclectIconRect, colorMask); 
            // Results of dividing by zero show as ERROR instead of their text.
            if (display.Equals("NaN") || display.Equals("Infinity"))
                spriteBatch.DrawString(font, "ERROR", new Vector2(315, 243), colorMask);
            else 
                spriteBatch.DrawString(font, display, new Vector2(315, 243), colorMask);
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), colorMask);

            // The overlay is drawn last so it covers the keypad, selector and display while help
            // is on.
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
