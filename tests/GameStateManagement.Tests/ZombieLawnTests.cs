/*
 * Plays Zombie Outbreak (Game1) and Lawn Runner through the harness. The Zombie tests join hunters
 * from the pads and let the Fight helper aim and shoot on every step through StepUntil's per-step
 * action. They also shop between waves and jump the wave counter to reach the trial's end; a
 * second test joins two pads in the same frame. The Lawn Runner tests open Classic or Arcade mode,
 * steer with the D-pad, and read bombs, dirt patches and enemies from the screen's fields. They
 * also call later enemies' Update directly to check that those enemies turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameStateManagement.Tests
{
    /// <summary>
    /// Zombie Outbreak (entry 0) and Lawn Runner (entry 1).
    /// </summary>
    public class ZombieLawnTests
    {
        /// <summary>
        /// Both lists are fetched again on each call, so the helpers see the game's current hunters
        /// and zombies.
        /// </summary>
        static List<Hunter> Players(Game1 game) { return GameHarness.Get<List<Hunter>>(game, "players"); }
        static List<Zombie> Zombies(Game1 game) { return GameHarness.Get<List<Zombie>>(game, "zombies"); }

        /// <summary>
        /// Points the right stick of each hunter's pad at the nearest zombie and holds the trigger.
        /// </summary>
        static void Fight(GameHarness h, Game1 game)
        {
            // Runs once per step as StepUntil's action. Each hunter drives the pad at the index of
            // its padNum, so PlayerIndex.One uses pad 0.
            foreach (Hunter hunter in Players(game))
            {
                VirtualPad pad = h.Pads[(int)hunter.padNum];
                Zombie target = Zombies(game).OrderBy(z => Vector2.Distance(z.Center, hunter.Center)).FirstOrDefault();
                // With no zombie left, only the right trigger is released; the sticks keep their
                // last values.
                if (target == null) { pad.Trigger(false, false); continue; }
                // aim is in screen coordinates, with y growing downward, while Stick takes +y as
                // up; hence -aim.Y. For a zombie 300 px right and 400 px below, aim is (300, 400)
                // with length 500 > 200. It normalizes to (0.6, 0.8), and both sticks get (0.6,
                // -0.8).
                Vector2 aim = target.Center - hunter.Center;
                bool far = aim.Length() > 200;
                aim.Normalize();
                pad.Stick(false, aim.X, -aim.Y);
                // Within 200 px the left stick is centered, so the hunter stands still and shoots.
                pad.Stick(true, far ? aim.X : 0, far ? -aim.Y : 0);   // walk up to it
                // Trigger(false, ...) is the right trigger, axis 5, held fully down.
                pad.Trigger(false, true);
            }
        }

        static Game1 OpenZombieOutbreak(GameHarness h)
        {
            h.OpenEntry(0);
            Game1 game = h.WaitFor<Game1>();
            h.Press(Buttons.A);                           // Play: the hunters' screen
            Assert.True(GameHarness.Get<bool>(game, "playerScreen"));
            return game;
        }

        [Fact]
        public void ZombieOutbreakPlaysAWaveShopsAndEndsTheTrialAfterWaveFive()
        {
            using (GameHarness h = new GameHarness(trial: true))
            {
                Game1 game = OpenZombieOutbreak(h);
                h.Press(Buttons.A);                       // pad 1 joins
                h.Press(Buttons.DPadRight);               // warrior
                h.Press(Buttons.A);
                Assert.Single(Players(game));
                Assert.Equal("warrior", GameHarness.Get<string[]>(game, "playerType")[0]);
                h.Press(Buttons.Start);
                Assert.True(GameHarness.Get<bool>(game, "story"));
                h.Press(Buttons.A);
                Assert.False(GameHarness.Get<bool>(game, "story"));

                Hunter hunter = Players(game)[0];
                // The assertions below treat getStats[8] as the hunter's Exp and getStats[1] as
                // its max health.
                int exp = hunter.getStats[8];
                h.StepUntil(() => Zombies(game).Count > 0, 10);
                int zombies = Zombies(game).Count;
                // Waits until the zombie count falls below the number seen when zombies first
                // appeared, fighting before every step.
                h.StepUntil(() => Zombies(game).Count < zombies, 30, () => Fight(h, game));
                Assert.Equal(exp + 15, hunter.getStats[8]);  // a kill pays 15 Exp

                // The wave is over when waveGoing turns false, and waveNum then reads 2.
                // Afterwards only the right trigger is let go; the sticks keep Fight's last
                // values.
                h.StepUntil(() => !GameHarness.Get<bool>(game, "waveGoing"), 60, () => Fight(h, game));
                h.Pad.Trigger(false, false);
                Assert.Equal(2, GameHarness.Get<int>(game, "waveNum"));
                exp = hunter.getStats[8];
                int maxHealth = hunter.getStats[1];
                h.Press(Buttons.X);                       // the shop
                // Thirty steps, half a second, pass between opening the shop and moving in it.
                h.Step(30);
                for (int i = 0; i < 3; i++) h.Press(Buttons.DPadDown);
                h.Press(Buttons.A);                       // Upgrade Stats
                h.Press(Buttons.A);                       // Max Health, 250 Exp
                // Max Health costs 250 Exp and raises getStats[1] by 1.
                Assert.Equal(exp - 250, hunter.getStats[8]);
                Assert.Equal(maxHealth + 1, hunter.getStats[1]);
                h.Press(Buttons.X);                       // closes the shop
                h.Step(30);

                // Straight on to the end of wave 5 (no zombie left to spawn).
                GameHarness.Set(game, "waveNum", 5);
                // With waveNum at 5 and nothing spawned, Back ends wave 5 at once. The trial flag
                // then appears within two seconds, with waveNum at 6.
                GameHarness.Set(game, "numSpawned", 0);
                h.Press(Buttons.Back);                    // next wave
                h.StepUntil(() => GameHarness.Get<bool>(game, "trial"), 2);
                Assert.Equal(6, GameHarness.Get<int>(game, "waveNum"));

                // Trigger(true, ...) is the left trigger, axis 4.
                h.Pad.Trigger(true, true);                // LT: back to the hub
                h.Step(3);
                h.Pad.Trigger(true, false);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void ZombieOutbreakTakesTwoPadsJoiningAtOnce()
        {
            using (GameHarness h = new GameHarness(trial: true, pads: 2))
            {
                Game1 game = OpenZombieOutbreak(h);
                // Pad 1's A stays down through pad 0's whole press, so both buttons are down in
                // the same frames.
                h.Pads[1].Set(Buttons.A, true);           // both join in the same frame
                h.Press(Buttons.A);
                h.Pads[1].Set(Buttons.A, false);
                h.Step(3);
                // playersReady has one slot for each of four pads; the first two are set and the
                // other two are not.
                Assert.Equal(new[] { true, true, false, false }, GameHarness.Get<bool[]>(game, "playersReady"));
                h.Pads[1].Set(Buttons.A, true);
                h.Press(Buttons.A);
                h.Pads[1].Set(Buttons.A, false);
                // Sorted, the hunters' padNum values are exactly One and Two.
                Assert.Equal(new[] { PlayerIndex.One, PlayerIndex.Two }, Players(game).Select(p => p.padNum).OrderBy(p => p));
                h.Press(Buttons.Start);
                h.Press(Buttons.A);
                // Start, then A past the story, leaves the title screen with both hunters in play.
                Assert.False(GameHarness.Get<bool>(game, "titleScreen"));
                Assert.Equal(2, Players(game).Count);
            }
        }

        /// <summary>
        /// Entry 1, A to the mode menu, DPadRight for Classic, then A to choose; isArcade mirrors
        /// the choice. The last A starts play.
        /// </summary>
        static LawnRunner OpenLawnRunner(GameHarness h, bool classic)
        {
            h.OpenEntry(1);
            LawnRunner game = h.WaitFor<LawnRunner>();
            h.Press(Buttons.A);                           // Play: Arcade or Classic
            if (classic)
                h.Press(Buttons.DPadRight);
            h.Press(Buttons.A);
            Assert.False(GameHarness.Get<bool>(game, "isTitle"));
            Assert.Equal(!classic, GameHarness.Get<bool>(game, "isArcade"));
            h.Press(Buttons.A);                           // go
            return game;
        }

        static List<BombRunner> Runners(LawnRunner game) { return GameHarness.Get<List<BombRunner>>(game, "bombRunners"); }

        [Fact]
        public void LawnRunnerClassicScoresBombsAndDirtPatches()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                LawnRunner game = OpenLawnRunner(h, classic: true);
                // Runners[0] is the player's runner. It starts out moving right, as the refused
                // left press shows.
                BombRunner runner = Runners(game)[0];
                h.Step(20);
                h.Press(Buttons.DPadLeft);                // no reversing
                Assert.Equal("right", runner.prevDirection);
                // Each turn is held for 10 frames and released for 15. After down, left and up,
                // the runner heads back across its earlier path.
                foreach (Buttons turn in new[] { Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadUp })
                {
                    h.Pad.Set(turn, true);
                    h.Step(10);
                    h.Pad.Set(turn, false);
                    h.Step(15);
                }
                h.StepUntil(() => GameHarness.Get<bool>(game, "roundOver"), 20);   // back over its bombs, into the wall
                int bombs = GameHarness.Get<List<Bomb>>(game, "bombs").Count;
                int dirt = GameHarness.Get<List<Rectangle>>(game, "deadSpots").Count;
                Assert.True(dirt > 0);
                h.Press(Buttons.A);
                // Each bomb that is not a dirt patch scores 50, and each patch takes 50 off. For
                // example, 10 bombs with 3 patches give 7 * 50 - 3 * 50 = 200.
                Assert.Equal((bombs - dirt) * 50 - dirt * 50, GameHarness.Get<int>(game, "score"));
                // After the A that closes the round, rounds reads 4.
                Assert.Equal(4, GameHarness.Get<int>(game, "rounds"));
            }
        }

        [Fact]
        public void LawnRunnerArcadeRunnerDiesOnABombAndTheRoundIsWon()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                LawnRunner game = OpenLawnRunner(h, classic: false);
                // Runners[1] is the first enemy, of type LawnEnemy.
                BombRunner enemy = Runners(game)[1];
                Assert.IsType<LawnEnemy>(enemy);
                h.StepUntil(() => GameHarness.Get<List<Bomb>>(game, "bombs").Count >= 3, 3);
                // Waits until the steps counter reads 0, then moves the enemy onto the first
                // bomb's position.
                h.StepUntil(() => GameHarness.Get<int>(game, "steps") == 0, 1);
                enemy.Position = GameHarness.Get<List<Bomb>>(game, "bombs")[0].Position;   // onto a bomb
                h.StepUntil(() => GameHarness.Get<bool>(game, "winRound"), 1);
                // Afterwards winRound is set, and only the player's runner is left in the list.
                Assert.Single(Runners(game));
                h.Press(Buttons.A);                       // level 2
                Assert.Equal(2, GameHarness.Get<int>(game, "lvl"));

                // The enemies of levels 5 to 20 also turn away from the walls.
                BombRunner[] enemyList = GameHarness.Get<BombRunner[]>(game, "enemyList");
                // Each kind is checked on its own. turned stays true once any enemy of that kind
                // changes direction.
                foreach (Type kind in new[] { typeof(LawnEnemy3), typeof(LawnEnemy4) })
                {
                    bool turned = false;
                    // Update is called directly, outside the harness's frames, with a zero
                    // GameTime and empty bomb and runner lists. This runs up to 300 times or until
                    // the enemy dies.
                    foreach (BombRunner later in enemyList.Where(e => e.GetType() == kind))
                        for (int i = 0; i < 300 && !later.isDead; i++)
                        {
                            string direction = GameHarness.Get<string>(later, "direction");
                            later.Update(new GameTime(), new List<Bomb>(), new List<BombRunner>());
                            // A turn counts only while the position is inside the rectangle from x
                            // 250 to 724 and y 150 to 624. Contains includes the left and top
                            // edges but not the right and bottom ones.
                            turned |= GameHarness.Get<string>(later, "direction") != direction
                                && new Rectangle(250, 150, 475, 475).Contains(later.Position);
                        }
                    Assert.True(turned, kind.Name);
                }

                // A starts level 2. Start pauses, then one press down and A go to the title, whose
                // titleMenu reads main.
                h.Press(Buttons.A);
                h.Press(Buttons.Start);                   // pause, then the title
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.A);
                Assert.True(GameHarness.Get<bool>(game, "isTitle"));
                Assert.Equal("main", GameHarness.Get<string>(game, "titleMenu"));
                h.Press(Buttons.DPadRight);
                h.Press(Buttons.DPadRight);               // Exit
                h.Press(Buttons.A);
                h.WaitFor<MainMenuScreen>();
            }
        }
    }
}
