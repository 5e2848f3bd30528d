/*
 * Reads the second gamepad once per call and acts on it according to which screen state the shared
 * fields describe: a running game that controller two started, the trial notice, or the title
 * menu. Button edges are found by comparing the current state with previousgamepadstatetwo, which
 * is saved at the very end so the next call compares against this frame. During play it toggles
 * blockmode, queues a turn in direction, and on game over either returns to the title or restarts
 * at once. On the title it moves a single selection through Easy, Normal, Hard and menuExit, and
 * pressing A either starts a game with a speed for that level or loads the hub menu. Restarting,
 * returning to the title and leaving the trial screen all put the head, score, food, directions
 * and all hundred body segments back to their starting values.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    public partial class Snake : GameScreen
    {
        /// <summary>
        /// Handles one frame of input from the gamepad at PlayerIndex.Two; only one top-level
        /// branch runs per call, chosen by TitleScreen, trialscreen and gameplayController.
        /// </summary>
        public void ControllerTwo()
        {
            // The state is read once here and every test below uses this same snapshot, so all
            // decisions in one call see a consistent set of buttons.
            GamePadState thegamepadstate = GamePad.GetState(PlayerIndex.Two);

            // The play branch applies only while the title and trial screens are off and
            // controller two started the game, since pressing A on the title sets
            // gameplayController to 2; otherwise control falls to the trial or menu branches
            // below.
            if ((!TitleScreen) && (trialscreen == false) && (gameplayController == 2))
            {
                // Only the frame where Y goes from up to down toggles blockmode, so holding Y
                // flips it once rather than every frame.
                if (thegamepadstate.IsButtonDown(Buttons.Y)
                    && (previousgamepadstatetwo.IsButtonUp(Buttons.Y)))
                {
                    // Inverts blockmode: true becomes false and false becomes true.
                    if (blockmode == false)
                    { blockmode = true; }
                    else if (blockmode == true)
                    { blockmode = false; }
                }
                // The thumbstick counts only on the frame it is first pushed, but a held D-pad
                // button matches on every frame; the else-if chain means at most one direction is
                // taken per call, with up tested first, then down, left and right.
                if (thegamepadstate.IsButtonDown(Buttons.LeftThumbstickUp)
                    && (previousgamepadstatetwo.IsButtonUp(Buttons.LeftThumbstickUp))
                    || (thegamepadstate.IsButtonDown(Buttons.DPadUp)))
                {
                    // A turn straight back onto the snake is refused by checking the last recorded
                    // move rather than the pending direction, so pressing up while lastmove is
                    // "down" leaves direction unchanged.
                    if (lastmove != "down")
                    { direction = "up"; }
                }
                else
                    if (thegamepadstate.IsButtonDown(Buttons.LeftThumbstickDown)
                        && (previousgamepadstatetwo.IsButtonUp(Buttons.LeftThumbstickDown))
                        || (thegamepadstate.IsButtonDown(Buttons.DPadDown)))
                {
                    // Same reversal guard as above: down is ignored while the last move was "up".
                    if (lastmove != "up")
                    { direction = "down"; }
                }
                else
                        if (thegamepadstate.IsButtonDown(Buttons.LeftThumbstickLeft)
                            && (previousgamepadstatetwo.IsButtonUp(Buttons.LeftThumbstickLeft))
                            || (thegamepadstate.IsButtonDown(Buttons.DPadLeft)))
                {
                    // Left is ignored while the last move was "right".
                    if (lastmove != "right")
                    { direction = "left"; }
                }
                else
                            if (thegamepadstate.IsButtonDown(Buttons.LeftThumbstickRight)
                                && (previousgamepadstatetwo.IsButtonUp(Buttons.LeftThumbstickDown))
                                || (thegamepadstate.IsButtonDown(Buttons.DPadRight)))
                {
                    // Right is ignored while the last move was "left".
                    if (lastmove != "left")
                    { direction = "right"; }

                }

                // The direction handling above runs before this check, so turns are still recorded
                // on a game-over frame; the reset paths below then overwrite them with "up".
                if (GameOver)
                {
                    // Back on the game-over state returns to the title screen with the title
                    // music, while Start in the branch below restarts play directly.
                    if (thegamepadstate.IsButtonDown(Buttons.Back))
                    {
                        // Plays the "select" cue from soundBank as feedback for the choice.
                        soundBank.PlayCue("select");

                        // Setting TitleScreen makes the next call skip the play branch and take
                        // the menu branch.
                        TitleScreen = true;
                        // The head goes back to its starting square, a 25 by 25 rectangle whose
                        // top-left corner is at (375, 375).
                        Head = new Rectangle(375, 375, 25, 25);
                        Score = 0;
                        GameOver = false;
                        // A fresh Random is created for this reset and used for both food
                        // coordinates.
                        Random random = new Random();
                        // Next has an exclusive upper bound, so the X index is 0 to 19 and the Y
                        // index below is 0 to 15; RandomPosition therefore needs at least 20
                        // entries for these lookups to stay in range.
                        int r = random.Next(0, 20);
                        food.X = RandomPosition[r];
                        // The Y coordinate draws from the same RandomPosition table but only from
                        // its first 16 entries.
                        r = random.Next(0, 16);
                        food.Y = RandomPosition[r];
                        // Both direction and lastmove are set to "up" so the reversal guard starts
                        // from a matching state and down is refused until another move is
                        // recorded.
                        direction = "up";

                        // The title song replaces the game song, played at a quarter of full
                        // volume and on repeat.
                        bgMusic = Content.Load<Song>("Snake//Title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = .25f;
                        MediaPlayer.IsRepeating = true;

                        // Kept equal to direction so the first input after the reset is judged
                        // against "up".
                        lastmove = "up";

                        // All hundred body segments, from bodypartOne to bodypartHundred, are
                        // reset to an empty default Rectangle so nothing from the finished game is
                        // left behind.
                        bodypartOne = new Rectangle();
                        bodypartTwo = new Rectangle();
                        bodypartThree = new Rectangle();
                        bodypartFour = new Rectangle();
                        bodypartFive = new Rectangle();
                        bodypartSix = new Rectangle();
                        bodypartSeven = new Rectangle();
                        bodypartEight = new Rectangle();
                        bodypartNine = new Rectangle();
                        bodypartTen = new Rectangle();
                        bodypartEleven = new Rectangle();
                        bodypartTwelve = new Rectangle();
                        bodypartThirteen = new Rectangle();
                        bodypartFourteen = new Rectangle();
                        bodypartFifteen = new Rectangle();
                        bodypartSixteen = new Rectangle();
                        bodypartSeventeen = new Rectangle();
                        bodypartEighteen = new Rectangle();
                        bodypartNineteen = new Rectangle();
                        bodypartTwenty = new Rectangle();
                        bodypartTwentyOne = new Rectangle();
                        bodypartTwentyTwo = new Rectangle();
                        bodypartTwentyThree = new Rectangle();
                        bodypartTwentyFour = new Rectangle();
                        bodypartTwentyFive = new Rectangle();
                        bodypartTwentySix = new Rectangle();
                        bodypartTwentySeven = new Rectangle();
                        bodypartTwentyEight = new Rectangle();
                        bodypartTwentyNine = new Rectangle();
                        bodypartThirty = new Rectangle();
                        bodypartThirtyOne = new Rectangle();
                        bodypartThirtyTwo = new Rectangle();
                        bodypartThirtyThree = new Rectangle();
                        bodypartThirtyFour = new Rectangle();
                        bodypartThirtyFive = new Rectangle();
                        bodypartThirtySix = new Rectangle();
                        bodypartThirtySeven = new Rectangle();
                        bodypartThirtyEight = new Rectangle();
                        bodypartThirtyNine = new Rectangle();
                        bodypartFourty = new Rectangle();
                        bodypartFourtyOne = new Rectangle();
                        bodypartFourtyTwo = new Rectangle();
                        bodypartFourtyThree = new Rectangle();
                        bodypartFourtyFour = new Rectangle();
                        bodypartFourtyFive = new Rectangle();
                        bodypartFourtySix = new Rectangle();
                        bodypartFourtySeven = new Rectangle();
                        bodypartFourtyEight = new Rectangle();
                        bodypartFourtyNine = new Rectangle();
                        bodypartFifty = new Rectangle();
                        bodypartFiftyOne = new Rectangle();
                        bodypartFiftyTwo = new Rectangle();
                        bodypartFiftyThree = new Rectangle();
                        bodypartFiftyFour = new Rectangle();
                        bodypartFiftyFive = new Rectangle();
                        bodypartFiftySix = new Rectangle();
                        bodypartFiftySeven = new Rectangle();
                        bodypartFiftyEight = new Rectangle();
                        bodypartFiftyNine = new Rectangle();
                        bodypartSixty = new Rectangle();
                        bodypartSixtyOne = new Rectangle();
                        bodypartSixtyTwo = new Rectangle();
                        bodypartSixtyThree = new Rectangle();
                        bodypartSixtyFour = new Rectangle();
                        bodypartSixtyFive = new Rectangle();
                        bodypartSixtySix = new Rectangle();
                        bodypartSixtySeven = new Rectangle();
                        bodypartSixtyEight = new Rectangle();
                        bodypartSixtyNine = new Rectangle();
                        bodypartSeventy = new Rectangle();
                        bodypartSeventyOne = new Rectangle();
                        bodypartSeventyTwo = new Rectangle();
                        bodypartSeventyThree = new Rectangle();
                        bodypartSeventyFour = new Rectangle();
                        bodypartSeventyFive = new Rectangle();
                        bodypartSeventySix = new Rectangle();
                        bodypartSeventySeven = new Rectangle();
                        bodypartSeventyEight = new Rectangle();
                        bodypartSeventyNine = new Rectangle();
                        bodypartEighty = new Rectangle();
                        bodypartEightyOne = new Rectangle();
                        bodypartEightyTwo = new Rectangle();
                        bodypartEightyThree = new Rectangle();
                        bodypartEightyFour = new Rectangle();
                        bodypartEightyFive = new Rectangle();
                        bodypartEightySix = new Rectangle();
                        bodypartEightySeven = new Rectangle();
                        bodypartEightyEight = new Rectangle();
                        bodypartEightyNine = new Rectangle();
                        bodypartNinety = new Rectangle();
                        bodypartNinetyOne = new Rectangle();
                        bodypartNinetyTwo = new Rectangle();
                        bodypartNinetyThree = new Rectangle();
                        bodypartNinetyFour = new Rectangle();
                        bodypartNinetyFive = new Rectangle();
                        bodypartNinetySix = new Rectangle();
                        bodypartNinetySeven = new Rectangle();
                        bodypartNinetyEight = new Rectangle();
                        bodypartNinetyNine = new Rectangle();
                        bodypartHundred = new Rectangle();


                    }
                    else
                        if (thegamepadstate.IsButtonDown(Buttons.Start))
                    {
                        // Start on the game-over state restarts play at once: TitleScreen stays
                        // false and the game music is not reloaded, unlike the Back path above.
                        soundBank.PlayCue("select");

                        // Head, score, food and directions are reset exactly as in the Back path,
                        // using the same 0 to 19 and 0 to 15 index ranges for the food.
                        Head = new Rectangle(375, 375, 25, 25);
                        Score = 0;
                        GameOver = false;
                        Random random = new Random();
                        int r = random.Next(0, 20);
                        food.X = RandomPosition[r];
                        r = random.Next(0, 16);
                        food.Y = RandomPosition[r];
                        direction = "up";
                        // Matching lastmove to direction lets the reversal guard start cleanly for
                        // the new game.
                        lastmove = "up";

                        // The same hundred body segments are cleared to empty rectangles so the
                        // restarted snake starts from just its head.
                        bodypartOne = new Rectangle();
                        bodypartTwo = new Rectangle();
                        bodypartThree = new Rectangle();
                        bodypartFour = new Rectangle();
                        bodypartFive = new Rectangle();
                        bodypartSix = new Rectangle();
                        bodypartSeven = new Rectangle();
                        bodypartEight = new Rectangle();
                        bodypartNine = new Rectangle();
                        bodypartTen = new Rectangle();
                        bodypartEleven = new Rectangle();
                        bodypartTwelve = new Rectangle();
                        bodypartThirteen = new Rectangle();
                        bodypartFourteen = new Rectangle();
                        bodypartFifteen = new Rectangle();
                        bodypartSixteen = new Rectangle();
                        bodypartSeventeen = new Rectangle();
                        bodypartEighteen = new Rectangle();
                        bodypartNineteen = new Rectangle();
                        bodypartTwenty = new Rectangle();
                        bodypartTwentyOne = new Rectangle();
                        bodypartTwentyTwo = new Rectangle();
                        bodypartTwentyThree = new Rectangle();
                        bodypartTwentyFour = new Rectangle();
                        bodypartTwentyFive = new Rectangle();
                        bodypartTwentySix = new Rectangle();
                        bodypartTwentySeven = new Rectangle();
                        bodypartTwentyEight = new Rectangle();
                        bodypartTwentyNine = new Rectangle();
                        bodypartThirty = new Rectangle();
                        bodypartThirtyOne = new Rectangle();
                        bodypartThirtyTwo = new Rectangle();
                        bodypartThirtyThree = new Rectangle();
                        bodypartThirtyFour = new Rectangle();
                        bodypartThirtyFive = new Rectangle();
                        bodypartThirtySix = new Rectangle();
                        bodypartThirtySeven = new Rectangle();
                        bodypartThirtyEight = new Rectangle();
                        bodypartThirtyNine = new Rectangle();
                        bodypartFourty = new Rectangle();
                        bodypartFourtyOne = new Rectangle();
                        bodypartFourtyTwo = new Rectangle();
                        bodypartFourtyThree = new Rectangle();
                        bodypartFourtyFour = new Rectangle();
                        bodypartFourtyFive = new Rectangle();
                        bodypartFourtySix = new Rectangle();
                        bodypartFourtySeven = new Rectangle();
                        bodypartFourtyEight = new Rectangle();
                        bodypartFourtyNine = new Rectangle();
                        bodypartFifty = new Rectangle();
                        bodypartFiftyOne = new Rectangle();
                        bodypartFiftyTwo = new Rectangle();
                        bodypartFiftyThree = new Rectangle();
                        bodypartFiftyFour = new Rectangle();
                        bodypartFiftyFive = new Rectangle();
                        bodypartFiftySix = new Rectangle();
                        bodypartFiftySeven = new Rectangle();
                        bodypartFiftyEight = new Rectangle();
                        bodypartFiftyNine = new Rectangle();
                        bodypartSixty = new Rectangle();
                        bodypartSixtyOne = new Rectangle();
                        bodypartSixtyTwo = new Rectangle();
                        bodypartSixtyThree = new Rectangle();
                        bodypartSixtyFour = new Rectangle();
                        bodypartSixtyFive = new Rectangle();
                        bodypartSixtySix = new Rectangle();
                        bodypartSixtySeven = new Rectangle();
                        bodypartSixtyEight = new Rectangle();
                        bodypartSixtyNine = new Rectangle();
                        bodypartSeventy = new Rectangle();
                        bodypartSeventyOne = new Rectangle();
                        bodypartSeventyTwo = new Rectangle();
                        bodypartSeventyThree = new Rectangle();
                        bodypartSeventyFour = new Rectangle();
                        bodypartSeventyFive = new Rectangle();
                        bodypartSeventySix = new Rectangle();
                        bodypartSeventySeven = new Rectangle();
                        bodypartSeventyEight = new Rectangle();
                        bodypartSeventyNine = new Rectangle();
                        bodypartEighty = new Rectangle();
                        bodypartEightyOne = new Rectangle();
                        bodypartEightyTwo = new Rectangle();
                        bodypartEightyThree = new Rectangle();
                        bodypartEightyFour = new Rectangle();
                        bodypartEightyFive = new Rectangle();
                        bodypartEightySix = new Rectangle();
                        bodypartEightySeven = new Rectangle();
                        bodypartEightyEight = new Rectangle();
                        bodypartEightyNine = new Rectangle();
                        bodypartNinety = new Rectangle();
                        bodypartNinetyOne = new Rectangle();
                        bodypartNinetyTwo = new Rectangle();
                        bodypartNinetyThree = new Rectangle();
                        bodypartNinetyFour = new Rectangle();
                        bodypartNinetyFive = new Rectangle();
                        bodypartNinetySix = new Rectangle();
                        bodypartNinetySeven = new Rectangle();
                        bodypartNinetyEight = new Rectangle();
                        bodypartNinetyNine = new Rectangle();
                        bodypartHundred = new Rectangle();


                    }
                }
            }
           
            else if (trialscreen == true)
            {
                // On the trial screen only Start is handled; every other button is ignored until
                // it is pressed.
                if (thegamepadstate.IsButtonDown(Buttons.Start))
                {
                    // Plays the "select" cue; the call appears twice in a row here.
                    soundBank.PlayCue("select");
                    soundBank.PlayCue("select");

                    // Leaves the trial screen for the title, resetting the game state in the same
                    // way as the Back path during play.
                    TitleScreen = true;
                    Head = new Rectangle(375, 375, 25, 25);
                    Score = 0;
                    GameOver = false;
                    Random random = new Random();
                    // As in the other resets, X uses an index from 0 to 19 and Y an index from 0
                    // to 15.
                    int r = random.Next(0, 20);
                    food.X = RandomPosition[r];
                    r = random.Next(0, 16);
                    food.Y = RandomPosition[r];
                    direction = "up";

                    // Starts the title song at a quarter of full volume on repeat.
                    bgMusic = Content.Load<Song>("Snake//Title");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;

                    // Clearing trialscreen here means the next call reaches the title menu branch
                    // instead of this one.
                    trialscreen = false;
                    lastmove = "up";

                    // All hundred body segments are cleared to empty rectangles before the title
                    // is shown.
                    bodypartOne = new Rectangle();
                    bodypartTwo = new Rectangle();
                    bodypartThree = new Rectangle();
                    bodypartFour = new Rectangle();
                    bodypartFive = new Rectangle();
                    bodypartSix = new Rectangle();
                    bodypartSeven = new Rectangle();
                    bodypartEight = new Rectangle();
                    bodypartNine = new Rectangle();
                    bodypartTen = new Rectangle();
                    bodypartEleven = new Rectangle();
                    bodypartTwelve = new Rectangle();
                    bodypartThirteen = new Rectangle();
                    bodypartFourteen = new Rectangle();
                    bodypartFifteen = new Rectangle();
                    bodypartSixteen = new Rectangle();
                    bodypartSeventeen = new Rectangle();
                    bodypartEighteen = new Rectangle();
                    bodypartNineteen = new Rectangle();
                    bodypartTwenty = new Rectangle();
                    bodypartTwentyOne = new Rectangle();
                    bodypartTwentyTwo = new Rectangle();
                    bodypartTwentyThree = new Rectangle();
                    bodypartTwentyFour = new Rectangle();
                    bodypartTwentyFive = new Rectangle();
                    bodypartTwentySix = new Rectangle();
                    bodypartTwentySeven = new Rectangle();
                    bodypartTwentyEight = new Rectangle();
                    bodypartTwentyNine = new Rectangle();
                    bodypartThirty = new Rectangle();
                    bodypartThirtyOne = new Rectangle();
                    bodypartThirtyTwo = new Rectangle();
                    bodypartThirtyThree = new Rectangle();
                    bodypartThirtyFour = new Rectangle();
                    bodypartThirtyFive = new Rectangle();
                    bodypartThirtySix = new Rectangle();
                    bodypartThirtySeven = new Rectangle();
                    bodypartThirtyEight = new Rectangle();
                    bodypartThirtyNine = new Rectangle();
                    bodypartFourty = new Rectangle();
                    bodypartFourtyOne = new Rectangle();
                    bodypartFourtyTwo = new Rectangle();
                    bodypartFourtyThree = new Rectangle();
                    bodypartFourtyFour = new Rectangle();
                    bodypartFourtyFive = new Rectangle();
                    bodypartFourtySix = new Rectangle();
                    bodypartFourtySeven = new Rectangle();
                    bodypartFourtyEight = new Rectangle();
                    bodypartFourtyNine = new Rectangle();
                    bodypartFifty = new Rectangle();
                    bodypartFiftyOne = new Rectangle();
                    bodypartFiftyTwo = new Rectangle();
                    bodypartFiftyThree = new Rectangle();
                    bodypartFiftyFour = new Rectangle();
                    bodypartFiftyFive = new Rectangle();
                    bodypartFiftySix = new Rectangle();
                    bodypartFiftySeven = new Rectangle();
                    bodypartFiftyEight = new Rectangle();
                    bodypartFiftyNine = new Rectangle();
                    bodypartSixty = new Rectangle();
                    bodypartSixtyOne = new Rectangle();
                    bodypartSixtyTwo = new Rectangle();
                    bodypartSixtyThree = new Rectangle();
                    bodypartSixtyFour = new Rectangle();
                    bodypartSixtyFive = new Rectangle();
                    bodypartSixtySix = new Rectangle();
                    bodypartSixtySeven = new Rectangle();
                    bodypartSixtyEight = new Rectangle();
                    bodypartSixtyNine = new Rectangle();
                    bodypartSeventy = new Rectangle();
                    bodypartSeventyOne = new Rectangle();
                    bodypartSeventyTwo = new Rectangle();
                    bodypartSeventyThree = new Rectangle();
                    bodypartSeventyFour = new Rectangle();
                    bodypartSeventyFive = new Rectangle();
                    bodypartSeventySix = new Rectangle();
                    bodypartSeventySeven = new Rectangle();
                    bodypartSeventyEight = new Rectangle();
                    bodypartSeventyNine = new Rectangle();
                    bodypartEighty = new Rectangle();
                    bodypartEightyOne = new Rectangle();
                    bodypartEightyTwo = new Rectangle();
                    bodypartEightyThree = new Rectangle();
                    bodypartEightyFour = new Rectangle();
                    bodypartEightyFive = new Rectangle();
                    bodypartEightySix = new Rectangle();
                    bodypartEightySeven = new Rectangle();
                    bodypartEightyEight = new Rectangle();
                    bodypartEightyNine = new Rectangle();
                    bodypartNinety = new Rectangle();
                    bodypartNinetyOne = new Rectangle();
                    bodypartNinetyTwo = new Rectangle();
                    bodypartNinetyThree = new Rectangle();
                    bodypartNinetyFour = new Rectangle();
                    bodypartNinetyFive = new Rectangle();
                    bodypartNinetySix = new Rectangle();
                    bodypartNinetySeven = new Rectangle();
                    bodypartNinetyEight = new Rectangle();
                    bodypartNinetyNine = new Rectangle();
                    bodypartHundred = new Rectangle();
                }
            }
            else if (thegamepadstate.IsButtonDown(Buttons.DPadUp) &&
                (previousgamepadstatetwo.IsButtonUp(Buttons.DPadUp)) || thegamepadstate.IsButtonDown(Buttons.LeftThumbstickUp) &&
                (previousgamepadstatetwo.IsButtonUp(Buttons.LeftThumbstickUp)))
            {
                // Moving up steps the selection backwards through Easy, Normal, Hard and the exit
                // entry, wrapping from Easy to exit; a new press is needed each step because both
                // D-pad and thumbstick are edge-checked here.
                soundBank.PlayCue("move");
                // Exactly one of Easy, Normal, Hard and menuExit is expected to be true; each step
                // clears one flag and sets another so that holds after the move.
                if (Easy)
                { Easy = false; menuExit = true; }
                else
                    if (Normal)
                    {
                        // In trial mode Easy and Hard are skipped, so the selection only
                        // alternates between Normal and the exit entry; for example up from Normal
                        // goes to exit instead of Easy.
                        if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                        {
                            Normal = false; menuExit = true;
                        }
                        else
                        {
                            Normal = false;
                            Easy = true;
                        }
                    }
                else
                        if (Hard)
                    {
                        // Hard is not reachable in trial mode, so this step needs no trial check.
                        Hard = false;
                        Normal = true;
                    }
                else
                            if (menuExit)
                    {
                        // Up from the exit entry wraps to Hard, or to Normal in trial mode.
                        if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                        {
                            menuExit = false;
                            Normal = true;
                        }
                        else
                        {
                            menuExit = false;
                            Hard = true;
                        }
                    }
            }
            else
                if (thegamepadstate.IsButtonDown(Buttons.DPadDown) &&
                    (previousgamepadstatetwo.IsButtonUp(Buttons.DPadDown)) || thegamepadstate.IsButtonDown(Buttons.LeftThumbstickDown) &&
                    (previousgamepadstatetwo.IsButtonUp(Buttons.LeftThumbstickDown)))
            {
                // Moving down steps forwards through the same order, Easy to Normal to Hard to
                // exit, and wraps from exit back to the top.
                soundBank.PlayCue("move");
                // Easy is never reached in trial mode, so Easy simply moves on to Normal.
                if (Easy)
                {
                    Easy = false; Normal = true;
                }
                else
                    if (Normal)
                    {
                        // In trial mode down from Normal skips Hard and goes straight to the exit
                        // entry.
                        if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                        {
                            Normal = false; menuExit = true;
                        }
                        else
                        {
                            Normal = false; Hard = true;
                        }
                    }
                else
                        if (Hard)
                    {
                        // Hard always moves to the exit entry next.
                        Hard = false; menuExit = true;
                    }
                else
                            if (menuExit)
                    {
                        // Down from the exit entry wraps to Easy, or to Normal in trial mode,
                        // keeping the trial selection between Normal and exit.
                        if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true)
                        {
                            menuExit = false; Normal = true;
                        }
                        else
                        {
                            menuExit = false; Easy = true;
                        }
                    }
            }
            else
                if (thegamepadstate.IsButtonDown(Buttons.A))
            {
                // Unlike the menu moves, A is not edge-checked, so it acts on any frame it is held
                // down on the title.
                soundBank.PlayCue("select");
                // Records controller two as the player, which is what lets the play branch at the
                // top of this method run on later calls.
                gameplayController = 2;
                // Each level starts play with its own speed value, getting smaller from Easy to
                // Normal to Hard: 0.18, 0.12 and 0.06.
                if (Easy)
                {
                    // Clearing TitleScreen ends the menu, and the game song then starts at a
                    // quarter of full volume on repeat.
                    speed = .18F;
                    TitleScreen = false;
                    bgMusic = Content.Load<Song>("Snake//Game");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                }
                else
                    if (Normal)
                {
                    // Normal uses 0.12, the middle value, with the same switch to the game song.
                    speed = .12F;
                    TitleScreen = false;
                    bgMusic = Content.Load<Song>("Snake//Game");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                }
                else
                        if (Hard)
                {
                    // Hard uses 0.06, the smallest of the three values, and otherwise starts play
                    // exactly as Easy and Normal do.
                    speed = .06F;
                    TitleScreen = false;
                    bgMusic = Content.Load<Song>("Snake//Game");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                }
                else
                            if (menuExit)
                {
                    // Selecting exit loads a background screen and the hub menu through the
                    // loading screen; the parameterless MainMenuScreen constructor leaves out the
                    // Velvania intro.
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                    // Music is silenced here, as the title song would otherwise keep playing after
                    // this screen is replaced.
                    MediaPlayer.Volume = 0;

                }

            }
            // Saving the snapshot last means every edge test in the next call compares against
            // this frame; moving it earlier would make the checks in this call compare a state
            // with itself.
            previousgamepadstatetwo = thegamepadstate;
        }
    }
}
