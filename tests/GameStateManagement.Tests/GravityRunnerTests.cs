using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameStateManagement.Tests
{
    /// <summary>
    /// Gravity Runner (entry 5), with the trial off.
    /// </summary>
    public class GravityRunnerTests
    {
        /// <summary>
        /// The runner and level are read from the screen's fields every time they are needed.
        /// </summary>
        static runner Runner(GravityRunner game) { return GameHarness.Get<runner>(game, "player"); }
        static Level1 Level(GravityRunner game) { return GameHarness.Get<Level1>(game, "currentLevel"); }

        [Fact]
        public void GravityRunnerFlipsDiesOnABlockAndEndsALevelOnItsTimer()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(5);
                GravityRunner game = h.WaitFor<GravityRunner>();
                h.Press(Buttons.A);                       // Play: level 1, 5 lives
                Assert.False(GameHarness.Get<bool>(game, "title"));
                Assert.Equal(1, GameHarness.Get<int>(game, "level"));
                Assert.Equal(5, GameHarness.Get<int>(game, "lives"));
                Assert.IsType<Level1>(Level(game));

                // The runner rests at y 600 on the floor and 150 on the ceiling. A flips it, and
                // each move must finish within 1 s.
                h.StepUntil(() => Runner(game).Y == 600, 1);    // on the floor
                h.Press(Buttons.A);
                h.StepUntil(() => Runner(game).Y == 150, 1);    // flipped to the ceiling
                h.Press(Buttons.A);
                h.StepUntil(() => Runner(game).Y == 600, 1);

                // The floor blocks of level 1 run into a runner that stays on the floor.
                h.StepUntil(() => Runner(game).Dead, 30);
                // One more frame lets the screen note the death.
                h.Step();
                Assert.True(GameHarness.Get<bool>(game, "playerDead"));
                h.Press(Buttons.Start);                   // retry, one life less
                Assert.False(Runner(game).Dead);
                Assert.Equal(4, GameHarness.Get<int>(game, "lives"));

                h.Press(Buttons.A);                       // on the ceiling, above level 1's blocks
                h.StepUntil(() => Level(game).LevelOver, 30);
                Assert.False(Runner(game).Dead);
                Assert.Contains("complete", GameHarness.Cues(game));
                h.Step(2);
                h.Press(Buttons.Start);                   // the next level
                Assert.Equal(2, GameHarness.Get<int>(game, "level"));
                Assert.IsType<Level2>(Level(game));

                h.Press(Buttons.Start);                   // pause, and Back to the title
                Assert.True(GameHarness.Get<bool>(game, "isPaused"));
                h.Press(Buttons.Back);
                Assert.True(GameHarness.Get<bool>(game, "title"));
                h.Press(Buttons.DPadDown);                // Exit
                h.Press(Buttons.A);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void GravityRunnerCrossesLevelSevensPyramidGap()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(5);
                GravityRunner game = h.WaitFor<GravityRunner>();
                h.Press(Buttons.A);                       // Play, then on to level 7
                // Level n lives at allLevels[n - 1]. Both fields change so the level number and
                // the blocks agree.
                GameHarness.Set(game, "level", 7);
                GameHarness.Set(game, "currentLevel", GameHarness.Get<Level1[]>(game, "allLevels")[6]);
                h.Step();                                 // it lays its blocks

                // Its pyramid gap (x 4100-4350): 50-px lanes, at y 400 in the column at 4200 and
                // at y 350 in the one at 4300. Scroll the column at 4100 to the runner, and stand on it.
                foreach (Sprite2 block in Level(game).blocks)
                    block.X -= 3900;
                // Shifted by 3900, the column first at 4200 stands at 300, and the one at 4100
                // stands at 200.
                Sprite2 column = Level(game).blocks.First(b => b.X == 300);
                Runner(game).Y = 350;
                // A, from the moment the column at 4200 is passed: up into the next lane.
                h.StepUntil(() => column.X < 0 || Runner(game).Dead, 3, () => h.Pad.Set(Buttons.A, column.X <= 150));
                // A is released so it does not carry into the next steps.
                h.Pad.Set(Buttons.A, false);
                Assert.False(Runner(game).Dead);
                h.StepUntil(() => Runner(game).Y == 150, 1);    // through, up to the ceiling
            }
        }
    }
}
