/*
 * Presents the game modes as a menu and starts the chosen one. Field initializers create every
 * entry. The constructor then locks modes by the current Challenges.CompleteCount, writes each
 * description with a lock notice where needed, wires one handler per mode and adds Exit followed
 * by the ten modes. Normal always starts; a locked mode ignores selection, and five of the
 * unlockable modes also refuse to start in trial mode, showing a message box instead. A chosen
 * mode is started through LoadingScreen.Load with the selecting player's index.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using System.Collections.Generic;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Lets the player pick a game mode. Modes unlock as more
    /// challenges are completed.
    /// </summary>
    class SelectModeScreen : MenuScreen
    {
        /// <summary>
        /// Lock state is computed once here, so completing challenges while this screen stays open
        /// unlocks nothing until a new SelectModeScreen is built.
        /// </summary>
        public SelectModeScreen()
            : base("Select Mode")
        {

            // Modes unlock in pairs at 3, 6, 10 and 15 completed challenges, and Hunted alone at
            // 21. For example, a count of 7 passes the 3 and 6 checks and fails the 10 check,
            // leaving Star Shifter, Countdown, Fixed and Unique open and the other five locked.
            // Each check sets Locked both ways, so the result depends only on the count.
            if(Challenges.CompleteCount >= 3)
                starshifterGameMenuEntry.Locked = false;
            else
                starshifterGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 3)
                countdownGameMenuEntry.Locked = false;
            else
                countdownGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 6)
                fixedGameMenuEntry.Locked = false;
            else
                fixedGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 6)
                uniqueGameMenuEntry.Locked = false;
            else
                uniqueGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 10)
                changelingGameMenuEntry.Locked = false;
            else
                changelingGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 10)
                pongGameMenuEntry.Locked = false;
            else
                pongGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 15)
                stationaryGameMenuEntry.Locked = false;
            else
                stationaryGameMenuEntry.Locked = true;
            if (Challenges.CompleteCount >= 15)
                hunterGameMenuEntry.Locked = false;
            else
                hunterGameMenuEntry.Locked = true;
            // Hunted has the highest threshold, 21, and no other mode shares it.
            if (Challenges.CompleteCount >= 21)
                huntedGameMenuEntry.Locked = false;
            else
                huntedGameMenuEntry.Locked = true;
            // The screen starts with an empty button list, so it ends up holding just "OK", which
            // the message box calls select by default through index 0.
            MBOPTIONS.Add("OK");
            // Normal has no lock, so its description has no locked variant.
            normalGameMenuEntry.description = "Use the XYAB buttons to change colors and collide with similar colored enemies to gain points or stars to gain extra lives. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over. Colliding with stars of a different color is an instant game over.";
		    // Locked descriptions prepend a notice naming the threshold; that number is plain text
		    // and must be kept equal to the matching CompleteCount check above.
		    starshifterGameMenuEntry.description = (starshifterGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 3 CHALLENGES TO UNLOCK Collide with stars to change color and collide with similar colored enemies to gain points. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over." : "Collide with stars to change color and collide with similar colored enemies to gain points. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over.";
		    countdownGameMenuEntry.description = (countdownGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 3 CHALLENGES TO UNLOCK Use the XYAB buttons to change colors and collide with similar coloured enemies to gain points or stars to gain extra time. Colliding with enemies of a different color causes you to lose time. Run out of time and the game is over. Colliding with stars of a different color is an instant game over." : "Use the XYAB buttons to change colors and collide with similar coloured enemies to gain points or stars to gain extra time. Colliding with enemies of a different color causes you to lose time. Run out of time and the game is over. Colliding with stars of a different color is an instant game over.";
		    fixedGameMenuEntry.description = (fixedGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 6 CHALLENGES TO UNLOCK Collide with similar coloured enemies to gain points or stars to gain extra lives. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over. Colliding with stars of a different color is an instant game over." : "Collide with similar coloured enemies to gain points or stars to gain extra lives. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over. Colliding with stars of a different color is an instant game over.";
		    uniqueGameMenuEntry.description = (uniqueGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 6 CHALLENGES TO UNLOCK Avoid all enemies and gain points over time. Colliding with an enemy causes you to lose a life. Colliding with a star is an instant game over." : "Avoid all enemies and gain points over time. Colliding with an enemy causes you to lose a life. Colliding with a star is an instant game over.";
		    changelingGameMenuEntry.description = (changelingGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 10 CHALLENGES TO UNLOCK Color changes randomly. Collide with similar coloured enemies to gain points or stars to gain extra lives. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over. Colliding with stars of a different color is an instant game over." : "Color changes randomly. Collide with similar coloured enemies to gain points or stars to gain extra lives. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over. Colliding with stars of a different color is an instant game over.";
		    pongGameMenuEntry.description = (pongGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 10 CHALLENGES TO UNLOCK Emulation of the classic game, Table Tennis. Bounce the ball and match its color to gain points. Missing the ball or not matching it's color causes you to lose a life. Lose all lives and the game is over." : "Emulation of the classic game, Table Tennis. Bounce the ball and match its color to gain points. Missing the ball or not matching it's color causes you to lose a life. Lose all lives and the game is over.";
		    stationaryGameMenuEntry.description = (stationaryGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 15 CHALLENGES TO UNLOCK Unable to move. Use the XYAB buttons to change colors and collide with similar coloured enemies to gain points. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over." : "Unable to move. Use the XYAB buttons to change colors and collide with similar coloured enemies to gain points. Colliding with enemies of a different color causes you to lose a life. Lose all your lives and the game is over.";
		    hunterGameMenuEntry.description = (hunterGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 15 CHALLENGES TO UNLOCK Enemies avoid you. Use the XYAB buttons to change colors and collide with similar coloured enemies to gain points or stars to gain extra time. Colliding with enemies of a different color causes you to lose time. Run out of time and the game is over. Colliding with stars of a different color is an instant game over." : "Enemies avoid you. Use the XYAB buttons to change colors and collide with similar coloured enemies to gain points or stars to gain extra time. Colliding with enemies of a different color causes you to lose time. Run out of time and the game is over. Colliding with stars of a different color is an instant game over.";
		    huntedGameMenuEntry.description = (huntedGameMenuEntry.Locked) ? "MODE LOCKED: COMPLETE 21 CHALLENGES TO UNLOCK Avoid all enemies as they chase you and gain points over time. Colliding with an enemy causes you to lose a life. Colliding with a star is an instant game over." : "Avoid all enemies as they chase you and gain points over time. Colliding with an enemy causes you to lose a life. Colliding with a star is an instant game over.";

            // Handlers are attached to every mode even when locked; each handler rechecks Locked
            // itself, which is what makes a locked entry inert.
            normalGameMenuEntry.Selected += normalGameMenuEntrySelected;
            starshifterGameMenuEntry.Selected += starshifterGameMenuEntrySelected;
            countdownGameMenuEntry.Selected += countdownGameMenuEntrySelected;
            fixedGameMenuEntry.Selected += fixedGameMenuEntrySelected;
            uniqueGameMenuEntry.Selected += uniqueGameMenuEntrySelected;
            changelingGameMenuEntry.Selected += changelingGameMenuEntrySelected;
            pongGameMenuEntry.Selected += pongGameMenuEntrySelected;
            stationaryGameMenuEntry.Selected += stationaryGameMenuEntrySelected;
            hunterGameMenuEntry.Selected += hunterGameMenuEntrySelected;
            huntedGameMenuEntry.Selected += huntedGameMenuEntrySelected;

            // Exit shares OnCancel with the cancel input, so both leave the same way.
            exitMenuEntry.Selected += OnCancel;
            // Exit goes in first, at index 0, followed by the modes in ascending unlock threshold.
            MenuEntries.Add(exitMenuEntry);
            this.MenuEntries.Add(normalGameMenuEntry);
            this.MenuEntries.Add(starshifterGameMenuEntry);
            this.MenuEntries.Add(countdownGameMenuEntry);
            this.MenuEntries.Add(fixedGameMenuEntry);
            this.MenuEntries.Add(uniqueGameMenuEntry);
            this.MenuEntries.Add(changelingGameMenuEntry);
            this.MenuEntries.Add(pongGameMenuEntry);
            this.MenuEntries.Add(stationaryGameMenuEntry);
            this.MenuEntries.Add(hunterGameMenuEntry);
            this.MenuEntries.Add(huntedGameMenuEntry);
        }
        /// <summary>
        /// Body text for the trial message box shared by the five trial-restricted handlers.
        /// </summary>
        String msg = "You cannot play this game mode in the trial version of Arcade Of Neon. Please purchase Arcade Of Neon to unlock this game mode and many more.";
        /// <summary>
        /// Button labels passed to Guide.BeginShowMessageBox; filled in the constructor.
        /// </summary>
        List<String> MBOPTIONS = new List<String>();
        /// <summary>
        /// These field initializers run before the constructor body, so the constructor can set the
        /// entries up directly.
        /// </summary>
        MenuEntry normalGameMenuEntry = new MenuEntry("Normal");
        MenuEntry starshifterGameMenuEntry = new MenuEntry("Star Shifter");
        MenuEntry countdownGameMenuEntry = new MenuEntry("Countdown");
        MenuEntry fixedGameMenuEntry = new MenuEntry("Fixed");
        MenuEntry uniqueGameMenuEntry = new MenuEntry("Unique");
        MenuEntry changelingGameMenuEntry = new MenuEntry("Changeling");
        MenuEntry pongGameMenuEntry = new MenuEntry("Bounce");
        MenuEntry stationaryGameMenuEntry = new MenuEntry("Stationary");
        MenuEntry hunterGameMenuEntry = new MenuEntry("Hunter");
        MenuEntry huntedGameMenuEntry = new MenuEntry("Hunted");
        MenuEntry exitMenuEntry = new MenuEntry("Exit");
        
        /// <summary>
        /// Normal starts without any lock or trial check.
        /// </summary>
        void normalGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // A new mode screen instance is built on each selection and handed to
            // LoadingScreen.Load along with the player who chose it.
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new NormalMode());
        }

        /// <summary>
        /// Selecting a locked entry returns without feedback; the locked description is the only
        /// hint to the player.
        /// </summary>
        void starshifterGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!starshifterGameMenuEntry.Locked)
            {
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new StarShifterMode());
            }
        }

        /// <summary>
        /// Countdown, Fixed and Unique follow the Star Shifter pattern: ignore the selection while
        /// locked, otherwise load; none of them checks trial mode.
        /// </summary>
        void countdownGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!countdownGameMenuEntry.Locked)
            {
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new CountdownMode());
            }
        }

        void fixedGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!fixedGameMenuEntry.Locked)
            {
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new FixedMode());
            }
        }

        void uniqueGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!uniqueGameMenuEntry.Locked)
            {
                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new UniqueMode());
            }
        }

        /// <summary>
        /// The lock check comes first, so a trial player who has not reached 10 challenges gets no
        /// message box; only one who has unlocked the mode does.
        /// </summary>
        void changelingGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!changelingGameMenuEntry.Locked)
            {
                // Guide.IsTrialMode is read at selection time, not when the screen is built.
                if (Guide.IsTrialMode)
                {
                    // The call is asynchronous and passes no callback or state, so the box's
                    // result is ignored and the mode is not started.
                    Guide.BeginShowMessageBox("Locked", msg, MBOPTIONS, 0, MessageBoxIcon.None, null, null);
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new ChangelingMode());
                }
            }
        }

        /// <summary>
        /// Same lock-then-trial pattern as Changeling, starting PongMode for the Bounce entry.
        /// </summary>
        void pongGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!pongGameMenuEntry.Locked)
            {
                if (Guide.IsTrialMode)
                {
                    Guide.BeginShowMessageBox("Locked", msg, MBOPTIONS, 0, MessageBoxIcon.None, null, null);
                }
                else
                    LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new PongMode());
            }
        }

        /// <summary>
        /// Same pattern, starting StationaryMode once 15 challenges are complete and the game is
        /// not a trial.
        /// </summary>
        void stationaryGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!stationaryGameMenuEntry.Locked)
            {
                if (Guide.IsTrialMode)
                {
                    Guide.BeginShowMessageBox("Locked", msg, MBOPTIONS, 0, MessageBoxIcon.None, null, null);
                }
                else
                    LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new StationaryMode());
            }
        }

        /// <summary>
        /// Same pattern for Hunter, which shares the 15 threshold with Stationary.
        /// </summary>
        void hunterGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!hunterGameMenuEntry.Locked)
            {
                if (Guide.IsTrialMode)
                {
                    Guide.BeginShowMessageBox("Locked", msg, MBOPTIONS, 0, MessageBoxIcon.None, null, null);
                }
                else
                    LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new HunterMode());
            }
        }

        /// <summary>
        /// Same pattern for Hunted, the last mode to unlock.
        /// </summary>
        void huntedGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (!huntedGameMenuEntry.Locked)
            {
                if (Guide.IsTrialMode)
                {
                    Guide.BeginShowMessageBox("Locked", msg, MBOPTIONS, 0, MessageBoxIcon.None, null, null);
                }
                else
                    LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new HuntedMode());
            }
        }

        /// <summary>
        /// Closes the screen without saving anything, since nothing here changes persistent state.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            ExitScreen();
        }
            
    }
}
