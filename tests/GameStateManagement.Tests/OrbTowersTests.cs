/*
 * Plays Orb Towers with the trial off through the harness. A helper opens it as far as the map.
 * The tests then move the build cursor tile by tile, build, upgrade and sell a tower, start waves,
 * and check the player's money against each enemy's bounty. Player and wave state are read by
 * reflection from the screen's player and waveManager fields, so the assertions follow the game's
 * own numbers.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameStateManagement.Tests
{
    /// <summary>
    /// Orb Towers (entry 3), with the trial off.
    /// </summary>
    public class OrbTowersTests
    {
        /// <summary>
        /// Entry 3, then A twice: past the title into the story, then onto the map. The two extra
        /// steps let the map's first updates run before the cursor moves.
        /// </summary>
        static OrbTowers Open(GameHarness h)
        {
            h.OpenEntry(3);
            OrbTowers game = h.WaitFor<OrbTowers>();
            h.Press(Buttons.A);                           // Play: the story
            Assert.True(GameHarness.Get<bool>(game, "startGame"));
            h.Press(Buttons.A);                           // the map
            h.Step(2);
            return game;
        }

        static Player Player(OrbTowers game) { return GameHarness.Get<Player>(game, "player"); }
        static WaveManager Waves(OrbTowers game) { return GameHarness.Get<WaveManager>(game, "waveManager"); }

        /// <summary>
        /// Moves the cursor from the top left tile to another.
        /// </summary>
        static void MoveCursor(GameHarness h, int x, int y)
        {
            // This assumes the cursor is on the top left tile. Each step is a full press, so x =
            // 9, y = 2 means nine presses right and two down.
            for (int i = 0; i < x; i++) h.Press(Buttons.DPadRight);
            for (int i = 0; i < y; i++) h.Press(Buttons.DPadDown);
        }

        [Fact]
        public void OrbTowersBuildsAHeroThatKillsForItsBountyAndUpgradesAndSells()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                OrbTowers game = Open(h);
                Player player = Player(game);

                MoveCursor(h, 9, 2);                      // a path tile: refused
                Assert.False(player.canBuild);
                h.Press(Buttons.A);
                Assert.False(player.showbuildMenu);

                h.Press(Buttons.DPadDown);                // grass in the path's corner
                Assert.True(player.canBuild);
                h.Press(Buttons.A);
                Assert.True(player.showbuildMenu);
                // Money starts at 150. The Aura Hero costs 75 and leaves 75; the Power upgrade
                // costs 60 more and leaves 15.
                Assert.Equal(75, player.buildtowerCost);
                h.Press(Buttons.A);                       // an Aura Hero
                Assert.False(player.showbuildMenu);
                Assert.Equal(150 - 75, player.Money);

                h.Press(Buttons.A);                       // the hero's upgrade menu: Power
                Assert.True(player.showupgradeMenu);
                Assert.Equal("Aura Hero", player.NameTow);
                h.Press(Buttons.A);
                Assert.Equal(150 - 75 - 60, player.Money);
                Assert.Equal(2, player.currentTowerPower);
                h.Press(Buttons.B);

                h.Press(Buttons.X);                       // wave 1
                Assert.Equal(1, Waves(game).Round);
                h.StepUntil(() => Waves(game).Enemies.Count > 0, 3);
                Enemy enemy = Waves(game).Enemies[0];
                Vector2 start = enemy.Position;
                // The bounty is read before the kill, while the enemy is still walking.
                int bounty = enemy.BountyGiven;
                h.StepUntil(() => enemy.IsDead, 30);
                Assert.True(enemy.Position.X > start.X);  // it walked the path
                Assert.True(enemy.CurrentHealth <= 0);    // and the hero killed it
                // The kill adds exactly the bounty to the 15 left after building and upgrading.
                Assert.Equal(150 - 75 - 60 + bounty, player.Money);

                int money = player.Money;
                h.Press(Buttons.A);
                int sell = player.CostSell;
                // Selling refunds half of each amount spent, with integer division: 75 / 2 + 60 /
                // 2 = 37 + 30 = 67.
                Assert.Equal(75 / 2 + 60 / 2, sell);
                h.Press(Buttons.DPadDown);
                // Sell is two entries below the first one, Power, which A chose earlier.
                h.Press(Buttons.DPadDown);                // Sell
                h.Press(Buttons.A);
                Assert.Equal(money + sell, player.Money);
                Assert.True(player.canBuild);             // the tile is free again
            }
        }

        [Fact]
        public void OrbTowersEnemyAtTheEndCostsItsBountyAndExitReturnsToTheHub()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                OrbTowers game = Open(h);
                Player player = Player(game);
                h.Press(Buttons.X);
                h.StepUntil(() => Waves(game).Enemies.Count > 0, 3);
                Enemy enemy = Waves(game).Enemies[0];
                int bounty = enemy.BountyGiven;
                // No tower is built, so the first enemy walks the whole path. IsDead with health
                // still above 0 means it left at the end, and the player loses the bounty instead
                // of earning it.
                h.StepUntil(() => enemy.IsDead, 60);
                Assert.True(enemy.CurrentHealth > 0);
                Assert.Equal(150 - bounty, player.Money);

                // Round is set past 20 directly. One step is enough to set winGame, and A clears
                // it while the game goes on.
                Waves(game).Round = 21;                   // the win, then play goes on
                h.Step();
                Assert.True(GameHarness.Get<bool>(game, "winGame"));
                h.Press(Buttons.A);
                h.Step(2);
                Assert.False(GameHarness.Get<bool>(game, "winGame"));

                h.Press(Buttons.Start);                   // pause: to the title
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.A);
                Assert.True(GameHarness.Get<bool>(game, "isTitle"));
                // On the title, Exit is two entries to the right.
                h.Press(Buttons.DPadRight);
                h.Press(Buttons.DPadRight);               // Exit
                h.Press(Buttons.A);
                h.WaitFor<MainMenuScreen>();
            }
        }
    }
}
