/*
 * Turns player one's gamepad into changes on the Snake screen's shared state, once per call, in
 * one of three modes. During play it toggles blockmode and sets the next heading. After a game
 * over it either returns to the title or restarts. On the trial screen it returns to the title,
 * and on the title it moves a difficulty cursor, then starts a game or leaves. All reset paths
 * restore the same start state: head, score, food, heading and the hundred body-part rectangles.
 * The pad state is saved at the end so the next call can tell a fresh press from a held button.
 */
#region using statements

using System;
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
    public partial class Snake : GameScreen
    {
        /// <summary>
        /// Handles player one's gamepad for one call. The branch taken depends on TitleScreen,
        /// trialscreen and gameplayController, and the method never returns early, so it always
        /// reaches the final save of the pad state.
        /// </summary>
        public void ControllerOne()
        {
            // Sampled once and used for every check below, so all decisions in one call see the
            // same snapshot of the pad.
            GamePadState gpcontrol = GamePad.GetState(PlayerIndex.One);

            // The play branch needs all three conditions. gameplayController only becomes 1 when A
            // is pressed on the title, so before that, and whenever TitleScreen is true, control
            // falls to the title-menu branch at the end unless trialscreen is set.
            if (TitleScreen == false && trialscreen == false && gameplayController == 1)
            {
                // Edge-triggered: the toggle fires only on the call where Y goes from up to down.
                // Holding Y flips blockmode once, not on every call.
                if (gpcontrol.IsButtonDown(Buttons.Y) && previousgamepadstate.IsButtonUp(Buttons.Y))
                {
                    // Flips the flag. Exactly one of the two arms runs, because blockmode is
                    // either false or true.
                    if (blockmode == false)
                    {
                        blockmode = true;
                    }
                    else if (blockmode == true)
                    {
                        blockmode = false;
                    }
                }

                // && binds tighter than ||, so this reads as (stick pushed up this call and not
                // last call) or (D-pad up held). A stick push counts once per push, but a held
                // D-pad direction asserts the heading on every call. The else-if chain gives up
                // priority over down, left and right when several are held.
                if (gpcontrol.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamepadstate.IsButtonUp(Buttons.LeftThumbstickUp) || gpcontrol.IsButtonDown(Buttons.DPadUp))
                {
                    // A request for the exact opposite of lastmove is dropped, so the snake cannot
                    // turn straight back into itself. The check is against the move last taken,
                    // not the pending direction. Example: lastmove is "down", up is pressed, and
                    // direction keeps its old value.
                    if (lastmove == "down")
                    {

                    }
                    else
                    {
                        direction = "up";
                    }
                }
                else if (gpcontrol.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamepadstate.IsButtonUp(Buttons.LeftThumbstickDown) || gpcontrol.IsButtonDown(Buttons.DPadDown))
                {
                    // Down is refused when the last move was up, for the same no-reversal reason.
                    if (lastmove == "up")
                    {

                    }
                    else
                    {
                        direction = "down";
                    }
                }
                else if (gpcontrol.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamepadstate.IsButtonUp(Buttons.LeftThumbstickLeft) || gpcontrol.IsButtonDown(Buttons.DPadLeft))
                {
                    // Left is refused when the last move was right. Down and up still take
                    // priority over this check if held in the same call.
                    if (lastmove == "right")
                    {

                    }
                    else
                    {
                        direction = "left";
                    }
                }
                else if (gpcontrol.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamepadstate.IsButtonUp(Buttons.LeftThumbstickRight) || gpcontrol.IsButtonDown(Buttons.DPadRight))
                {
                    // Right is refused when the last move was left. It is the lowest-priority
                    // heading in the chain.
                    if (lastmove == "left")
                    {

                    }
                    else
                    {
                        direction = "right";
                    }
                }

                // The heading checks above are not gated by GameOver, so direction may still
                // change here. The reset code below then overwrites it with "up".
                if (GameOver == true)
                {
                    // Back is tested before Start, so if both are held Back wins and the game
                    // returns to the title. Neither button is edge-checked, but each reset clears
                    // GameOver, so the reset runs only once per game over.
                    if (gpcontrol.IsButtonDown(Buttons.Back))
                    {
                        // The Back path returns to the title: it sets TitleScreen and switches the
                        // music. On the next call the title-menu branch takes over, because
                        // TitleScreen is true.
                        soundBank.PlayCue("select");
                        TitleScreen = true;
                        // The head goes back to its start rectangle: 25 by 25 at (375, 375). The
                        // same values appear in every reset path, so a change here must be copied
                        // to the other two.
                        Head = new Rectangle(375, 375, 25, 25);
                        Score = 0;
                        GameOver = false;
                        // A fresh Random is made for this reset. Random.Next takes an exclusive
                        // upper bound, so Xnum is 0 to 19.
                        Random randnum11 = new Random();
                        int Xnum = 0;
                        Xnum = randnum11.Next(0, 20);
                        // food.X comes from the RandomPosition table, not from pixel math. The
                        // table must hold at least 20 entries, or index 19 would be out of range.
                        food.X = RandomPosition[Xnum];
                        int Ynum = 0;
                        // Ynum is 0 to 15 because the upper bound is exclusive. The same table
                        // supplies both axes, so Y draws only from its first 16 entries. Example:
                        // Ynum 3 puts food.Y at RandomPosition[3].
                        Ynum = randnum11.Next(0, 16);
                        food.Y = RandomPosition[Ynum];
                        // direction and lastmove are both set to "up". A first press of down is
                        // then refused by the no-reversal check until another move is made.
                        direction = "up";
                        // The title song is loaded and played on a loop at a quarter volume. The
                        // Start path below skips this and keeps the game music.
                        bgMusic = this.Content.Load<Song>("Snake//Title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        lastmove = "up";
                        // Each body part is reset to an empty rectangle at the origin, so none of
                        // them count as part of the snake until play grows it again. All hundred
                        // fields are cleared in the same order in each reset path.
                        bodypartOne = new Rectangle(0, 0, 0, 0);
                        bodypartTwo = new Rectangle(0, 0, 0, 0);
                        bodypartThree = new Rectangle(0, 0, 0, 0);
                        bodypartFour = new Rectangle(0, 0, 0, 0);
                        bodypartFive = new Rectangle(0, 0, 0, 0);
                        bodypartSix = new Rectangle(0, 0, 0, 0);
                        bodypartSeven = new Rectangle(0, 0, 0, 0);
                        bodypartEight = new Rectangle(0, 0, 0, 0);
                        bodypartNine = new Rectangle(0, 0, 0, 0);
                        bodypartTen = new Rectangle(0, 0, 0, 0);
                        bodypartEleven = new Rectangle(0, 0, 0, 0);
                        bodypartTwelve = new Rectangle(0, 0, 0, 0);
                        bodypartThirteen = new Rectangle(0, 0, 0, 0);
                        bodypartFourteen = new Rectangle(0, 0, 0, 0);
                        bodypartFifteen = new Rectangle(0, 0, 0, 0);
                        bodypartSixteen = new Rectangle(0, 0, 0, 0);
                        bodypartSeventeen = new Rectangle(0, 0, 0, 0);
                        bodypartEighteen = new Rectangle(0, 0, 0, 0);
                        bodypartNineteen = new Rectangle(0, 0, 0, 0);
                        bodypartTwenty = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyOne = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyThree = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyFour = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyFive = new Rectangle(0, 0, 0, 0);
                        bodypartTwentySix = new Rectangle(0, 0, 0, 0);
                        bodypartTwentySeven = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyEight = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyNine = new Rectangle(0, 0, 0, 0);
                        bodypartThirty = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyOne = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyThree = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyFour = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyFive = new Rectangle(0, 0, 0, 0);
                        bodypartThirtySix = new Rectangle(0, 0, 0, 0);
                        bodypartThirtySeven = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyEight = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyNine = new Rectangle(0, 0, 0, 0);
                        bodypartFourty = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyOne = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyThree = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyFour = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyFive = new Rectangle(0, 0, 0, 0);
                        bodypartFourtySix = new Rectangle(0, 0, 0, 0);
                        bodypartFourtySeven = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyEight = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyNine = new Rectangle(0, 0, 0, 0);
                        bodypartFifty = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyOne = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyThree = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyFour = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyFive = new Rectangle(0, 0, 0, 0);
                        bodypartFiftySix = new Rectangle(0, 0, 0, 0);
                        bodypartFiftySeven = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyEight = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyNine = new Rectangle(0, 0, 0, 0);
                        bodypartSixty = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyOne = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyThree = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyFour = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyFive = new Rectangle(0, 0, 0, 0);
                        bodypartSixtySix = new Rectangle(0, 0, 0, 0);
                        bodypartSixtySeven = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyEight = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyNine = new Rectangle(0, 0, 0, 0);
                        bodypartSeventy = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyOne = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyThree = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyFour = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyFive = new Rectangle(0, 0, 0, 0);
                        bodypartSeventySix = new Rectangle(0, 0, 0, 0);
                        bodypartSeventySeven = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyEight = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyNine = new Rectangle(0, 0, 0, 0);
                        bodypartEighty = new Rectangle(0, 0, 0, 0);
                        bodypartEightyOne = new Rectangle(0, 0, 0, 0);
                        bodypartEightyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartEightyThree = new Rectangle(0, 0, 0, 0);
                        bodypartEightyFour = new Rectangle(0, 0, 0, 0);
                        bodypartEightyFive = new Rectangle(0, 0, 0, 0);
                        bodypartEightySix = new Rectangle(0, 0, 0, 0);
                        bodypartEightySeven = new Rectangle(0, 0, 0, 0);
                        bodypartEightyEight = new Rectangle(0, 0, 0, 0);
                        bodypartEightyNine = new Rectangle(0, 0, 0, 0);
                        bodypartNinety = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyOne = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyThree = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyFour = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyFive = new Rectangle(0, 0, 0, 0);
                        bodypartNinetySix = new Rectangle(0, 0, 0, 0);
                        bodypartNinetySeven = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyEight = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyNine = new Rectangle(0, 0, 0, 0);
                        bodypartHundred = new Rectangle(0, 0, 0, 0);
                    }
                    else if (gpcontrol.IsButtonDown(Buttons.Start))
                    {
                        // The Start path restarts at once. TitleScreen stays false and
                        // gameplayController keeps its value, so the play branch runs again on the
                        // next call with the current speed and music.
                        soundBank.PlayCue("select");
                        Head = new Rectangle(375, 375, 25, 25);
                        Score = 0;
                        GameOver = false;
                        // The food placement is identical to the Back path: X from
                        // RandomPosition[0..19], Y from RandomPosition[0..15].
                        Random randnum11 = new Random();
                        int Xnum = 0;
                        Xnum = randnum11.Next(0, 20);
                        food.X = RandomPosition[Xnum];
                        int Ynum = 0;
                        Ynum = randnum11.Next(0, 16);
                        food.Y = RandomPosition[Ynum];
                        // The heading is reset before the body is cleared. Nothing reads these
                        // fields between the two steps within this call.
                        direction = "up";
                        lastmove = "up";
                        // Clears all hundred body rectangles so the restarted snake has only its
                        // head.
                        bodypartOne = new Rectangle(0, 0, 0, 0);
                        bodypartTwo = new Rectangle(0, 0, 0, 0);
                        bodypartThree = new Rectangle(0, 0, 0, 0);
                        bodypartFour = new Rectangle(0, 0, 0, 0);
                        bodypartFive = new Rectangle(0, 0, 0, 0);
                        bodypartSix = new Rectangle(0, 0, 0, 0);
                        bodypartSeven = new Rectangle(0, 0, 0, 0);
                        bodypartEight = new Rectangle(0, 0, 0, 0);
                        bodypartNine = new Rectangle(0, 0, 0, 0);
                        bodypartTen = new Rectangle(0, 0, 0, 0);
                        bodypartEleven = new Rectangle(0, 0, 0, 0);
                        bodypartTwelve = new Rectangle(0, 0, 0, 0);
                        bodypartThirteen = new Rectangle(0, 0, 0, 0);
                        bodypartFourteen = new Rectangle(0, 0, 0, 0);
                        bodypartFifteen = new Rectangle(0, 0, 0, 0);
                        bodypartSixteen = new Rectangle(0, 0, 0, 0);
                        bodypartSeventeen = new Rectangle(0, 0, 0, 0);
                        bodypartEighteen = new Rectangle(0, 0, 0, 0);
                        bodypartNineteen = new Rectangle(0, 0, 0, 0);
                        bodypartTwenty = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyOne = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyThree = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyFour = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyFive = new Rectangle(0, 0, 0, 0);
                        bodypartTwentySix = new Rectangle(0, 0, 0, 0);
                        bodypartTwentySeven = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyEight = new Rectangle(0, 0, 0, 0);
                        bodypartTwentyNine = new Rectangle(0, 0, 0, 0);
                        bodypartThirty = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyOne = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyThree = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyFour = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyFive = new Rectangle(0, 0, 0, 0);
                        bodypartThirtySix = new Rectangle(0, 0, 0, 0);
                        bodypartThirtySeven = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyEight = new Rectangle(0, 0, 0, 0);
                        bodypartThirtyNine = new Rectangle(0, 0, 0, 0);
                        bodypartFourty = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyOne = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyThree = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyFour = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyFive = new Rectangle(0, 0, 0, 0);
                        bodypartFourtySix = new Rectangle(0, 0, 0, 0);
                        bodypartFourtySeven = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyEight = new Rectangle(0, 0, 0, 0);
                        bodypartFourtyNine = new Rectangle(0, 0, 0, 0);
                        bodypartFifty = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyOne = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyThree = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyFour = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyFive = new Rectangle(0, 0, 0, 0);
                        bodypartFiftySix = new Rectangle(0, 0, 0, 0);
                        bodypartFiftySeven = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyEight = new Rectangle(0, 0, 0, 0);
                        bodypartFiftyNine = new Rectangle(0, 0, 0, 0);
                        bodypartSixty = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyOne = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyThree = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyFour = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyFive = new Rectangle(0, 0, 0, 0);
                        bodypartSixtySix = new Rectangle(0, 0, 0, 0);
                        bodypartSixtySeven = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyEight = new Rectangle(0, 0, 0, 0);
                        bodypartSixtyNine = new Rectangle(0, 0, 0, 0);
                        bodypartSeventy = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyOne = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyThree = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyFour = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyFive = new Rectangle(0, 0, 0, 0);
                        bodypartSeventySix = new Rectangle(0, 0, 0, 0);
                        bodypartSeventySeven = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyEight = new Rectangle(0, 0, 0, 0);
                        bodypartSeventyNine = new Rectangle(0, 0, 0, 0);
                        bodypartEighty = new Rectangle(0, 0, 0, 0);
                        bodypartEightyOne = new Rectangle(0, 0, 0, 0);
                        bodypartEightyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartEightyThree = new Rectangle(0, 0, 0, 0);
                        bodypartEightyFour = new Rectangle(0, 0, 0, 0);
                        bodypartEightyFive = new Rectangle(0, 0, 0, 0);
                        bodypartEightySix = new Rectangle(0, 0, 0, 0);
                        bodypartEightySeven = new Rectangle(0, 0, 0, 0);
                        bodypartEightyEight = new Rectangle(0, 0, 0, 0);
                        bodypartEightyNine = new Rectangle(0, 0, 0, 0);
                        bodypartNinety = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyOne = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyTwo = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyThree = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyFour = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyFive = new Rectangle(0, 0, 0, 0);
                        bodypartNinetySix = new Rectangle(0, 0, 0, 0);
                        bodypartNinetySeven = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyEight = new Rectangle(0, 0, 0, 0);
                        bodypartNinetyNine = new Rectangle(0, 0, 0, 0);
                        bodypartHundred = new Rectangle(0, 0, 0, 0);
                    }
                }
            }
            else if (trialscreen == true)
            {
                // Start on the trial screen is checked every call without an edge test.
                // trialscreen is cleared below, so this reset happens once.
                if (gpcontrol.IsButtonDown(Buttons.Start))
                {
                    // Plays the selection cue before the reset, the same way the game-over paths
                    // do.
                    soundBank.PlayCue("select");
                    soundBank.PlayCue("select");
                    // Returns to the title with the same start state the Back path uses: head,
                    // score, GameOver, food, heading and title music.
                    TitleScreen = true;
                    Head = new Rectangle(375, 375, 25, 25);
                    Score = 0;
                    GameOver = false;
                    Random randnum11 = new Random();
                    int Xnum = 0;
                    // The food index ranges match the other resets: 0 to 19 for X and 0 to 15 for
                    // Y.
                    Xnum = randnum11.Next(0, 20);
                    food.X = RandomPosition[Xnum];
                    int Ynum = 0;
                    Ynum = randnum11.Next(0, 16);
                    food.Y = RandomPosition[Ynum];
                    direction = "up";
                    // The title song restarts at a quarter volume on a loop.
                    bgMusic = this.Content.Load<Song>("Snake//Title");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;
                    // Clearing trialscreen here makes the next call fall through to the title-menu
                    // branch, because TitleScreen has just been set.
                    trialscreen = false;
                    lastmove = "up";
                    // The body rectangles are emptied so a game started from the title begins with
                    // just the head.
                    bodypartOne = new Rectangle(0, 0, 0, 0);
                    bodypartTwo = new Rectangle(0, 0, 0, 0);
                    bodypartThree = new Rectangle(0, 0, 0, 0);
                    bodypartFour = new Rectangle(0, 0, 0, 0);
                    bodypartFive = new Rectangle(0, 0, 0, 0);
                    bodypartSix = new Rectangle(0, 0, 0, 0);
                    bodypartSeven = new Rectangle(0, 0, 0, 0);
                    bodypartEight = new Rectangle(0, 0, 0, 0);
                    bodypartNine = new Rectangle(0, 0, 0, 0);
                    bodypartTen = new Rectangle(0, 0, 0, 0);
                    bodypartEleven = new Rectangle(0, 0, 0, 0);
                    bodypartTwelve = new Rectangle(0, 0, 0, 0);
                    bodypartThirteen = new Rectangle(0, 0, 0, 0);
                    bodypartFourteen = new Rectangle(0, 0, 0, 0);
                    bodypartFifteen = new Rectangle(0, 0, 0, 0);
                    bodypartSixteen = new Rectangle(0, 0, 0, 0);
                    bodypartSeventeen = new Rectangle(0, 0, 0, 0);
                    bodypartEighteen = new Rectangle(0, 0, 0, 0);
                    bodypartNineteen = new Rectangle(0, 0, 0, 0);
                    bodypartTwenty = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyOne = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyThree = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyFour = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyFive = new Rectangle(0, 0, 0, 0);
                    bodypartTwentySix = new Rectangle(0, 0, 0, 0);
                    bodypartTwentySeven = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyEight = new Rectangle(0, 0, 0, 0);
                    bodypartTwentyNine = new Rectangle(0, 0, 0, 0);
                    bodypartThirty = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyOne = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyThree = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyFour = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyFive = new Rectangle(0, 0, 0, 0);
                    bodypartThirtySix = new Rectangle(0, 0, 0, 0);
                    bodypartThirtySeven = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyEight = new Rectangle(0, 0, 0, 0);
                    bodypartThirtyNine = new Rectangle(0, 0, 0, 0);
                    bodypartFourty = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyOne = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyThree = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyFour = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyFive = new Rectangle(0, 0, 0, 0);
                    bodypartFourtySix = new Rectangle(0, 0, 0, 0);
                    bodypartFourtySeven = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyEight = new Rectangle(0, 0, 0, 0);
                    bodypartFourtyNine = new Rectangle(0, 0, 0, 0);
                    bodypartFifty = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyOne = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyThree = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyFour = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyFive = new Rectangle(0, 0, 0, 0);
                    bodypartFiftySix = new Rectangle(0, 0, 0, 0);
                    bodypartFiftySeven = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyEight = new Rectangle(0, 0, 0, 0);
                    bodypartFiftyNine = new Rectangle(0, 0, 0, 0);
                    bodypartSixty = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyOne = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyThree = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyFour = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyFive = new Rectangle(0, 0, 0, 0);
                    bodypartSixtySix = new Rectangle(0, 0, 0, 0);
                    bodypartSixtySeven = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyEight = new Rectangle(0, 0, 0, 0);
                    bodypartSixtyNine = new Rectangle(0, 0, 0, 0);
                    bodypartSeventy = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyOne = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyThree = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyFour = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyFive = new Rectangle(0, 0, 0, 0);
                    bodypartSeventySix = new Rectangle(0, 0, 0, 0);
                    bodypartSeventySeven = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyEight = new Rectangle(0, 0, 0, 0);
                    bodypartSeventyNine = new Rectangle(0, 0, 0, 0);
                    bodypartEighty = new Rectangle(0, 0, 0, 0);
                    bodypartEightyOne = new Rectangle(0, 0, 0, 0);
                    bodypartEightyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartEightyThree = new Rectangle(0, 0, 0, 0);
                    bodypartEightyFour = new Rectangle(0, 0, 0, 0);
                    bodypartEightyFive = new Rectangle(0, 0, 0, 0);
                    bodypartEightySix = new Rectangle(0, 0, 0, 0);
                    bodypartEightySeven = new Rectangle(0, 0, 0, 0);
                    bodypartEightyEight = new Rectangle(0, 0, 0, 0);
                    bodypartEightyNine = new Rectangle(0, 0, 0, 0);
                    bodypartNinety = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyOne = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyTwo = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyThree = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyFour = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyFive = new Rectangle(0, 0, 0, 0);
                    bodypartNinetySix = new Rectangle(0, 0, 0, 0);
                    bodypartNinetySeven = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyEight = new Rectangle(0, 0, 0, 0);
                    bodypartNinetyNine = new Rectangle(0, 0, 0, 0);
                    bodypartHundred = new Rectangle(0, 0, 0, 0);
                }
            }
            else
            {
                // In the menu both the stick and the D-pad are edge-checked, unlike in play. Each
                // push moves the cursor one step, however long it is held.
                if (gpcontrol.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamepadstate.IsButtonUp(Buttons.LeftThumbstickUp) || gpcontrol.IsButtonDown(Buttons.DPadUp) && previousgamepadstate.IsButtonUp(Buttons.DPadUp))
                {
                    // The cue plays on every accepted press, even if none of the four menu flags
                    // is set and the cursor does not move.
                    soundBank.PlayCue("move");

                    // The menu cursor is the one set flag among Easy, Normal, Hard and menuExit.
                    // The else-if chain acts on the first true flag in that order. Outside trial
                    // mode, up moves Easy to menuExit, Normal to Easy, Hard to Normal and menuExit
                    // to Hard, wrapping around the list.
                    if (Easy == true)
                    {
                        Easy = false;
                        menuExit = true;
                    }
                    else if (Normal == true)
                    {
                        // In trial mode, up from Normal skips Easy and wraps straight to menuExit,
                        // so the cursor cycles only between Normal and menuExit.
                        if (Guide.IsTrialMode) //for the trial version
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
                        // Hard moves up to Normal whatever the trial state, because this arm has
                        // no trial check.
                        Hard = false;
                        Normal = true;
                    }
                    else if (menuExit == true)
                    {
                        // In trial mode, up from menuExit goes to Normal, not Hard, keeping the
                        // cursor on the two trial entries.
                        if (Guide.IsTrialMode) //for the trial version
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
                else if (gpcontrol.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamepadstate.IsButtonUp(Buttons.LeftThumbstickDown) || gpcontrol.IsButtonDown(Buttons.DPadDown) && previousgamepadstate.IsButtonUp(Buttons.DPadDown))
                {
                    // Down is the mirror of up: outside trial mode it goes Easy to Normal, Normal
                    // to Hard, Hard to menuExit and menuExit back to Easy.
                    soundBank.PlayCue("move");

                    // The first true flag in the chain decides the move, so only one flag is
                    // expected to be set at a time.
                    if (Easy == true)
                    {
                        Easy = false;
                        Normal = true;
                    }
                    else if (Normal == true)
                    {
                        // In trial mode, down from Normal skips Hard and goes to menuExit.
                        if (Guide.IsTrialMode) //for the trial version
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
                        // Hard moves down to menuExit with no trial check, the same as in the full
                        // mode.
                        Hard = false;
                        menuExit = true;
                    }
                    else if (menuExit == true)
                    {
                        // In trial mode, down from menuExit wraps to Normal instead of Easy.
                        if (Guide.IsTrialMode) //for the trial version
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
                else if (gpcontrol.IsButtonDown(Buttons.A))
                {
                    // A is read without an edge test. Once a difficulty starts the game,
                    // TitleScreen is false and the play branch, which ignores A, runs next.
                    soundBank.PlayCue("select");
                    // gameplayController is set before the difficulty is checked, so it becomes 1
                    // even when menuExit is chosen. This value is what lets the play branch run
                    // once TitleScreen is cleared.
                    gameplayController = 1;
                    if (Easy == true)
                    {
                        // Easy stores 0.18 in speed, Normal 0.12 and Hard 0.06. Each choice also
                        // clears TitleScreen and starts the game song looping at a quarter volume.
                        speed = 0.18f;
                        TitleScreen = false;
                        bgMusic = this.Content.Load<Song>("Snake//Game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    else if (Normal == true)
                    {
                        // Normal stores 0.12 in speed. The music setup is the same as for Easy.
                        speed = 0.12f;
                        TitleScreen = false;
                        bgMusic = this.Content.Load<Song>("Snake//Game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    else if (Hard == true)
                    {
                        // Hard stores 0.06 in speed, the smallest of the three values.
                        speed = 0.06f;
                        TitleScreen = false;
                        bgMusic = this.Content.Load<Song>("Snake//Game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    else if (menuExit == true)
                    {
                        // Leaving hands control to the screen manager through a loading screen. It
                        // passes false, no player index, and a new background and main menu
                        // screen.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                                      new MainMenuScreen());
                        // The volume is set to zero rather than stopping the song, so the title
                        // music is silenced after the screen change begins.
                        MediaPlayer.Volume = 0.0f;
                    }
                }
            }
            // Saved after every branch so the next call can compare against this snapshot. Moving
            // this line above the checks would make each edge test compare the pad with itself,
            // and no press would ever register.
            previousgamepadstate = gpcontrol;
        }
    }
}
