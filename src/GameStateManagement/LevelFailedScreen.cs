#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Shown when a level is failed; closes itself after a few seconds.
    /// </summary>
    class LevelFailedScreen : MenuScreen
    {
        /// <summary>
        /// Selecting this blank entry runs OnCancel, so the player can leave before the timer runs
        /// out.
        /// </summary>
        MenuEntry done;

        double timer;
        bool active;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LevelFailedScreen()
            : base("  Level Failed\nReloading Level", false)
        {
            // Create our menu entries.
            active = true;

            done = new MenuEntry(string.Empty);
            // Hook up menu event handlers.
            done.Selected += OnCancel;



            // Add entries to the menu.
            MenuEntries.Add(done);

            
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            timer = timer + gameTime.ElapsedGameTime.TotalMilliseconds;
            // The timer counts on every Update, even while covered, and the flag makes sure
            // ExitScreen is called only once while the screen transitions off.
            if (active && timer > 4000)
            {
                active = false;
                ExitScreen();

        }

        }
    }
}
