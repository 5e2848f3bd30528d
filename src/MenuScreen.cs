/*
 * Abstract base for a grid-style menu screen that can open with a short frame-by-frame title
 * animation and reads input from four gamepads at once. LoadContent loads the textures and XACT
 * audio and may start the animation. Update advances the animation clock, swaps background art by
 * trial state and updates every entry. HandleInput ignores all input until the animation has run
 * past five seconds, then detects fresh button presses by comparing each pad's current state with
 * the state stored on the previous call. Draw stacks the background, the bar, the entries, the
 * sliding title, the help overlay and the current animation frame, in that order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    /// <summary>
    /// Base class for screens that contain a menu of options. The user can
    /// move up and down to select an entry, or cancel to back out of the screen.
    /// </summary>
    abstract class MenuScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Frame currently drawn over the whole screen while the animation runs; Update replaces it
        /// with an element of ricolatexs as time advances.
        /// </summary>
        Texture2D velvaniaTex;
        /// <summary>
        /// Animation frames in playback order; index n is shown once time passes n × 0.05 seconds.
        /// </summary>
        Texture2D[] ricolatexs;
        /// <summary>
        /// Text drawn centered near the top of the screen by Draw.
        /// </summary>
        string menuTitle;
        /// <summary>
        /// Created on the first LoadContent call and reused afterwards; Update also loads through
        /// it on every frame.
        /// </summary>
        private ContentManager content;
        private SpriteBatch spriteBatch;
        private AudioEngine audioEngine;
        /// <summary>
        /// Must stay referenced for as long as cues from soundBank play, since the bank's waves
        /// come from it.
        /// </summary>
        private WaveBank waveBank;

        // Sound Cue holder
        protected SoundBank soundBank;

        /// <summary>
        /// Gets the list of menu entries, so derived classes can add
        /// or change the menu contents.
        /// </summary>
        protected IList<MenuEntry> MenuEntries
        {
            // Returns the live list rather than a copy, so entries a derived class adds here are
            // the ones updated, drawn and selected by index.
            get { return menuEntries; }
        }
        /// <summary>
        /// Seconds of animation played so far; input is accepted only once this exceeds 5, or when
        /// the animation is disabled.
        /// </summary>
        protected float time = 0.0f;
        /// <summary>
        /// When false, the animation and its sound are skipped and input is accepted at once.
        /// </summary>
        bool showR = true;
        List<MenuEntry> menuEntries = new List<MenuEntry>();

        /// <summary>
        /// Index of the highlighted entry in a grid of four columns: row = index / 4, column =
        /// index % 4, so entry 6 is row 1, column 2.
        /// </summary>
        int selectedEntry = 0;
        /// <summary>
        /// Sampled when the screen is constructed, so a button already held down at that moment
        /// does not count as a new press on the first input check.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);
        /// <summary>
        /// While true, the help texture covers the menu and only Back is read.
        /// </summary>
        bool help = false;

        /// <summary>
        /// Full-screen background; Update switches it between the trial and full versions.
        /// </summary>
        Texture2D appTex;
        /// <summary>
        /// Strip drawn across the top 100 pixels; also switched by trial state.
        /// </summary>
        Texture2D barTex;
        /// <summary>
        /// Full-screen overlay shown while help is true.
        /// </summary>
        Texture2D helpTex;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public MenuScreen(string menuTitle,bool show)
        {
            this.menuTitle = menuTitle;

            // Draw turns the transition into the title's upward slide and fade, so these times set
            // how long that takes.
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            // Stored here but only acted on in LoadContent, which uses it to decide whether the
            // animation clock starts at zero.
            this.showR = show;



        }

        /// <summary>
        /// Load graphics and audio content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            // The null check lets LoadContent run again without creating a second ContentManager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");

            // Setting time past 5 skips the animation: Update and Draw only show frames while time
            // ≤ 5, and HandleInput accepts input once time > 5.
            if (!showR) time = 10;
            spriteBatch = ScreenManager.SpriteBatch;

            appTex = content.Load<Texture2D>("App");
            barTex = content.Load<Texture2D>("Bar");
            helpTex = content.Load<Texture2D>("Help");

            // The XACT engine has to exist before the wave bank and sound bank are created from
            // it, which fixes the order of these three lines.
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");

            // Frame n of the playback order is at index n; the array holds 44 textures, so index
            // 43 is the final frame that Update holds once time passes 2.15 seconds.
            ricolatexs = new Texture2D[] {
                content.Load<Texture2D>("VelvaniaTitle//1"),
                content.Load<Texture2D>("VelvaniaTitle//2"),
                content.Load<Texture2D>("VelvaniaTitle//3"),
                content.Load<Texture2D>("VelvaniaTitle//4"),
                content.Load<Texture2D>("VelvaniaTitle//5"),
                content.Load<Texture2D>("VelvaniaTitle//6"),
                content.Load<Texture2D>("VelvaniaTitle//7"),
                content.Load<Texture2D>("VelvaniaTitle//8"),
                content.Load<Texture2D>("VelvaniaTitle//9"),
                content.Load<Texture2D>("VelvaniaTitle//10"),
                content.Load<Texture2D>("VelvaniaTitle//11"),
                content.Load<Texture2D>("VelvaniaTitle//12"),
                content.Load<Texture2D>("VelvaniaTitle//13"),
                content.Load<Texture2D>("VelvaniaTitle//14"),
                content.Load<Texture2D>("VelvaniaTitle//15"),
                content.Load<Texture2D>("VelvaniaTitle//16"),
                content.Load<Texture2D>("VelvaniaTitle//17"),
                content.Load<Texture2D>("VelvaniaTitle//18"),
                content.Load<Texture2D>("VelvaniaTitle//19"),
                content.Load<Texture2D>("VelvaniaTitle//20"),
                content.Load<Texture2D>("VelvaniaTitle//21"),
                content.Load<Texture2D>("VelvaniaTitle//22"),
                content.Load<Texture2D>("VelvaniaTitle//23"),
                content.Load<Texture2D>("VelvaniaTitle//24"),
                content.Load<Texture2D>("VelvaniaTitle//25"),
                content.Load<Texture2D>("VelvaniaTitle//26"),
                content.Load<Texture2D>("VelvaniaTitle//28"),
                content.Load<Texture2D>("VelvaniaTitle//29"),
                content.Load<Texture2D>("VelvaniaTitle//30"),
                content.Load<Texture2D>("VelvaniaTitle//31"),
                content.Load<Texture2D>("VelvaniaTitle//32"),
                content.Load<Texture2D>("VelvaniaTitle//33"),
                content.Load<Texture2D>("VelvaniaTitle//34"),
                content.Load<Texture2D>("VelvaniaTitle//35"),
                content.Load<Texture2D>("VelvaniaTitle//36"),
                content.Load<Texture2D>("VelvaniaTitle//37"),
                content.Load<Texture2D>("VelvaniaTitle//38"),
                content.Load<Texture2D>("VelvaniaTitle//39"),
                content.Load<Texture2D>("VelvaniaTitle//40"),
                content.Load<Texture2D>("VelvaniaTitle//41"),
                content.Load<Texture2D>("VelvaniaTitle//42"),
                content.Load<Texture2D>("VelvaniaTitle//43"),
                content.Load<Texture2D>("VelvaniaTitle//44"),
                content.Load<Texture2D>("VelvaniaTitle//45"),
            };

            // Gives Draw a frame to show during the first 0.05 seconds, before Update picks a
            // frame from ricolatexs.
            velvaniaTex = content.Load<Texture2D>("VelvaniaTitle\\1");
            // The cue plays once, when content loads, and only if the animation is shown.
            if(showR) soundBank.PlayCue("ricolasound");

        }


        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public override void HandleInput(InputState input)
        {
           
            // All input is ignored until the animation has finished. Because the previous pad
            // states are also stored only inside this block, a button pressed during the animation
            // and still held afterwards is read as a fresh press on the first call after it.
            if (time > 5f || !showR)
            {
                // Reading all four pads each call lets any controller drive the menu, not only
                // ControllingPlayer.
                GamePadState gamestate = GamePad.GetState(PlayerIndex.One);
                GamePadState gamestate2 = GamePad.GetState(PlayerIndex.Two);
                GamePadState gamestate3 = GamePad.GetState(PlayerIndex.Three);
                GamePadState gamestate4 = GamePad.GetState(PlayerIndex.Four);

                // check for purchase input
                if (Guide.IsTrialMode)
                {

                    // Skipped while the Guide is already on screen, so a second Guide dialog is
                    // not requested on top of an open one.
                    if (!Guide.IsVisible)
                    {
                        // Only a Y press that was up on the previous call counts. The else-if
                        // chain means that when several pads press Y in the same call, only the
                        // lowest-numbered player is handled.
                        if (gamestate.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
                        {
                            // Opens the marketplace only for a signed-in gamer whose privileges
                            // allow purchases.
                            if (CanPurchaseContent(PlayerIndex.One))
                            {
                                try
                                {


                                    Guide.ShowMarketplace(PlayerIndex.One);
                                }
                                catch (Exception e)
                                {

                                    // A failed marketplace call is only written to debug output;
                                    // the menu carries on with no message to the player.
                                    System.Diagnostics.Debug.WriteLine("Purchase fail: " + e.Message);
                                }

                            }
                            else
                            {
                                // A signed-in gamer who lacks the purchase privilege gets no
                                // response; a player with no signed-in gamer is shown the sign-in
                                // pane instead.
                                if (Gamer.SignedInGamers[PlayerIndex.One] != null)
                                {

                                }
                                else
                                {
                                    // One sign-in pane, limited to online profiles.
                                    Guide.ShowSignIn(1, true);
                                }
                                
                            }
                        }
                        else if (gamestate2.IsButtonDown(Buttons.Y) && previousgamestate2.IsButtonUp(Buttons.Y))
                        {
                            if (CanPurchaseContent(PlayerIndex.Two))
                            {
                                try
                                {
                                    Guide.ShowMarketplace(PlayerIndex.Two);
                                }
                                catch (Exception e)
                                {

                                    System.Diagnostics.Debug.WriteLine("Purchase fail: " + e.Message);
                                }
                            }
                            else
                            {
                                if (Gamer.SignedInGamers[PlayerIndex.Two] != null)
                                {

                                }
                                else
                                {
                                    Guide.ShowSignIn(1, true);
                                }
                            }
                        }
                        else if (gamestate3.IsButtonDown(Buttons.Y) && previousgamestate3.IsButtonUp(Buttons.Y))
                        {
                            if (CanPurchaseContent(PlayerIndex.Three))
                            {
                                try
                                {
                                    Guide.ShowMarketplace(PlayerIndex.Three);
                                }
                                catch (Exception e)
                                {

                                    System.Diagnostics.Debug.WriteLine("Purchase fail: " + e.Message);
                                }
                            }
                            else
                            {
                                if (Gamer.SignedInGamers[PlayerIndex.Three] != null)
                                {

                                }
                                else
                                {
                                    Guide.ShowSignIn(1, true);
                                }
                            }
                        }
                        else if (gamestate4.IsButtonDown(Buttons.Y) && previousgamestate4.IsButtonUp(Buttons.Y))
                        {
                            if (CanPurchaseContent(PlayerIndex.Four))
                            {
                                try
                                {
                                    Guide.ShowMarketplace(PlayerIndex.Four);
                                }
                                catch (Exception e)
                                {

                                    System.Diagnostics.Debug.WriteLine("Purchase fail: " + e.Message);
                                }
                            }
                            else
                            {
                                if (Gamer.SignedInGamers[PlayerIndex.Four] != null)
                                {

                                }
                                else
                                {
                                    Guide.ShowSignIn(1, true);
                                }
                            }
                        }
                    }
                }

                // X from any pad turns on help and plays its cue; pads are checked in player
                // order, so only one cue plays even if several press X at once.
                if (gamestate.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X))
                {
                    help = true;
                    soundBank.PlayCue("help");
                }else if(gamestate2.IsButtonDown(Buttons.X) && previousgamestate2.IsButtonUp(Buttons.X))
                {
                    help = true;
                    soundBank.PlayCue("help");
                }
                else if(gamestate3.IsButtonDown(Buttons.X) && previousgamestate3.IsButtonUp(Buttons.X))
                {
                    help = true;
                    soundBank.PlayCue("help");
                }
                else if(gamestate4.IsButtonDown(Buttons.X) && previousgamestate4.IsButtonUp(Buttons.X))
                {
                    help = true;
                    soundBank.PlayCue("help");
                }
                // Help is checked after the X test, so X and Back pressed on the same call open
                // help and close it again at once.
                if (help)
                {
                    if (gamestate.IsButtonDown(Buttons.Back) && previousgamestate.IsButtonUp(Buttons.Back))
                    {
                        help = false;
                        soundBank.PlayCue("back");
                    }
                    else if (gamestate2.IsButtonDown(Buttons.Back) && previousgamestate2.IsButtonUp(Buttons.Back))
                    {
                        help = false;
                        soundBank.PlayCue("back");
                    }
                    else if (gamestate3.IsButtonDown(Buttons.Back) && previousgamestate3.IsButtonUp(Buttons.Back))
                    {
                        help = false;
                        soundBank.PlayCue("back");
                    }
                    else if (gamestate4.IsButtonDown(Buttons.Back) && previousgamestate4.IsButtonUp(Buttons.Back))
                    {
                        help = false;
                        soundBank.PlayCue("back");
                    }
                    
                }
                else
                {


                    // Player One's four directions are checked first, then players Two, Three and
                    // Four in turn, and only the first match moves the cursor, so a call never
                    // moves it more than one step. D-pad and left thumbstick count the same. Up
                    // subtracts 4 except in the top row: from 5 it moves to 1, from 1 it stays
                    // put.
                    if ((gamestate.IsButtonDown(Buttons.DPadUp) && previousgamestate.IsButtonUp(Buttons.DPadUp)) || (gamestate.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp)))
                    {

                        if (selectedEntry != 0 && selectedEntry != 1 && selectedEntry != 2 && selectedEntry != 3)
                        {
                            selectedEntry -= 4;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate.IsButtonDown(Buttons.DPadDown) && previousgamestate.IsButtonUp(Buttons.DPadDown)) || (gamestate.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown)))
                    {

                        // Down adds 4 except from the bottom row 8–11: from 4 it moves to 8, from
                        // 9 it stays put.
                        if (selectedEntry != 8 && selectedEntry != 9 && selectedEntry != 10 && selectedEntry != 11)
                        {
                            soundBank.PlayCue("move");
                            selectedEntry += 4;
                        }
                    }
                    else if ((gamestate.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight)) || (gamestate.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight)))
                    {
                        // Right adds 1 unless the entry is in the last column (3, 7, 11 or 15):
                        // from 2 it moves to 3, from 3 it stays put.
                        if (selectedEntry != 3 && selectedEntry != 7 && selectedEntry != 11 && selectedEntry != 15)
                        {
                            selectedEntry++;
                            soundBank.PlayCue("move");

                        }
                    }
                    else if ((gamestate.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft)) || (gamestate.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft)))
                    {
                        // Left subtracts 1 unless the entry is in the first column (0, 4, 8 or
                        // 12): from 5 it moves to 4, from 4 it stays put.
                        if (selectedEntry != 0 && selectedEntry != 4 && selectedEntry != 8 && selectedEntry != 12)
                        {
                            selectedEntry--;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate2.IsButtonDown(Buttons.DPadUp) && previousgamestate2.IsButtonUp(Buttons.DPadUp)) || (gamestate2.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate2.IsButtonUp(Buttons.LeftThumbstickUp)))
                    {
                        if (selectedEntry != 0 && selectedEntry != 1 && selectedEntry != 2 && selectedEntry != 3)
                        {
                            selectedEntry -= 4;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate2.IsButtonDown(Buttons.DPadDown) && previousgamestate2.IsButtonUp(Buttons.DPadDown)) || (gamestate2.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate2.IsButtonUp(Buttons.LeftThumbstickDown)))
                    {

                        if (selectedEntry != 8 && selectedEntry != 9 && selectedEntry != 10 && selectedEntry != 11)
                        {
                            soundBank.PlayCue("move");
                            selectedEntry += 4;
                        }
                    }
                    else if ((gamestate2.IsButtonDown(Buttons.DPadRight) && previousgamestate2.IsButtonUp(Buttons.DPadRight)) || (gamestate2.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate2.IsButtonUp(Buttons.LeftThumbstickRight)))
                    {

                        if (selectedEntry != 3 && selectedEntry != 7 && selectedEntry != 11 && selectedEntry != 15)
                        {
                            selectedEntry++;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate2.IsButtonDown(Buttons.DPadLeft) && previousgamestate2.IsButtonUp(Buttons.DPadLeft)) || (gamestate2.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate2.IsButtonUp(Buttons.LeftThumbstickLeft)))
                    {
                        if (selectedEntry != 0 && selectedEntry != 4 && selectedEntry != 8 && selectedEntry != 12)
                        {
                            selectedEntry--;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate3.IsButtonDown(Buttons.DPadUp) && previousgamestate3.IsButtonUp(Buttons.DPadUp)) || (gamestate3.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate3.IsButtonUp(Buttons.LeftThumbstickUp)))
                    {
                        if (selectedEntry != 0 && selectedEntry != 1 && selectedEntry != 2 && selectedEntry != 3)
                        {
                            selectedEntry -= 4;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate3.IsButtonDown(Buttons.DPadDown) && previousgamestate3.IsButtonUp(Buttons.DPadDown)) || (gamestate3.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate3.IsButtonUp(Buttons.LeftThumbstickDown)))
                    {

                        if (selectedEntry != 8 && selectedEntry != 9 && selectedEntry != 10 && selectedEntry != 11)
                        {
                            soundBank.PlayCue("move");
                            selectedEntry += 4;
                        }
                    }
                    else if ((gamestate3.IsButtonDown(Buttons.DPadRight) && previousgamestate3.IsButtonUp(Buttons.DPadRight)) || (gamestate3.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate3.IsButtonUp(Buttons.LeftThumbstickRight)))
                    {

                        if (selectedEntry != 3 && selectedEntry != 7 && selectedEntry != 11 && selectedEntry != 15)
                        {
                            selectedEntry++;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate3.IsButtonDown(Buttons.DPadLeft) && previousgamestate3.IsButtonUp(Buttons.DPadLeft)) || (gamestate3.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate3.IsButtonUp(Buttons.LeftThumbstickLeft)))
                    {
                        if (selectedEntry != 0 && selectedEntry != 4 && selectedEntry != 8 && selectedEntry != 12)
                        {
                            selectedEntry--;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate4.IsButtonDown(Buttons.DPadUp) && previousgamestate4.IsButtonUp(Buttons.DPadUp)) || (gamestate4.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate4.IsButtonUp(Buttons.LeftThumbstickUp)))
                    {
                        if (selectedEntry != 0 && selectedEntry != 1 && selectedEntry != 2 && selectedEntry != 3)
                        {
                            selectedEntry -= 4;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate4.IsButtonDown(Buttons.DPadDown) && previousgamestate4.IsButtonUp(Buttons.DPadDown)) || (gamestate4.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate4.IsButtonUp(Buttons.LeftThumbstickDown)))
                    {

                        if (selectedEntry != 8 && selectedEntry != 9 && selectedEntry != 10 && selectedEntry != 11)
                        {
                            soundBank.PlayCue("move");
                            selectedEntry += 4;
                        }
                    }
                    else if ((gamestate4.IsButtonDown(Buttons.DPadRight) && previousgamestate4.IsButtonUp(Buttons.DPadRight)) || (gamestate4.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate4.IsButtonUp(Buttons.LeftThumbstickRight)))
                    {

                        if (selectedEntry != 3 && selectedEntry != 7 && selectedEntry != 11 && selectedEntry != 15)
                        {
                            selectedEntry++;
                            soundBank.PlayCue("move");
                        }
                    }
                    else if ((gamestate4.IsButtonDown(Buttons.DPadLeft) && previousgamestate4.IsButtonUp(Buttons.DPadLeft)) || (gamestate4.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate4.IsButtonUp(Buttons.LeftThumbstickLeft)))
                    {
                        if (selectedEntry != 0 && selectedEntry != 4 && selectedEntry != 8 && selectedEntry != 12)
                        {
                            selectedEntry--;
                            soundBank.PlayCue("move");
                        }
                    }


                    // Set by the InputState helpers to the player who actually pressed the button.
                    PlayerIndex playerIndex;

                    // Accept or cancel the menu? We pass in our ControllingPlayer, which may
                    // either be null (to accept input from any player) or a specific index.
                    // If we pass a null controlling player, the InputState helper returns to
                    // us which player actually provided the input. We pass that through to
                    // OnSelectEntry and OnCancel, so they can tell which player triggered them.
                    if (Guide.IsTrialMode)
                    {
                        // In trial mode only entries 0, 2 and 4 can be chosen; choosing any other
                        // entry plays the "wrong" cue and nothing else happens.
                        if (selectedEntry == 0 || selectedEntry == 2 || selectedEntry == 4) // only selection
                        {
                            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
                            {
                                OnSelectEntry(selectedEntry, playerIndex);
                            }

                        }
                        else
                        {
                            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
                            {
                                soundBank.PlayCue("wrong");
                            }
                        }
                    }
                    else
                    {
                        if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
                        {
                            OnSelectEntry(selectedEntry, playerIndex);
                        }
                    }
                    // Cancel is checked on the same call even if select just fired, and in trial
                    // and full mode alike.
                    if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
                    {
                        OnCancel(playerIndex);
                    }


                }
                // Stored only inside the animation gate and on every call there, including while
                // help is shown, so the next call's press checks compare against this call.
                previousgamestate = gamestate;
                previousgamestate2 = gamestate2;
                previousgamestate3 = gamestate3;
                previousgamestate4 = gamestate4;
            }
        }


        /// <summary>
        /// Handler for when the user has chosen a menu entry.
        /// </summary>
        protected virtual void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
            
            // Raises the entry's own select handling for the chosen index, then plays the select
            // cue; the index has to be within the list.
            menuEntries[entryIndex].OnSelectEntry(playerIndex);
            soundBank.PlayCue("select");
        }


        /// <summary>
        /// Handler for when the user has cancelled the menu.
        /// </summary>
        protected virtual void OnCancel(PlayerIndex playerIndex)
        {
            // Removes the screen and then asks the game to exit, so cancelling this menu quits the
            // game; the back cue is requested after the exit call.
            ExitScreen();
            ScreenManager.Game.Exit();
            soundBank.PlayCue("back");
        }


        /// <summary>
        /// Helper overload makes it easy to use OnCancel as a MenuEntry event handler.
        /// </summary>
        protected void OnCancel(object sender, PlayerIndexEventArgs e)
        {
            // Has the signature of a MenuEntry event handler, so it can be attached to an entry
            // directly and passes on which player triggered it.
            OnCancel(e.PlayerIndex);
        }
        private bool CanPurchaseContent(PlayerIndex player)
        {
            // Returns false when no gamer is signed in on that controller; otherwise the result is
            // the gamer's purchase privilege.
            SignedInGamer gamer = Gamer.SignedInGamers[player];
            return gamer != null && gamer.Privileges.AllowPurchaseContent;
        }
        /// <summary>
        /// Allows the screen the chance to position the menu entries. By default
        /// the menu entries are placed on a fixed grid of three rows.
        /// </summary>
        protected virtual void UpdateMenuEntryLocations()
        {
            // Fixed pixel positions on the 1000×800 layout Draw uses: three rows of four at y =
            // 215, 390 and 565. The list must hold at least 12 entries or indexing fails; entries
            // past index 11 keep whatever position they already have.
            menuEntries[0].Position = new Vector2(203, 215);
            menuEntries[1].Position = new Vector2(388, 215);
            menuEntries[2].Position = new Vector2(512, 215);
            menuEntries[3].Position = new Vector2(677, 215);

            menuEntries[4].Position = new Vector2(211, 390);
            menuEntries[5].Position = new Vector2(355, 390);
            menuEntries[6].Position = new Vector2(539, 390);
            menuEntries[7].Position = new Vector2(685, 390);

            menuEntries[8].Position = new Vector2(230, 565);
            menuEntries[9].Position = new Vector2(380, 565);
            menuEntries[10].Position = new Vector2(538, 565);
            menuEntries[11].Position = new Vector2(640, 565);
        }


        /// <summary>
        /// Updates the menu.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first so IsActive and the transition values are current before
            // the entries below read them.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            
            // The trial state is checked on every frame, so the background art follows it, for
            // example switching to the full-game art once the game is bought. ContentManager
            // returns the already-loaded texture for a name it has loaded before, so these calls
            // do not read from disk each frame.
            if (Guide.IsTrialMode)
            {
                appTex = content.Load<Texture2D>("TrialApp");
                barTex = content.Load<Texture2D>("TrialBar");
            }
            else
            {
                appTex = content.Load<Texture2D>("App");
                barTex = content.Load<Texture2D>("Bar");
            }
            
            // Update each nested MenuEntry object.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                // An entry is drawn as highlighted only while this screen is active, so a covered
                // menu shows no selection.
                bool isSelected = IsActive && (i == selectedEntry);

                menuEntries[i].Update(this, isSelected, gameTime);
            }


            // The clock advances only while the animation is playing; once it passes 5 it stops,
            // and both this block and the overlay in Draw stop running.
            if (time <= 5f && showR)
            {
                // Uses elapsed game time, so playback speed does not depend on the frame rate.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // Thresholds are checked from the highest down, and frames change every 0.05
                // seconds: at time = 0.12 the first true test is time > 0.1, giving ricolatexs[2].
                // Past 2.15 seconds the last frame stays until time reaches 5; at 0.05 seconds or
                // less no branch matches and the frame set in LoadContent remains.
                if (time > 2.15f)
                    velvaniaTex = ricolatexs[43];
                else if (time > 2.1f)
                    velvaniaTex = ricolatexs[42];
                else if (time > 2.05f)
                    velvaniaTex = ricolatexs[41];
                else if (time > 2.0f)
                    velvaniaTex = ricolatexs[40];
                else if (time > 1.95f)
                    velvaniaTex = ricolatexs[39];
                else if (time > 1.9f)
                    velvaniaTex = ricolatexs[38];
                else if (time > 1.85f)
                    velvaniaTex = ricolatexs[37];
                else if (time > 1.8f)
                    velvaniaTex = ricolatexs[36];
                else if (time > 1.75f)
                    velvaniaTex = ricolatexs[35];
                else if (time > 1.7f)
                    velvaniaTex = ricolatexs[34];
                else if (time > 1.65f)
                    velvaniaTex = ricolatexs[33];
                else if (time > 1.6f)
                    velvaniaTex = ricolatexs[32];
                else if (time > 1.55f)
                    velvaniaTex = ricolatexs[31];
                else if (time > 1.5f)
                    velvaniaTex = ricolatexs[30];
                else if (time > 1.45f)
                    velvaniaTex = ricolatexs[29];
                else if (time > 1.4f)
                    velvaniaTex = ricolatexs[28];
                else if (time > 1.35f)
                    velvaniaTex = ricolatexs[27];
                else if (time > 1.3f)
                    velvaniaTex = ricolatexs[26];
                else if (time > 1.25f)
                    velvaniaTex = ricolatexs[25];
                else if (time > 1.2f)
                    velvaniaTex = ricolatexs[24];
                else if (time > 1.15f)
                    velvaniaTex = ricolatexs[23];
                else if (time > 1.1f)
                    velvaniaTex = ricolatexs[22];
                else if (time > 1.05f)
                    velvaniaTex = ricolatexs[21];
                else if (time > 1.0f)
                    velvaniaTex = ricolatexs[20];
                else if (time > 0.95f)
                    velvaniaTex = ricolatexs[19];
                else if (time > 0.9f)
                    velvaniaTex = ricolatexs[18];
                else if (time > 0.85f)
                    velvaniaTex = ricolatexs[17];
                else if (time > 0.8f)
                    velvaniaTex = ricolatexs[16];
                else if (time > 0.75f)
                    velvaniaTex = ricolatexs[15];
                else if (time > 0.7f)
                    velvaniaTex = ricolatexs[14];
                else if (time > 0.65f)
                    velvaniaTex = ricolatexs[13];
                else if (time > 0.6f)
                    velvaniaTex = ricolatexs[12];
                else if (time > 0.55f)
                    velvaniaTex = ricolatexs[11];
                else if (time > 0.5f)
                    velvaniaTex = ricolatexs[10];
                else if (time > 0.45f)
                    velvaniaTex = ricolatexs[9];
                else if (time > 0.4f)
                    velvaniaTex = ricolatexs[8];
                else if (time > 0.35f)
                    velvaniaTex = ricolatexs[7];
                else if (time > 0.3f)
                    velvaniaTex = ricolatexs[6];
                else if (time > 0.25f)
                    velvaniaTex = ricolatexs[5];
                else if (time > 0.2f)
                    velvaniaTex = ricolatexs[4];
                else if (time > 0.15f)
                    velvaniaTex = ricolatexs[3];
                else if (time > 0.1f)
                    velvaniaTex = ricolatexs[2];
                else if (time > 0.05f)
                    velvaniaTex = ricolatexs[1];
                
            
            }
        }


        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Positions are set again on every draw, so a derived class that overrides the layout
            // takes effect on the next frame.
            UpdateMenuEntryLocations();
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            spriteBatch.Begin();
            // Drawn over a fixed 1000×800 area whatever the viewport size; the bar then covers its
            // top 100 pixels.
            spriteBatch.Draw(appTex, new Rectangle(0, 0, 1000, 800), Color.White);
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 1000, 100), Color.White);

            // Draw each menu entry in turn.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                MenuEntry menuEntry = menuEntries[i];

                bool isSelected = IsActive && (i == selectedEntry);

                menuEntry.Draw(this, isSelected, gameTime);
            }


            // Squaring the transition position makes the slide ease in: at 0.5 the offset is 0.25,
            // so the title sits 25 pixels above its resting height of 80.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // Draw the menu title centered on the screen
            Vector2 titlePosition = new Vector2(graphics.Viewport.Width / 2, 80);
            // Half the measured text size as the origin centers the title on its position, which
            // is half the viewport width across.
            Vector2 titleOrigin = font.MeasureString(menuTitle) / 2;
            // Silver scaled by TransitionAlpha, so the title fades in and out together with the
            // screen.
            Color titleColor = new Color(192, 192, 192) * TransitionAlpha;
            float titleScale = 1.25f;

            titlePosition.Y -= transitionOffset * 100;
            spriteBatch.DrawString(font, menuTitle, titlePosition, titleColor, 0,
                                   titleOrigin, titleScale, SpriteEffects.None, 0);
            // Drawn after the entries and title, so help covers the whole menu.
            if (help)
            {
                spriteBatch.Draw(helpTex, new Rectangle(0, 0, 1000, 800), Color.White);
            }
            // The animation frame is drawn last, on top of everything else, so the menu stays
            // hidden until the animation ends.
            if (time <= 5f && showR)
                spriteBatch.Draw(velvaniaTex, new Rectangle(0, 0, 1000, 800), Color.White);
            spriteBatch.End();

            
        }
    }
}
