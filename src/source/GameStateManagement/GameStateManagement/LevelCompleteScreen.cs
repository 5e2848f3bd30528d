/*
 * Shows a level-complete title, with the level number read from GameplayScreen.currentLevel at
 * construction. After 4 seconds it moves on: to a StatsScreen if the player has unspent stat
 * points, otherwise to a LevelIntroScreen, and then exits.
 */
using Microsoft.Xna.Framework;
using GameStateManagement;

namespace GameStateManagement
{
    class LevelCompleteScreen : MenuScreen
    {
        MenuEntry done;
        double timer;
        bool active;
        Player player;

        public LevelCompleteScreen(Player player)
            : base("Level " + GameplayScreen.currentLevel + " Complete")
        {
            active = true;
            done = new MenuEntry(string.Empty);
            done.Selected += OnCancel;
            MenuEntries.Add(done);
            this.player = player;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            timer += gameTime.ElapsedGameTime.TotalMilliseconds;
            // The active flag makes the transition happen once; base.Update still runs every frame
            // afterwards.
            if (active == true && timer > 4000)
            {
                active = false;

                if (player.getRemainingStatPoints() > 0)
                {
                    // The StatsScreen receives the current strength, speed and charge-time stats
                    // and then the player. It is added under the same controlling player.
                    StatsScreen statsScreen = new StatsScreen(player.getStrengthStat(), player.getSpeedStat(), player.getChargeTimeStat());
                    statsScreen.setPlayer(this.player);
                    ScreenManager.AddScreen(statsScreen, ControllingPlayer);
                }
                else
                {
                    ScreenManager.AddScreen(new LevelIntroScreen(), ControllingPlayer);
                }

                ExitScreen();
            }
            
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

    }
}
