/*
 * Runs a picture-viewer screen that steps through seven named picture sets arranged in a ring:
 * VelvaniaVG, Finish, ArrowStorm, Colors, Snake, ArrowStorm Adventure and Indiemon. LoadContent
 * fetches the textures and the XACT sound objects. Every Update hands control to ControllerOne,
 * which detects new gamepad presses, moves the shared name, picNum and appTex state, and plays
 * cues. Draw then renders appTex under a top bar, plus the help overlays while help is true. The
 * screen opens with help showing; a Back press on any of the four pads closes it and picks the pad
 * that navigates, and a later Back returns to the main menu.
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
    /// <summary>
    /// A GameScreen whose state is the current group (name), the 1-based picture number inside it
    /// (picNum) and the texture for that pair (appTex); input changes all three together.
    /// </summary>
    public class VelvaniaVG : GameScreen
    {
        /// <summary>
        /// Loads the slide, help and bar textures from the VelvaniaPics subfolder.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// A second manager rooted at the plain Content folder, used only for the backHelp texture.
        /// </summary>
        ContentManager content2;
        /// <summary>
        /// Holds last frame's state of the navigating pad so presses can be told apart from held
        /// buttons. It is sampled from pad One when the object is built, which matches the default
        /// of controller.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        SpriteBatch spriteBatch;
        /// <summary>
        /// The slide currently on screen. Every navigation branch in ControllerOne swaps it for the
        /// asset that matches the new name and picNum.
        /// </summary>
        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D backhelpTex;
        /// <summary>
        /// Starts true so the help overlay is shown first. While it is true, the left, right,
        /// trigger and shoulder handling in ControllerOne is skipped entirely.
        /// </summary>
        bool help = true;
        /// <summary>
        /// Current group. Every assignment uses one of the seven literals compared in
        /// ControllerOne; a value spelled any other way would match no branch, so presses would
        /// change picNum without changing the texture.
        /// </summary>
        string name = "VelvaniaVG";
        /// <summary>
        /// 1-based index within the group. Between presses it stays in range: VelvaniaVG 1, Finish
        /// 1-5, ArrowStorm 1-6, Colors 1-5, Snake 1-4, ArrowStorm Adventure 1-5, Indiemon 1-5.
        /// Values of 0 or one past the last exist only briefly inside ControllerOne, before they
        /// are mapped to the neighbouring group.
        /// </summary>
        int picNum = 1;
        /// <summary>
        /// The pad that drives navigation and the X help button. It is reassigned to whichever pad
        /// presses Back while help is showing.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;
        /// <summary>
        /// Per-pad previous states used only for Back detection. Because they are sampled at
        /// construction, a Back button already held when the screen is created does not count as a
        /// new press on the first update.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);
        /// <summary>
        /// The XACT engine, wave bank and sound bank; the cues played are move, select, help and
        /// back.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;

        /// <summary>
        /// Nothing to do here; the field initializers above already sample all four pads when the
        /// object is created.
        /// </summary>
        public VelvaniaVG()
        {

        }

        /// <summary>
        /// Must run before the first Update or Draw, since both dereference the textures and
        /// soundBank assigned here.
        /// </summary>
        public override void LoadContent()
        {
            // The null checks keep existing managers if LoadContent is called again, instead of
            // creating new ones.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content//VelvaniaPics");
            if (content2 == null)
               content2 = new ContentManager(ScreenManager.Game.Services, "Content");

            // The sprite batch belongs to the ScreenManager and is shared, so this screen only
            // borrows it.
            spriteBatch = ScreenManager.SpriteBatch;
            // The first slide matches the initial name "VelvaniaVG" and picNum 1.
            appTex = content.Load<Texture2D>("Velvania1");
            helpTex = content.Load<Texture2D>("VelvaniaHelp");
            barTex = content.Load<Texture2D>("VelvaniaBar");
            // backHelp lives in the root Content folder, which is why it goes through content2
            // rather than content.
            backhelpTex = content2.Load<Texture2D>("backHelp");
            // The XACT files are opened by path directly rather than through a ContentManager. The
            // sound bank's cues play waves held in the wave bank, so all three objects must exist
            // before PlayCue is called.
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");

            
        }

        /// <summary>
        /// Only the textures loaded through content are released here; content2 and the three audio
        /// objects are not touched by this method.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// The two focus flags are ignored, so input is processed on every frame whether or not
        /// another screen has focus or covers this one.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            ControllerOne();

        }

        /// <summary>
        /// Handles one frame of input in a fixed order. First, unless help is showing, at most one
        /// navigation action runs, with priority left, then right, then right trigger or shoulder,
        /// then left trigger or shoulder. Next comes the X help check on the navigating pad, then
        /// the Back check across all four pads. Finally all previous states are saved. Each action
        /// fires only on the frame a button goes from up to down.
        /// </summary>
        public void ControllerOne()
        {
            // Read once per frame from the navigating pad and compared against previousgamestate
            // for every button below.
            GamePadState currentgamestate = GamePad.GetState(controller);

            // Because of this else-if chain, pressing left and right on the same frame only moves
            // left.
            if (!help)
            {
                // A press counts only if the button is down now and was up last frame. Either the
                // D-pad or the left stick's left direction triggers it.
                if ((currentgamestate.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft)) ||
                    (currentgamestate.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft)))
                {
                    soundBank.PlayCue("move");
                    // Decrement first, then let the group's branch map the result. For example, in
                    // Snake at picNum 1, left gives 0, so the Snake branch moves to Colors at
                    // picNum 5 and loads Colors5.
                    picNum = picNum - 1;

                    if (name.Equals("VelvaniaVG"))
                    {
                        // VelvaniaVG holds a single picture, so stepping left from it always
                        // yields 0. That wraps around the ring to the last Indiemon picture, IN5.
                        if (picNum.Equals(0))
                        {
                            picNum = 5;
                            name = "Indiemon";
                            appTex = content.Load<Texture2D>("IN5");
                        }
                        else if (picNum.Equals(2))
                        {
                            name = "Finish";
                            appTex = content.Load<Texture2D>("Finish1");
                            picNum = 1;
                        }

                    }
                    else if (name.Equals("Finish"))
                    {
                        // Stepping left from Finish's first picture returns to VelvaniaVG. Any
                        // value from 1 to 5 just loads the Finish picture with that number.
                        if (picNum.Equals(0))
                        {
                            picNum = 1;
                            name = "VelvaniaVG";
                            appTex = content.Load<Texture2D>("Velvania1");
                        }
                        else if (picNum.Equals(1))
                        {
                            // ContentManager caches assets by name, so loading the same picture
                            // again on a later press returns the already-loaded texture rather
                            // than reading the file again.
                            appTex = content.Load<Texture2D>("Finish1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("Finish2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("Finish3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("Finish4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("Finish5");
                        }
                        else if (picNum.Equals(6))
                        {
                            picNum = 1;
                            name = "ArrowStorm";
                            appTex = content.Load<Texture2D>("AS1");
                        }


                    }
                    else if (name.Equals("ArrowStorm"))
                    {
                        if (picNum.Equals(0))
                        {
                            // Leaving ArrowStorm to the left lands on Finish's last picture (5),
                            // keeping picNum and texture in step.
                            picNum = 5;
                            name = "Finish";
                            appTex = content.Load<Texture2D>("Finish5");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("AS1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("AS2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("AS3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("AS4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("AS5");
                        }
                        else if (picNum.Equals(6))
                        {
                            appTex = content.Load<Texture2D>("AS6");
                        }
                        else if (picNum.Equals(7))
                        {
                            picNum = 1;
                            name = "Colors";
                            appTex = content.Load<Texture2D>("Colors1");
                        }

                    }
                    else if (name.Equals("Colors"))
                    {
                        if (picNum.Equals(0))
                        {
                            // Colors' left neighbour is ArrowStorm, whose last picture is 6, so
                            // picNum becomes 6 and AS6 is shown.
                            picNum = 6;
                            name = "ArrowStorm";
                            appTex = content.Load<Texture2D>("AS6");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("Colors1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("Colors2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("Colors3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("Colors4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("Colors5");
                        }
                        else if (picNum.Equals(6))
                        {
                            picNum = 1;
                            name = "Snake";
                            appTex = content.Load<Texture2D>("Snake1");
                        }

                    }
                    else if (name.Equals("Snake"))
                    {
                        if (picNum.Equals(0))
                        {
                            // Snake steps back to Colors' fifth and last picture.
                            picNum = 5;
                            name = "Colors";
                            appTex = content.Load<Texture2D>("Colors5");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("Snake1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("Snake2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("Snake3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("Snake4");
                        }
                        else if (picNum.Equals(5))
                        {
                            picNum = 1;
                            name = "ArrowStorm Adventure";
                            appTex = content.Load<Texture2D>("ASA1");
                        }

                    }

                    else if (name.Equals("ArrowStorm Adventure"))
                    {
                        if (picNum.Equals(0))
                        {
                            // ArrowStorm Adventure steps back to Snake's fourth and last picture.
                            picNum = 4;
                            name = "Snake";
                            appTex = content.Load<Texture2D>("Snake4");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("ASA1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("ASA2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("ASA3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("ASA4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("ASA5");
                        }
                        else if (picNum.Equals(6))
                        {
                            picNum = 1;
                            name = "Indiemon";
                            appTex = content.Load<Texture2D>("IN1");
                        }
                    }

                    else if (name.Equals("Indiemon"))
                    {
                        if (picNum.Equals(0))
                        {
                            // Indiemon steps back to the fifth and last ArrowStorm Adventure
                            // picture.
                            picNum = 5;
                            name = "ArrowStorm Adventure";
                            appTex = content.Load<Texture2D>("ASA5");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("IN1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("IN2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("IN3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("IN4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("IN5");
                        }
                        else if (picNum.Equals(6))
                        {
                            picNum = 1;
                            name = "VelvaniaVG";
                            appTex = content.Load<Texture2D>("Velvania1");
                        }

                    }
                }
                else if ((currentgamestate.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight)) || 
                    (currentgamestate.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight)))
                {
                    soundBank.PlayCue("move");
                    // Increment first, then map. For example, in ArrowStorm at picNum 6, right
                    // gives 7, which the ArrowStorm branch turns into Colors at picNum 1 with
                    // Colors1.
                    picNum = picNum + 1;

                    if (name.Equals("VelvaniaVG"))
                    {
                        if (picNum.Equals(0))
                        {
                            picNum = 5;
                            name = "Indiemon";
                            appTex = content.Load<Texture2D>("IN1");
                        }
                        else if (picNum.Equals(2))
                        {
                                // With one VelvaniaVG picture, right always gives 2, so it moves
                                // to Finish's first picture. Nothing reads picNum between these
                                // lines, so resetting it last is equivalent to resetting it first.
                                name = "Finish";
                                appTex = content.Load<Texture2D>("Finish1");
                                picNum = 1;
                        }

                    }
                    else if (name.Equals("Finish"))
                    {
                        if (picNum.Equals(0))
                        {
                            picNum = 1;
                            name = "VelvaniaVG";
                            appTex = content.Load<Texture2D>("Velvania1");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("Finish1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("Finish2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("Finish3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("Finish4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("Finish5");
                        }
                        else if (picNum.Equals(6))
                        {
                            // One past Finish's fifth picture moves on to ArrowStorm's first.
                            picNum = 1;
                            name = "ArrowStorm";
                            appTex = content.Load<Texture2D>("AS1");
                        }


                    }
                    else if (name.Equals("ArrowStorm"))
                    {
                        if (picNum.Equals(0))
                        {
                            picNum = 5;
                            name = "Finish";
                            appTex = content.Load<Texture2D>("Finish1");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("AS1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("AS2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("AS3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("AS4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("AS5");
                        }
                        else if (picNum.Equals(6))
                        {
                            appTex = content.Load<Texture2D>("AS6");
                        }
                        else if (picNum.Equals(7))
                        {
                            // ArrowStorm has six pictures, so 7 is where it hands over to Colors.
                            picNum = 1;
                            name = "Colors";
                            appTex = content.Load<Texture2D>("Colors1");
                        }

                    }
                    else if (name.Equals("Colors"))
                    {
                        if (picNum.Equals(0))
                        {
                            picNum = 6;
                            name = "ArrowStorm";
                            appTex = content.Load<Texture2D>("AS1");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("Colors1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("Colors2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("Colors3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("Colors4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("Colors5");
                        }
                        else if (picNum.Equals(6))
                        {
                            // One past Colors' fifth picture moves to Snake's first.
                            picNum = 1;
                            name = "Snake";
                            appTex = content.Load<Texture2D>("Snake1");
                        }

                    }
                    else if (name.Equals("Snake"))
                    {
                        if (picNum.Equals(0))
                        {
                            picNum = 5;
                            name = "Colors";
                            appTex = content.Load<Texture2D>("Colors1");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("Snake1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("Snake2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("Snake3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("Snake4");
                        }
                        else if (picNum.Equals(5))
                        {
                            // Snake has only four pictures, so 5 already moves on to ArrowStorm
                            // Adventure.
                            picNum = 1;
                            name = "ArrowStorm Adventure";
                            appTex = content.Load<Texture2D>("ASA1");
                        }

                    }

                    else if (name.Equals("ArrowStorm Adventure"))
                    {

                        if (picNum.Equals(0))
                        {
                            picNum = 4;
                            name = "Snake";
                            appTex = content.Load<Texture2D>("Snake1");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("ASA1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("ASA2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("ASA3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("ASA4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("ASA5");
                        }
                        else if (picNum.Equals(6))
                        {
                            // One past the fifth ArrowStorm Adventure picture moves to Indiemon.
                            picNum = 1;
                            name = "Indiemon";
                            appTex = content.Load<Texture2D>("IN1");
                        }
                    }

                    else if (name.Equals("Indiemon"))
                    {
                        if (picNum.Equals(0))
                        {
                            picNum = 5;
                            name = "ArrowStorm Adventure";
                            appTex = content.Load<Texture2D>("ASA1");
                        }
                        else if (picNum.Equals(1))
                        {
                            appTex = content.Load<Texture2D>("IN1");
                        }
                        else if (picNum.Equals(2))
                        {
                            appTex = content.Load<Texture2D>("IN2");
                        }
                        else if (picNum.Equals(3))
                        {
                            appTex = content.Load<Texture2D>("IN3");
                        }
                        else if (picNum.Equals(4))
                        {
                            appTex = content.Load<Texture2D>("IN4");
                        }
                        else if (picNum.Equals(5))
                        {
                            appTex = content.Load<Texture2D>("IN5");
                        }
                        else if (picNum.Equals(6))
                        {
                            // One past Indiemon's fifth picture closes the ring back at
                            // VelvaniaVG.
                            picNum = 1;
                            name = "VelvaniaVG";
                            appTex = content.Load<Texture2D>("Velvania1");
                        }

                    }
                }
                else if ((currentgamestate.IsButtonDown(Buttons.RightTrigger) && previousgamestate.IsButtonUp(Buttons.RightTrigger)) ||
                    (currentgamestate.IsButtonDown(Buttons.RightShoulder) && previousgamestate.IsButtonUp(Buttons.RightShoulder)))
                {
                    // The right trigger or shoulder skips straight to the first picture of the
                    // next group in the ring, wherever picNum was.
                    soundBank.PlayCue("select");
                    // Reset before the branch so the new group always starts at its first picture.
                    // For example, from Colors at picNum 4, a right trigger gives Snake at 1 with
                    // Snake1.
                    picNum = 1;
                    if (name.Equals("VelvaniaVG"))
                    {
                        name = "Finish";
                        appTex = content.Load<Texture2D>("Finish1");
                    }
                    else if (name.Equals("Finish"))
                    {
                        name = "ArrowStorm";
                        appTex = content.Load<Texture2D>("AS1");
                    }
                    else if (name.Equals("ArrowStorm"))
                    {
                        name = "Colors";
                        appTex = content.Load<Texture2D>("Colors1");
                    }
                    else if (name.Equals("Colors"))
                    {
                        name = "Snake";
                        appTex = content.Load<Texture2D>("Snake1");
                    }

                    else if (name.Equals("Snake"))
                    {
                        name = "ArrowStorm Adventure";
                        appTex = content.Load<Texture2D>("ASA1");
                    }

                    else if (name.Equals("ArrowStorm Adventure"))
                    {
                        name = "Indiemon";
                        appTex = content.Load<Texture2D>("IN1");
                    }

                    else if (name.Equals("Indiemon"))
                    {
                        name = "VelvaniaVG";
                        appTex = content.Load<Texture2D>("Velvania1");
                    }
                }
                else if ((currentgamestate.IsButtonDown(Buttons.LeftTrigger) && previousgamestate.IsButtonUp(Buttons.LeftTrigger)) ||
                    (currentgamestate.IsButtonDown(Buttons.LeftShoulder) && previousgamestate.IsButtonUp(Buttons.LeftShoulder)))
                {
                    // The left trigger or shoulder jumps to the first picture of the previous
                    // group, not its last. For example, from Finish it goes to VelvaniaVG, and
                    // from VelvaniaVG it wraps to Indiemon with IN1.
                    soundBank.PlayCue("select");
                    picNum = 1;
                    picNum = 1;
                    if (name.Equals("VelvaniaVG"))
                    {
                        name = "Indiemon";
                        appTex = content.Load<Texture2D>("IN1");
                    }
                    else if (name.Equals("Finish"))
                    {
                        name = "VelvaniaVG";
                        appTex = content.Load<Texture2D>("Velvania1");
                    }
                    else if (name.Equals("ArrowStorm"))
                    {
                        name = "Finish";
                        appTex = content.Load<Texture2D>("Finish1");
                    }
                    else if (name.Equals("Colors"))
                    {
                        name = "ArrowStorm";
                        appTex = content.Load<Texture2D>("AS1");
                    }
                    else if (name.Equals("Snake"))
                    {
                        name = "Colors";
                        appTex = content.Load<Texture2D>("Colors1");
                    }

                    else if (name.Equals("ArrowStorm Adventure"))
                    {
                        name = "Snake";
                        appTex = content.Load<Texture2D>("Snake1");
                    }

                    else if (name.Equals("Indiemon"))
                    {
                        name = "ArrowStorm Adventure";
                        appTex = content.Load<Texture2D>("ASA1");
                    }
                }
            }

            // This sits outside the help check, so X reopens help at any time; pressing it while
            // help is already showing just plays the cue again. It only listens to the navigating
            // pad.
            if ((currentgamestate.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X)))
            {
                help = true;
                soundBank.PlayCue("help");
            }

            // Back is checked on all four pads, each against its own previous state, so any player
            // can dismiss help or leave the screen.
            GamePadState gamestate1 = GamePad.GetState(PlayerIndex.One);
            GamePadState gamestate2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gamestate3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gamestate4 = GamePad.GetState(PlayerIndex.Four);

            // In this else-if chain only the first pad, in order One to Four, with a new Back
            // press is handled on a given frame.
            if ((gamestate1.IsButtonDown(Buttons.Back) && previousgamestate1.IsButtonUp(Buttons.Back)))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    // The pad that closes help becomes the navigating pad for ControllerOne's
                    // later reads.
                    controller = PlayerIndex.One;
                }
                else
                {
                    // With help already closed, Back hands the ScreenManager a new
                    // BackgroundScreen and MainMenuScreen through LoadingScreen, leaving this
                    // viewer.
                    LoadingScreen.Load(ScreenManager, false, null,
                                    new BackgroundScreen(),
                                    new MainMenuScreen());
                    // Volume 0 silences MediaPlayer song playback when leaving; XACT cues such as
                    // back are not affected by this setting.
                    MediaPlayer.Volume = 0.0f;
                }
            }
            else if ((gamestate2.IsButtonDown(Buttons.Back) && previousgamestate2.IsButtonUp(Buttons.Back)))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null,
                    new BackgroundScreen(),
                    new MainMenuScreen());
                    MediaPlayer.Volume = 0.0f;
                }
            }
            else if ((gamestate3.IsButtonDown(Buttons.Back) && previousgamestate3.IsButtonUp(Buttons.Back)))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null,
                    new BackgroundScreen(),
                    new MainMenuScreen());
                    MediaPlayer.Volume = 0.0f;
                }
            }
            else if ((gamestate4.IsButtonDown(Buttons.Back) && previousgamestate4.IsButtonUp(Buttons.Back)))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null,
                    new BackgroundScreen(),
                    new MainMenuScreen());
                    MediaPlayer.Volume = 0.0f;
                }
            }
            // Saving every state last is what makes the edge checks work. Without it, a held
            // button would fire again on every frame.
            previousgamestate = currentgamestate;
            previousgamestate1 = gamestate1;
            previousgamestate2 = gamestate2;
            previousgamestate3 = gamestate3;
            previousgamestate4 = gamestate4;
        }

        /// <summary>
        /// Draws in layers: the slide fills the area, the bar sits over its top strip, and while
        /// help is true the backHelp and help images cover both.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // A fixed 800 by 800 target area; it does not follow the viewport size.
            Rectangle screenRectangle = new Rectangle(0, 0, 800, 800);
            Color color = Color.White;
            // This sets the backbround color to cornflower blue
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0, 0);

            // Begin with default settings draws sprites in call order, so each later Draw appears
            // on top of the earlier ones.
            spriteBatch.Begin();
            spriteBatch.Draw(appTex, screenRectangle, color);
            // The bar is drawn after the slide so it covers the top 100 pixels of it.
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 800,100), color);
            if (help)
            {
                // backHelp goes down first and helpTex over it, each stretched to the same 800 by
                // 800 area.
                spriteBatch.Draw(backhelpTex, screenRectangle, color);
                spriteBatch.Draw(helpTex, screenRectangle, color);
            }
            spriteBatch.End();

            // Called after this screen's own sprites are finished.
            base.Draw(gameTime);
        }
    }
}
