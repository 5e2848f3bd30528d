/*
 * Tests the three games that have their own trial limits. For Snake: eating, growth, wall and self
 * collisions, and the trial end at 70 points. For TNEG: the refused Dual Stick mode, the rolling
 * ball and game over. For Finish: the goal and the walls. Snake's cells are 25-px rectangles read
 * from its fields, so a helper starts Normal mode and waits for one upward step before any test
 * moves the head. Several tests write game fields directly, such as the score or the food
 * position, to reach a state quickly.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameStateManagement.Tests
{
    /// <summary>
    /// The three games that carry their own trial limits: Snake (entry 2),
    /// TNEG (entry 4) and Finish (entry 6).
    /// </summary>
    public class SnakeTnegFinishTests
    {
        static Rectangle Head(Snake snake) { return GameHarness.Get<Rectangle>(snake, "Head"); }

        /// <summary>
        /// Entry 2, then A for Normal. It waits at most a second for the head's Y to reach 350, and
        /// the tests below take that position as their start.
        /// </summary>
        static Snake StartSnake(GameHarness h)
        {
            h.OpenEntry(2);
            Snake snake = h.WaitFor<Snake>();
            h.Press(Buttons.A);                          // Normal
            Assert.False(GameHarness.Get<bool>(snake, "TitleScreen"));
            h.StepUntil(() => Head(snake).Y == 350, 1); // one step up
            return snake;
        }

        [Fact]
        public void SnakeEatsTheFoodGrowsAndDiesOnTheWall()
        {
            using (GameHarness h = new GameHarness(trial: true))
            {
                Snake snake = StartSnake(h);
                // Holding left moves the head one cell, from (375, 350) onto the food. A meal adds
                // 10 points, so the wait for Score 10 ends when the food is eaten.
                h.Pad.Set(Buttons.DPadLeft, true);        // onto the food at (350, 350)
                h.StepUntil(() => GameHarness.Get<int>(snake, "Score") == 10, 1);
                h.Pad.Set(Buttons.DPadLeft, false);
                Assert.Contains("eat", GameHarness.Cues(snake));
                Assert.NotEqual(new Rectangle(350, 350, 25, 25), GameHarness.Get<Rectangle>(snake, "food"));
                Assert.Equal(new Rectangle(375, 350, 25, 25), GameHarness.Get<Rectangle>(snake, "bodypartOne")); // the cell the head left

                h.Press(Buttons.DPadUp);
                // Waits until bodypartOne reaches its full 25-px width after the turn up, then
                // captures where the head is.
                h.StepUntil(() => GameHarness.Get<Rectangle>(snake, "bodypartOne").Width == 25, 1);
                Rectangle head = Head(snake);
                h.Seconds(0.13);                          // the body part follows the head
                Assert.Equal(new Rectangle(head.X, head.Y, 25, 25), GameHarness.Get<Rectangle>(snake, "bodypartOne"));

                head = Head(snake);                       // a second part shows where the body ends
                // Food placed one cell above the head is eaten on the way up. That takes Score to
                // 20 and adds a second part at the first part's cell.
                GameHarness.Set(snake, "food", new Rectangle(head.X, head.Y - 25, 25, 25));
                h.StepUntil(() => GameHarness.Get<int>(snake, "Score") == 20, 1);
                Rectangle tail = GameHarness.Get<Rectangle>(snake, "bodypartOne");
                Assert.Equal(new Rectangle(tail.X, tail.Y, 25, 25), GameHarness.Get<Rectangle>(snake, "bodypartTwo"));

                h.Press(Buttons.DPadDown);                // no reversing
                // Down while heading up is ignored, so the snake keeps running into the top wall.
                Assert.Equal("up", GameHarness.Get<string>(snake, "direction"));

                h.StepUntil(() => GameHarness.Get<bool>(snake, "GameOver"), 3);
                Assert.Contains("crash", GameHarness.Cues(snake));

                h.Press(Buttons.Back);                    // title, then Exit (Hard is skipped in the trial)
                Assert.True(GameHarness.Get<bool>(snake, "TitleScreen"));
                // Going back to the title also resets the score to 0.
                Assert.Equal(0, GameHarness.Get<int>(snake, "Score"));
                h.Press(Buttons.DPadDown);
                // Hard is skipped in the trial, so one press down from Normal lands on Exit.
                Assert.True(GameHarness.Get<bool>(snake, "menuExit"));
                h.Press(Buttons.A);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void SnakeTrialEndsAtSeventy()
        {
            using (GameHarness h = new GameHarness(trial: true))
            {
                Snake snake = StartSnake(h);
                // 60 plus one 10-point meal makes 70. Food at (375, 300) sits one cell above the
                // head at (375, 350), so the next upward step eats it.
                GameHarness.Set(snake, "Score", 60);
                GameHarness.Set(snake, "food", new Rectangle(375, 300, 25, 25));
                h.StepUntil(() => GameHarness.Get<int>(snake, "Score") == 70, 1);
                h.Step();
                Assert.True(GameHarness.Get<bool>(snake, "trialscreen"));
                Rectangle head = Head(snake);
                // Half a second is about 30 frames, and the head rectangle stays the same through
                // all of them.
                h.Seconds(0.5);
                Assert.Equal(head, Head(snake));          // the game stands still
            }
        }

        [Fact]
        public void SnakeDiesOnItsFifteenthPart()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                Snake snake = StartSnake(h);
                // With the trial off, no 70-point limit stops play. Placing the fifteenth part on
                // the head's rectangle ends the game in one step.
                GameHarness.Set(snake, "Score", 160);
                GameHarness.Set(snake, "bodypartFifteen", Head(snake));
                h.Step();
                Assert.True(GameHarness.Get<bool>(snake, "GameOver"));
            }
        }

        [Fact]
        public void TnegRollsTheBallScoresAndEndsWhenTheBallIsPushedOff()
        {
            using (GameHarness h = new GameHarness(trial: true))
            {
                h.OpenEntry(4);
                TNEG tneg = h.WaitFor<TNEG>();

                // DPadDown selects Dual Stick. In the trial, A then leaves the title up and
                // gamePlayDual false.
                h.Press(Buttons.DPadDown);                // Dual Stick is refused in the trial
                h.Press(Buttons.A);
                Assert.True(GameHarness.Get<bool>(tneg, "titleScreen"));
                Assert.False(GameHarness.Get<bool>(tneg, "gamePlayDual"));

                h.Press(Buttons.DPadUp);
                h.Press(Buttons.A);
                Assert.True(GameHarness.Get<bool>(tneg, "gamePlay"));
                float x = GameHarness.Get<float>(tneg, "circleX");
                // Full right on the left stick writes 32767 to axis 0 for 20 frames, then the
                // stick returns to center. The ball's x grows, and rolling scores points.
                h.Pad.Stick(true, 1, 0);
                h.Step(20);
                h.Pad.Stick(true, 0, 0);
                Assert.True(GameHarness.Get<float>(tneg, "circleX") > x);
                Assert.True(GameHarness.Get<float>(tneg, "Score") > 0);

                // With the stick centered, the test waits up to 120 s for Gameover. B then returns
                // to the title.
                h.StepUntil(() => GameHarness.Get<bool>(tneg, "Gameover"), 120);
                h.Press(Buttons.B);
                Assert.True(GameHarness.Get<bool>(tneg, "titleScreen"));
                h.Press(Buttons.DPadUp);                  // Exit
                h.Press(Buttons.A);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void FinishRestartsOnAWallAndAdvancesOnTheGoal()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(6);
                Finish3 finish = h.WaitFor<Finish3>();
                h.Press(Buttons.A);                       // Easy: level 1
                Assert.Equal(1, GameHarness.Get<int>(finish, "lvl"));
                h.Press(Buttons.A);                       // go

                h.Pad.Stick(true, -1, 0);                 // left, onto the goal
                // Waits at most five seconds for lvl to reach 2. Reaching the goal also plays COIN
                // and brings back the begin menu.
                h.StepUntil(() => GameHarness.Get<int>(finish, "lvl") == 2, 5);
                h.Pad.Stick(true, 0, 0);
                Assert.Contains("COIN", GameHarness.Cues(finish));
                Assert.True(GameHarness.Get<bool>(finish, "beginmenu"));

                h.Press(Buttons.A);                       // level 2 starts where level 1 ended
                // Level 2's start position is read after A. After the wall hit the ball must be
                // within 2 px of it.
                Vector2 start = GameHarness.Get<Vector2>(finish, "levelpositionA");
                h.Pad.Stick(true, 0, 1);                  // up, into the wall
                // Stick y 1 is up. The harness writes -32767 to axis 1, because SDL's y axis grows
                // downward.
                h.StepUntil(() => GameHarness.Cues(finish).Contains("boing_"), 5);
                h.Pad.Stick(true, 0, 0);
                h.Step();
                Assert.True(Vector2.Distance(start, GameHarness.Get<GameObject>(finish, "ballA").Position) <= 2);
                Assert.True(GameHarness.Get<bool>(finish, "beginmenu"));   // waits for A at the start again
                Assert.Equal(2, GameHarness.Get<int>(finish, "lvl"));

                h.Press(Buttons.A);
                h.Press(Buttons.Start);                   // select menu: continue, title, hub
                Assert.True(GameHarness.Get<bool>(finish, "selectmenuscreen"));
                h.Press(Buttons.DPadDown);
                // Two presses down pass continue and title and reach the hub entry.
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.A);
                h.WaitFor<MainMenuScreen>();
            }
        }
    }
}
