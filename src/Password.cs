/*
 * Runs a gamepad-driven menu screen that builds a random string from chosen character sets at a
 * chosen length. Stick or d-pad input moves a row cursor, toggles a set in or out of the types
 * list, or changes the length. Y rebuilds the string by choosing, for each position, a random
 * enabled set and then a random character from it. NextIndex supplies every random index. A help
 * overlay shows first; Back on any of the four pads closes it and makes that pad the input source,
 * and Back with help closed returns to the main menu.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using System.Text;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// The screen state lives in fields: selected, length, the types list and the four is flags are
    /// changed by ControllerOne and read by Draw. The list and the flags agree only because every
    /// toggle updates both.
    /// </summary>
    public class Password : GameScreen
    {
        #region Fields
        // Content manager for this screen
        ContentManager content;

        // Variables for the graphics
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Taken from ScreenManager in LoadContent rather than created here.
        /// </summary>
        SpriteBatch spriteBatch;

        // Textures
        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        /// <summary>
        /// Five row-highlight textures indexed by selected in Draw, so selected must stay within 0
        /// to 4.
        /// </summary>
        Texture2D[] allTexs;
        Texture2D backhelpTex;

        // Sound
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        // Fonts
        SpriteFont font;

        // Previous input state and random generator
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        /// <summary>
        /// Source for NextIndex; it only fills byte arrays, so NextIndex turns those bytes into
        /// bounded indices itself.
        /// </summary>
        RandomNumberGenerator rndGen = new RNGCryptoServiceProvider();

        // Help
        bool help = true;

        // Controller
        PlayerIndex controller = PlayerIndex.One;

        // This is for the other 3 controllers
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        /// <summary>
        /// One previous state per physical pad, used only to detect new Back presses;
        /// previousgamestate tracks whichever pad controller names.
        /// </summary>
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        // Selected
        int selected = 0;

        /// <summary>
        /// Number of characters per generated string; it starts at 10 and row 4 keeps it between 1
        /// and 20.
        /// </summary>
        int length = 10;
        /// <summary>
        /// Cleared and rebuilt on each Y press; it stays empty when no set is enabled.
        /// </summary>
        string password = "";

        // Create the arrays of letters, numbers, and symbols to play with
        string[] upLetters = new string[26];
        string[] lowLetters = new string[26];
        string[] numbers = new string[10];
        /// <summary>
        /// Seven symbols against 26 letters and 10 digits: the sets differ in size, but each
        /// enabled set is equally likely for every character, because the set is chosen before the
        /// character.
        /// </summary>
        string[] symbols = new string[7];

        // All different types of letters to use
        List<string> types = new List<string>();

        /// <summary>
        /// Display flags mirroring whether each name is in types; Draw reads these instead of
        /// searching the list.
        /// </summary>
        bool isUp = true;
        bool isLow = true;
        bool isNum = true;
        bool isSym = true;
        #endregion

        #region Constructor

        /// <summary>
        /// Fills the lookup arrays by hand so that each array's index range equals its length, the
        /// bound Get passes to NextIndex for it (26, 26, 10 and 7).
        /// </summary>
        public Password()
        {

            upLetters[0] = "A";
            upLetters[1] = "B";
            upLetters[2] = "C";
            upLetters[3] = "D";
            upLetters[4] = "E";
            upLetters[5] = "F";
            upLetters[6] = "G";
            upLetters[7] = "H";
            upLetters[8] = "I";
            upLetters[9] = "J";
            upLetters[10] = "K";
            upLetters[11] = "L";
            upLetters[12] = "M";
            upLetters[13] = "N";
            upLetters[14] = "O";
            upLetters[15] = "P";
            upLetters[16] = "Q";
            upLetters[17] = "R";
            upLetters[18] = "S";
            upLetters[19] = "T";
            upLetters[20] = "U";
            upLetters[21] = "V";
            upLetters[22] = "W";
            upLetters[23] = "X";
            upLetters[24] = "Y";
            upLetters[25] = "Z";

            lowLetters[0] = "a";
            lowLetters[1] = "b";
            lowLetters[2] = "c";
            lowLetters[3] = "d";
            lowLetters[4] = "e";
            lowLetters[5] = "f";
            lowLetters[6] = "g";
            lowLetters[7] = "h";
            lowLetters[8] = "i";
            lowLetters[9] = "j";
            lowLetters[10] = "k";
            lowLetters[11] = "l";
            lowLetters[12] = "m";
            lowLetters[13] = "n";
            lowLetters[14] = "o";
            lowLetters[15] = "p";
            lowLetters[16] = "q";
            lowLetters[17] = "r";
            lowLetters[18] = "s";
            lowLetters[19] = "t";
            lowLetters[20] = "u";
            lowLetters[21] = "v";
            lowLetters[22] = "w";
            lowLetters[23] = "x";
            lowLetters[24] = "y";
            lowLetters[25] = "z";

            numbers[0] = "0";
            numbers[1] = "1";
            numbers[2] = "2";
            numbers[3] = "3";
            numbers[4] = "4";
            numbers[5] = "5";
            numbers[6] = "6";
            numbers[7] = "7";
            numbers[8] = "8";
            numbers[9] = "9";

            symbols[0] = "!";
            symbols[1] = "@";
            symbols[2] = "#";
            symbols[3] = "$";
            symbols[4] = "%";
            symbols[5] = "&";
            symbols[6] = "*";

            // All four sets start enabled, matching the four flags set to true. A toggle later
            // removes a name and appends it again, so the order of the list changes but no name is
            // ever listed twice.
            types.Add("up");
            types.Add("low");
            types.Add("numbers");
            types.Add("symbols");
                
        }
        #endregion

        #region Initialization

        // Load Content
        public override void LoadContent()
        {
            // Loads the Content
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");

            // Get the graphics stuff
            spriteBatch = ScreenManager.SpriteBatch;

            // Loads in the textures
            appTex = content.Load<Texture2D>("Password//Password1");
            helpTex = content.Load<Texture2D>("Password//PasswordHelp");
            barTex = content.Load<Texture2D>("Password//PasswordBar");
            // The help image and its backdrop are drawn over everything else while help is true.
            backhelpTex = content.Load<Texture2D>("backHelp");

            // Loads the sound
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            // The audio objects are built directly from files rather than through content, so they
            // are not among the assets that content.Unload releases.
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");

            // Loads fonts
            font = content.Load<SpriteFont>("menufont");

            // Five entries, one per row that selected can reach; entry 0 is the same asset as
            // appTex.
            allTexs = new Texture2D[]
            {
                content.Load<Texture2D>("Password//Password1"),
                content.Load<Texture2D>("Password//Password2"),
                content.Load<Texture2D>("Password//Password3"),
                content.Load<Texture2D>("Password//Password4"),
                content.Load<Texture2D>("Password//Password5"),

            };
        }
        #endregion

        #region Unload

        // Oh boy, the fun part, unloading!
        public override void UnloadContent()
        {
            // Releases every asset loaded through content, including both loads of the first
            // password texture.
            content.Unload();
        }
        #endregion

        #region Updating
        // Update, the biggest part!
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Input is handled on every update, whatever the values of otherScreenHasFocus and
            // coveredByOtherScreen.
            ControllerOne();
        }

        // Find controller to read from
        public void ControllerOne()
        {
            // take input
            GamePadState currentState = GamePad.GetState(controller);

            // when Y is pressed
            if (currentState.IsButtonDown(Buttons.Y)
                && previousgamestate.IsButtonUp(Buttons.Y))
            {

                // Generation is blocked while help is shown. Every check compares against the
                // previous state, so a held button acts once. Because the chain is else-if, Y
                // takes precedence over a direction pressed in the same frame, and at most one
                // direction is handled per frame.
                if (!help)
                {
                    // Reset before the loop, so each press yields a fresh string of exactly length
                    // characters whenever at least one set is enabled.
                    password = "";
                    //Pick a random number and then add index here
                    if (types.Count != 0)
                        soundBank.PlayCue("ask");

                    // Example with only up and numbers enabled: types has two entries, so each
                    // pass draws temp as 0 or 1. Get then appends a letter or a digit, depending
                    // on which name sits at that position.
                    for (int i = 0; i < length; i++)
                    {
                        // With types empty, NextIndex(0) returns 0 and Get is skipped, because Get
                        // would otherwise index into an empty list.
                        int temp = NextIndex(types.Count);
                        if (types.Count != 0)
                            Get(temp);
                    }
                }
            }

            // when the left stick or the d-pad is pushed up
            else if ((currentState.IsButtonDown(Buttons.LeftThumbstickUp)
                && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp))
                || (currentState.IsButtonDown(Buttons.DPadUp)
                && previousgamestate.IsButtonUp(Buttons.DPadUp)))
            {
                if (!help)
                {
                    // The cursor stops at row 0: the decrement is undone there and no move cue
                    // plays.
                    selected--;
                    if (selected < 0)
                        selected++;
                    else
                        soundBank.PlayCue("move");
                }
            }
            else if ((currentState.IsButtonDown(Buttons.LeftThumbstickDown)
                && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown))
                || (currentState.IsButtonDown(Buttons.DPadDown)
                && previousgamestate.IsButtonUp(Buttons.DPadDown)))
            {
                if (!help)
                {
                    // Row 4, the length row, is the last one; moving past it is undone the same
                    // way.
                    selected++;
                    if (selected > 4)
                        selected--;
                    else
                        soundBank.PlayCue("move");
                }
            }
            else if ((currentState.IsButtonDown(Buttons.LeftThumbstickRight)
                && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight))
                || (currentState.IsButtonDown(Buttons.DPadRight)
                && previousgamestate.IsButtonUp(Buttons.DPadRight)))
            {
                if (!help)
                {
                    // On rows 0 to 3 right and left both toggle a set, so they do the same thing
                    // there; only row 4 treats the two directions differently.
                    if (selected == 0)
                    {
                        // flag records whether the name was found and removed; if it was not, the
                        // name is appended, so each press flips the set between present and
                        // absent.
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("up"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isUp = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("up");
                            isUp = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 1)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("low"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isLow = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("low");
                            isLow = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 2)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("numbers"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isNum = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("numbers");
                            isNum = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 3)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("symbols"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isSym = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("symbols");
                            isSym = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 4)
                    {
                        // Right on row 4 adds one to the length, up to 20; at the cap the value is
                        // clamped back and no cue plays.
                        length++;
                        if (length > 20)
                            length = 20;
                        else
                            soundBank.PlayCue("move");
                    }

                }
            }
            else if ((currentState.IsButtonDown(Buttons.LeftThumbstickLeft)
                && previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft))
                || (currentState.IsButtonDown(Buttons.DPadLeft)
                && previousgamestate.IsButtonUp(Buttons.DPadLeft)))
            {
                if (!help)
                {
                    if (selected == 0)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("up"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isUp = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("up");
                            isUp = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 1)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("low"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isLow = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("low");
                            isLow = true;
                        }
                        soundBank.PlayCue("move");

                    }
                    else if (selected == 2)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("numbers"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isNum = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("numbers");
                            isNum = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 3)
                    {
                        bool flag = false;
                        for (int i = 0; i < types.Count; i++)
                        {
                            if (types[i].Equals("symbols"))
                            {
                                types.RemoveAt(i);
                                flag = true;
                                isSym = false;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            types.Add("symbols");
                            isSym = true;
                        }
                        soundBank.PlayCue("move");
                    }
                    else if (selected == 4)
                    {
                        // Left on row 4 takes one from the length, down to 1, so a generated
                        // string always has at least one position.
                        length--;
                        if (length < 1)
                            length = 1;
                        else
                            soundBank.PlayCue("move");
                    }
                }
            }
            // A separate if rather than part of the chain, so X can reopen help in the same frame
            // as any other input; it reads only the active pad.
            if (currentState.IsButtonDown(Buttons.X) &&
                previousgamestate.IsButtonUp(Buttons.X))
            {
                soundBank.PlayCue("help");
                help = true;
            }


            // Grab controller input
            GamePadState controllerState = GamePad.GetState(PlayerIndex.One);
            // All four pads are read every frame for Back, whatever controller is, so any pad can
            // close help or leave the screen.
            GamePadState controllerState1 = GamePad.GetState(PlayerIndex.Two);
            GamePadState controllerState2 = GamePad.GetState(PlayerIndex.Three);
            GamePadState controllerState3 = GamePad.GetState(PlayerIndex.Four);


            // Checks to see if Back was pressed on any of the controllers
            if (controllerState.IsButtonDown(Buttons.Back)
               && previousgamestate1.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                // Back first closes help and makes this pad the input source; with help already
                // closed, the same button loads the main menu and mutes the music.
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.One;
                }
                else
                {
                    // Go back to the main menu
                    LoadingScreen.Load(ScreenManager, false, null,
                        new BackgroundScreen(),
                        new MainMenuScreen(false));

                    // Turns off the theme
                    MediaPlayer.Volume = 0;
                }
            }
            else if (controllerState1.IsButtonDown(Buttons.Back)
               && previousgamestate2.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                // Checked only when pad One did not just press Back, so if several pads press it
                // in the same frame, the lowest-numbered pad is the one used.
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    // Go back to the main menu
                    LoadingScreen.Load(ScreenManager, false, null,
                        new BackgroundScreen(),
                        new MainMenuScreen(false));

                    // Turns off the theme
                    MediaPlayer.Volume = 0;
                }
            }
            else if (controllerState2.IsButtonDown(Buttons.Back)
             && previousgamestate3.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    // Go back to the main menu
                    LoadingScreen.Load(ScreenManager, false, null,
                        new BackgroundScreen(),
                        new MainMenuScreen(false));

                    // Turns off the theme
                    MediaPlayer.Volume = 0;
                }
            }
            else if (controllerState3.IsButtonDown(Buttons.Back)
           && previousgamestate4.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    // Go back to the main menu
                    LoadingScreen.Load(ScreenManager, false, null,
                        new BackgroundScreen(),
                        new MainMenuScreen(false));

                    // Turns off the theme
                    MediaPlayer.Volume = 0;
                }
            }

            // The previous states are saved after every check has run, so the next frame can tell
            // new presses from held buttons.
            previousgamestate = currentState;
            previousgamestate1 = controllerState;
            previousgamestate2 = controllerState1;
            previousgamestate3 = controllerState2;
            previousgamestate4 = controllerState3;

        }

        // Get the letter
        public void Get(int temp)
        {
            // temp picks a position in types, and the name stored there picks the array; NextIndex
            // with that array's length then picks the character. temp stays below types.Count
            // because ControllerOne draws it with NextIndex(types.Count).
            if (temp == 0)
            {
                if (types[0].Equals("up"))
                {
                    password += upLetters[NextIndex(26)];
                }
                else if (types[0].Equals("low"))
                {
                    password += lowLetters[NextIndex(26)];
                }
                else if (types[0].Equals("symbols"))
                {
                    password += symbols[NextIndex(7)];
                }
                else if (types[0].Equals("numbers"))
                {
                    password += numbers[NextIndex(10)];
                }
            }
            else if (temp == 1)
            {
                // The same lookup for position 1, reached only when at least two sets are enabled.
                if (types[1].Equals("up"))
                {
                    password += upLetters[NextIndex(26)];
                }
                else if (types[1].Equals("low"))
                {
                    password += lowLetters[NextIndex(26)];
                }
                else if (types[1].Equals("symbols"))
                {
                    password += symbols[NextIndex(7)];
                }
                else if (types[1].Equals("numbers"))
                {
                    password += numbers[NextIndex(10)];
                }
            }
            else if (temp == 2)
            {
                // The same lookup for position 2, reached only when at least three sets are
                // enabled.
                if (types[2].Equals("up"))
                {
                    password += upLetters[NextIndex(26)];
                }
                else if (types[2].Equals("low"))
                {
                    password += lowLetters[NextIndex(26)];
                }
                else if (types[2].Equals("symbols"))
                {
                    password += symbols[NextIndex(7)];
                }
                else if (types[2].Equals("numbers"))
                {
                    password += numbers[NextIndex(10)];
                }
            }
            else if (temp == 3)
            {
                // The same lookup for position 3, reached only when all four sets are enabled.
                if (types[3].Equals("up"))
                {
                    password += upLetters[NextIndex(26)];
                }
                else if (types[3].Equals("low"))
                {
                    password += lowLetters[NextIndex(26)];
                }
                else if (types[3].Equals("symbols"))
                {
                    password += symbols[NextIndex(7)];
                }
                else if (types[3].Equals("numbers"))
                {
                    password += numbers[NextIndex(10)];
                }
            }
            
        }

        // Unbiased random index in [0, maxValue)
        int NextIndex(int maxValue)
        {
            // An empty range returns 0 instead of dividing by zero below; ControllerOne calls this
            // with types.Count, which can be 0.
            if (maxValue <= 0)
                return 0;

            // Four random bytes form one 32-bit unsigned value per attempt.
            byte[] bytes = new byte[4];
            // limit is the largest multiple of maxValue that is not above uint.MaxValue. For 26:
            // uint.MaxValue is 4294967295, its remainder by 26 is 21, and limit is 4294967274,
            // which equals 26 times 165191049. Accepting only values below limit gives each
            // remainder exactly 165191049 chances.
            uint limit = uint.MaxValue - (uint.MaxValue % (uint)maxValue);
            uint value;
            // Values at or above limit are drawn again; for 26 that is 22 of the 2^32 possible
            // values, so a retry is rare.
            do
            {
                rndGen.GetBytes(bytes);
                value = BitConverter.ToUInt32(bytes, 0);
            } while (value >= limit);

            // value is below limit, so the remainder is uniform over 0 to maxValue minus 1.
            return (int)(value % (uint)maxValue);
        }

        #endregion

        #region Drawing
        // Drawing method
        public override void Draw(GameTime gameTime)
        {
            // Draw ze places

            Rectangle fullscreen = new Rectangle(0, 0, 1000, 800);
            // Layers are drawn back to front into a fixed 1000 by 800 rectangle: the base image,
            // the highlight for the selected row, the text, the top bar, then the help overlay.
            Color drawColor = Color.White;

            // grabbing the device
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0f, 0);

            // begin
            spriteBatch.Begin();

            // Draw the texts
            spriteBatch.Draw(appTex, fullscreen, drawColor);
            // selected picks the highlight texture, which is why the cursor is kept within 0 to 4.
            spriteBatch.Draw(allTexs[selected], fullscreen, drawColor);

            // Write out the password
            spriteBatch.DrawString(font, password, new Vector2(205, 175), drawColor);
            // Each set's label comes from its flag and is drawn at one row position per set, in
            // the same order as cursor rows 0 to 3.
            if(isUp)
                spriteBatch.DrawString(font, "Use", new Vector2(400, 280), drawColor);
            else
                spriteBatch.DrawString(font, "Don't Use", new Vector2(400, 280), drawColor);

            if (isLow)
                spriteBatch.DrawString(font, "Use", new Vector2(400, 382), drawColor);
            else
                spriteBatch.DrawString(font, "Don't Use", new Vector2(400, 382), drawColor);

            if (isNum)
                spriteBatch.DrawString(font, "Use", new Vector2(400, 486), drawColor);
            else
                spriteBatch.DrawString(font, "Don't Use", new Vector2(400, 486), drawColor);

            if (isSym)
                spriteBatch.DrawString(font, "Use", new Vector2(400, 586), drawColor);
            else
                spriteBatch.DrawString(font, "Don't Use", new Vector2(400, 586), drawColor);

            // Row 4 shows the current length as a number.
            spriteBatch.DrawString(font, length.ToString(), new Vector2(400, 688), drawColor);

            // bar in  front and stuff
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 1000, 100), drawColor);


            
            // If help is true...
            if (help)
            {
                // Drawn last inside the batch, so the help image covers the screen and the bar.
                spriteBatch.Draw(backhelpTex, fullscreen, drawColor);
                spriteBatch.Draw(helpTex, fullscreen, drawColor);
            }

            // end
            spriteBatch.End();

            // Draw
            base.Draw(gameTime);          
        }
        #endregion
    }
}
