/*
 * Reads the fourth gamepad once per call and acts on it in one of three modes, chosen by shared
 * fields: live play when controller four owns the game, the trial screen, and the difficulty menu
 * otherwise. During play, button edges become a direction string guarded by lastmove, and Y
 * toggles blockmode. When a game is over, the pad either restarts in place or returns to the menu,
 * resetting Head, Score, food, direction and the hundred body rectangles. On the trial screen,
 * Start performs the same reset and goes back to the menu, while in the menu up and down move a
 * selection held in four booleans and A starts play at a chosen speed or loads the main menu. The
 * method compares against previousgamepadstatefour throughout and overwrites it at the very end,
 * so edge detection relies on one call per frame.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion
namespace GameStateManagement
{
    #region Snake
    public partial class Snake : GameScreen
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all input and output goes through fields of the
        /// partial class, so its effect depends on TitleScreen, trialscreen, gameplayController,
        /// GameOver and the menu flags as they stand when it runs.
        /// </summary>
        public void ControllerFour()
        {
            // Polls the current state once; every test below compares this snapshot with
            // previousgamepadstatefour, the snapshot kept from the previous call.
            GamePadState gpStateFour = GamePad.GetState(PlayerIndex.Four);
            // Live play is handled for this pad only when controller four started the game. If
            // trialscreen is set, the next branch runs instead. Otherwise the menu branch runs,
            // and that also covers the case where TitleScreen is false but gameplayController
            // names another pad.
            if ((TitleScreen == false) && trialscreen == false && gameplayController == 4)
            {
                // Y toggles blockmode only on the frame it goes from up to down, so holding it
                // flips the flag once rather than every frame.
                if (gpStateFour.IsButtonDown(Buttons.Y) && (previousgamepadstatefour.IsButtonUp(Buttons.Y)))
                {
                    if (blockmode == false)
                    {
                        blockmode = true;
                    }
                    else if (blockmode == true)
                    {
                        blockmode = false;
                    }
                }
                // Directions form one else-if chain tested up, down, left, right, so at most one
                // direction is handled per frame. Thumbstick directions count only on the press
                // edge, while a held D-pad direction matches every frame. Example: with up and
                // left both held, up wins; if lastmove is "down", that up is dropped and left is
                // not tried either, so direction stays unchanged that frame.
                if ((gpStateFour.IsButtonDown(Buttons.LeftThumbstickUp) && (previousgamepadstatefour.IsButtonUp(Buttons.LeftThumbstickUp)))
                    || (gpStateFour.IsButtonDown(Buttons.DPadUp)))
                {
                    // A move straight back along lastmove is refused, which keeps the head from
                    // turning back onto itself.
                    if (lastmove == "down")
                    {
                    }
                    else
                    {
                        // Only the pending direction is written here; this method writes lastmove
                        // only in its reset paths.
                        direction = "up";
                    }
                }
                else if ((gpStateFour.IsButtonDown(Buttons.LeftThumbstickDown) && (previousgamepadstatefour.IsButtonUp(Buttons.LeftThumbstickDown)))
                || (gpStateFour.IsButtonDown(Buttons.DPadDown)))
                {
                    // Mirror of the up rule: down is ignored while the last move was up.
                    if (lastmove == "up")
                    {
                    }
                    else
                    {
                        direction = "down";
                    }
                }
                else if ((gpStateFour.IsButtonDown(Buttons.LeftThumbstickLeft) && (previousgamepadstatefour.IsButtonUp(Buttons.LeftThumbstickLeft)))
                || (gpStateFour.IsButtonDown(Buttons.DPadLeft)))
                {
                    // Left is refused after a rightward move; with lastmove "right" the press is
                    // consumed by this branch but direction keeps its old value.
                    if (lastmove == "right")
                    {
                    }
                    else
                    {
                        direction = "left";
                    }
                }
                else if ((gpStateFour.IsButtonDown(Buttons.LeftThumbstickRight) && (previousgamepadstatefour.IsButtonUp(Buttons.LeftThumbstickRight)))
                || (gpStateFour.IsButtonDown(Buttons.DPadRight)))
                {
                    // Right is refused after a leftward move, completing the four reversal guards.
                    if (lastmove == "left")
                    {
                    }
                    else
                    {
                        direction = "right";
                    }
                }
                // The game-over handling sits inside the live-play branch, so it only reacts when
                // controller four owns the game, and the direction checks above still run on those
                // frames.
                if (GameOver == true)
                {
                    // Back is tested before Start, and both are read as held rather than on an
                    // edge; if both are down, Back wins and the Start branch is skipped.
                    if (gpStateFour.IsButtonDown(Buttons.Back))
                    {
                        // Back leads out of the finished game to the title menu: it restores the
                        // starting layout and swaps the music to the title track.
                        soundBank.PlayCue("select");
                        TitleScreen = true;
                        // The head restarts as a 25-by-25 rectangle at (375, 375), the same value
                        // used by every reset path in this method.
                        Head = new Rectangle(375, 375, 25, 25);
                        // Score goes back to 0 and GameOver is cleared, so this block is not
                        // entered again on the next call.
                        Score = 0;
                        GameOver = false;
                        // A fresh Random picks the new food cell. r.Next(0, 20) yields an index
                        // from 0 to 19 for X and r.Next(0, 16) an index from 0 to 15 for Y, both
                        // read from RandomPosition, so that array needs at least 20 entries. For
                        // example, draws of 7 and 3 put food at (RandomPosition[7],
                        // RandomPosition[3]).
                        Random r = new Random();
                        int R = r.Next(0, 20);
                        food.X = RandomPosition[R];
                        R = r.Next(0, 16);
                        food.Y = RandomPosition[R];
                        // direction and, a few lines down, lastmove are both reset to "up", so a
                        // down press is refused by the reversal guard until another move has been
                        // made.
                        direction = "up";
                        // Loads the title song from content and plays it looped at a quarter of
                        // full volume; the Start branch below leaves the current song playing
                        // because it stays in the game.
                        bgMusic = Content.Load<Song>("Snake//Title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = .25f;
                        MediaPlayer.IsRepeating = true;
                        lastmove = "up";
                        // Each body segment becomes an empty Rectangle with zero position and
                        // size; all hundred fields from One to Hundred are cleared so no segment
                        // from the last game carries into the next.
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
                    else if (gpStateFour.IsButtonDown(Buttons.Start))
                    {
                        // Start restarts at once without leaving play: it applies the same reset
                        // as the Back path, but TitleScreen stays false and the music is not
                        // changed.
                        soundBank.PlayCue("select");
                        Head = new Rectangle(375, 375, 25, 25);
                        Score = 0;
                        GameOver = false;
                        Random r = new Random();
                        int R = r.Next(0, 20);
                        food.X = RandomPosition[R];
                        R = r.Next(0, 16);
                        food.Y = RandomPosition[R];
                        direction = "up";
                        lastmove = "up";
                        // Clears the same hundred body rectangles as the Back branch; the three
                        // reset lists in this method have to stay in step with the set of body
                        // fields.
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
            else if (trialscreen)
            {
                // On the trial screen, a held Start on controller four leads back to the title
                // menu, whatever gameplayController holds.
                if (gpStateFour.IsButtonDown(Buttons.Start))
                {
                    soundBank.PlayCue("select");
                    soundBank.PlayCue("select");
                    // TitleScreen is set here and trialscreen is cleared further down, so the next
                    // call falls through to the menu branch for this pad.
                    TitleScreen = true;
                    Head = new Rectangle(375, 375, 25, 25);
                    Score = 0;
                    GameOver = false;
                    Random r = new Random();
                    int R = r.Next(0, 20);
                    food.X = RandomPosition[R];
                    R = r.Next(0, 16);
                    food.Y = RandomPosition[R];
                    // direction and lastmove both return to "up", matching the other reset paths.
                    direction = "up";
                    bgMusic = Content.Load<Song>("Snake//Title");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                    trialscreen = false;
                    lastmove = "up";
                    // Same hundred-field clear as the game-over paths.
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
            else
            {
                // In the menu, both the thumbstick and the D-pad are edge-triggered: operator
                // precedence groups each IsButtonDown with its IsButtonUp before the ||, so
                // holding either moves the selection only once.
                if ((gpStateFour.IsButtonDown(Buttons.LeftThumbstickUp) && (previousgamepadstatefour.IsButtonUp(Buttons.LeftThumbstickUp)))
                    || (gpStateFour.IsButtonDown(Buttons.DPadUp)) && (previousgamepadstatefour.IsButtonUp(Buttons.DPadUp)))
                {
                    // The move cue plays on every accepted up or down press, before the selection
                    // changes.
                    soundBank.PlayCue("move");
                    // Each step clears one of Easy, Normal, Hard and menuExit and sets another, so
                    // a single selected entry is kept. In the full game, up cycles Easy to
                    // menuExit, menuExit to Hard, Hard to Normal and Normal to Easy.
                    if (Easy == true)
                    {
                        Easy = false;
                        menuExit = true;
                    }
                    else if (Normal == true)
                    {

                        // In trial mode, up from Normal goes straight to menuExit and menuExit
                        // returns to Normal, so the cursor alternates between those two; Easy can
                        // be left but not reached again.
                        if (Guide.IsTrialMode == true)
                        {
                            Normal = false;
                            menuExit = true;
                        }
                        else
                        {
                            Normal = false;
                            Easy = true;
                        }

                    }
                    else if (Hard == true)
                    {
                        // Hard steps up to Normal without a trial check, so this branch only
                        // matters when Hard is already selected.
                        Hard = false;
                        Normal = true;

                    }
                    else if (menuExit == true)
                    {
                        // From menuExit, up wraps to Hard in the full game but to Normal in trial
                        // mode.
                        if (Guide.IsTrialMode == true)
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
                else if ((gpStateFour.IsButtonDown(Buttons.LeftThumbstickDown) && (previousgamepadstatefour.IsButtonUp(Buttons.LeftThumbstickDown)))
                || (gpStateFour.IsButtonDown(Buttons.DPadDown)) && (previousgamepadstatefour.IsButtonUp(Buttons.DPadDown)))
                {
                    // Down mirrors up: Easy to Normal, Normal to Hard, Hard to menuExit and
                    // menuExit back to Easy, with the same trial-mode shortcuts between Normal and
                    // menuExit.
                    soundBank.PlayCue("move");
                    if (Easy == true)
                    {
                        Easy = false;
                        Normal = true;

                    }
                    else if (Normal == true)
                    {

                        // Trial mode again sends Normal straight to menuExit, skipping Hard.
                        if (Guide.IsTrialMode == true)
                        {
                            Normal = false;
                            menuExit = true;
                        }
                        else
                        {
                            Normal = false;
                            Hard = true;
                        }

                    }
                    else if (Hard == true)
                    {
                        Hard = false;
                        menuExit = true;

                    }
                    else if (menuExit == true)
                    {
                        // In trial mode, menuExit wraps to Normal instead of Easy, so down never
                        // lands on Easy.
                        if (Guide.IsTrialMode == true)
                        {

                            menuExit = false;
                            Normal = true;
                        }
                        else
                        {
                            menuExit = false;
                            Easy = true;
                        }
                    }
                }
                else if (gpStateFour.IsButtonDown(Buttons.A))
                {
                    // A is read as held rather than on an edge, and the select cue plays whichever
                    // entry is chosen.
                    soundBank.PlayCue("select");
                    // Controller four is recorded as the owner before the selection is examined,
                    // so even choosing menuExit leaves gameplayController at 4; once TitleScreen
                    // is false, the live-play branch at the top applies to this pad.
                    gameplayController = 4;

                    // The three difficulties differ only in the value stored in speed: 0.18 for
                    // Easy, 0.12 for Normal and 0.06 for Hard. Each then leaves the title, loads
                    // the game song and loops it at a quarter of full volume.
                    if (Easy == true)
                    {
                        speed = 0.18f;
                        // Clearing TitleScreen is what sends the following calls to the live-play
                        // branch, since gameplayController is already 4.
                        TitleScreen = false;
                        bgMusic = Content.Load<Song>("Snake//Game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = .25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    else if (Normal == true)
                    {
                        speed = 0.12f;
                        TitleScreen = false;
                        bgMusic = Content.Load<Song>("Snake//Game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = .25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    else if (Hard == true)
                    {
                        speed = 0.06f;
                        TitleScreen = false;
                        bgMusic = Content.Load<Song>("Snake//Game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = .25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    else if (menuExit == true)
                    {
                        // menuExit asks LoadingScreen to bring up a new BackgroundScreen and
                        // MainMenuScreen through the ScreenManager.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        // Music is muted by setting the volume to zero rather than by stopping the
                        // song; each difficulty path and the title reset set the volume back to
                        // 0.25 when they start a song.
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            // Saved last and on every call, since no branch returns early. Every edge test in the
            // next call compares against this snapshot, so a second call in the same frame would
            // see no new presses.
            previousgamepadstatefour = gpStateFour;
        }
    }
         #endregion       
}
