/*
 * Shows the player's challenge progress as a menu of 27 challenge entries plus Exit. The
 * constructor first reloads the static Challenges flags. It then builds one MenuEntry per
 * challenge, giving each a description that gains a "COMPLETED: " prefix and a Complete value
 * copied from the same flag. Only Exit has a selection handler, and both Exit and the cancel path
 * go through OnCancel, which saves the flags before closing. All state is read from, and written
 * back through, the static Challenges class.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Menu screen whose challenge entries only display status and carry no action of their own.
    /// </summary>
    class ChallengesScreen : MenuScreen
    {
        /// <summary>
        /// The title shows the completed count against 27, which matches the number of challenge
        /// entries built below; adding or removing a challenge means changing this constant too.
        /// </summary>
        public ChallengesScreen()
            : base("Challenges: " + (Challenges.CompleteCount) + "/27")
        {
            // Loading must come before any flag is read below, because every description and
            // Complete value is taken from the flags at this moment and is not refreshed while the
            // screen is open.
            Challenges.LoadChallenges();
            // Exit is the only entry given a Selected handler, so choosing any challenge entry
            // triggers nothing from this class.
            MenuEntry exitMenuEntry = new MenuEntry("Exit");
            MenuEntry ScoreI = new MenuEntry("ScoreI");
            MenuEntry ScoreII = new MenuEntry("ScoreII");
            MenuEntry ScoreIII = new MenuEntry("ScoreIII");
            MenuEntry ScoreIV = new MenuEntry("ScoreIV");
            MenuEntry ScoreV = new MenuEntry("ScoreV");
            MenuEntry MultiplierI = new MenuEntry("MultiplierI");
            MenuEntry MultiplierII = new MenuEntry("MultiplierII");
            MenuEntry MultiplierIII = new MenuEntry("MultiplierIII");
            MenuEntry MultiplierIV = new MenuEntry("MultiplierIV");
            MenuEntry ChangelingI = new MenuEntry("ChangelingI");
            MenuEntry ChangelingII = new MenuEntry("ChangelingII");
            MenuEntry ChangelingIII = new MenuEntry("ChangelingIII");
            MenuEntry ChangelingIV = new MenuEntry("ChangelingIV");
            MenuEntry Colorist = new MenuEntry("Colorist");
            MenuEntry OneUpI = new MenuEntry("OneUpI");
            MenuEntry OneUpII = new MenuEntry("OneUpII");
            MenuEntry OneUpIII = new MenuEntry("OneUpIII");
            MenuEntry OneUpIV = new MenuEntry("OneUpIV");
            MenuEntry CountdownWizardI = new MenuEntry("CountdownWizardI");
            MenuEntry CountdownWizardII = new MenuEntry("CountdownWizardII");
            MenuEntry CountdownWizardIII = new MenuEntry("CountdownWizardIII");
            // These entries keep Pong in their variable names but are labelled Bounce, and they
            // read the PongWizard flags.
            MenuEntry PongWizardI = new MenuEntry("BounceWizardI");
            MenuEntry PongWizardII = new MenuEntry("BounceWizardII");
            MenuEntry PongWizardIII = new MenuEntry("BounceWizardIII");
            MenuEntry StarShifterWizardI = new MenuEntry("StarShifterWizardI");
            MenuEntry StarShifterWizardII = new MenuEntry("StarShifterWizardII");
            MenuEntry StarShifterWizardIII = new MenuEntry("StarShifterWizardIII");

            // Each description picks between two texts on its flag; for example, with
            // Challenges.ScoreI true the entry reads "COMPLETED: Score 3000 points.", otherwise
            // just the goal. Both texts must be edited together when a goal changes.
            ScoreI.description = (Challenges.ScoreI) ? "COMPLETED: Score 3000 points." : "Score 3000 points";
            ScoreII.description = (Challenges.ScoreII) ? "COMPLETED: Score 10,000 points." : "Score 10,000 points";
            ScoreIII.description = (Challenges.ScoreIII) ? "COMPLETED: Score 25,000 points." : "Score 25,000 points";
            ScoreIV.description = (Challenges.ScoreIV) ? "COMPLETED: Score 100,000 points." : "Score 100,000 points";
            ScoreV.description = (Challenges.ScoreV) ? "COMPLETED: Score 1,000,000 points." : "Score 1,000,000 points";


            // Multiplier goals are inclusive thresholds of 3, 5, 7 and 10, so a multiplier of
            // exactly 3 already meets MultiplierI.
            MultiplierI.description = (Challenges.MultiplierI) ? "COMPLETED: Score a multiplier of 3 or over." : "Score a multiplier of 3 or over.";
            MultiplierII.description = (Challenges.MultiplierII) ? "COMPLETED: Score a multiplier of 5 or over." : "Score a multiplier of 5 or over.";
            MultiplierIII.description = (Challenges.MultiplierIII) ? "COMPLETED: Score a multiplier of 7 or over." : "Score a multiplier of 7 or over.";
            MultiplierIV.description = (Challenges.MultiplierIV) ? "COMPLETED: Score a multiplier of 10 or over." : "Score a multiplier of 10 or over.";

            // The Changeling entries are driven by the Consecutive flags, so the entry name and
            // the flag name differ here.
            ChangelingI.description = (Challenges.ConsecutiveI) ? "COMPLETED: Take 5 enemies without taking the same color twice in a row." : "Take 5 enemies without taking the same color twice in a row.";
            ChangelingII.description = (Challenges.ConsecutiveII) ? "COMPLETED: Take 10 enemies without taking the same color twice in a row." : "Take 10 enemies without taking the same color twice in a row.";
            ChangelingIII.description = (Challenges.ConsecutiveIII) ? "COMPLETED: Take 15 enemies without taking the same color twice in a row." : "Take 15 enemies without taking the same color twice in a row.";
            ChangelingIV.description = (Challenges.ConsecutiveIV) ? "COMPLETED: Take 20 enemies without taking the same color twice in a row." : "Take 20 enemies without taking the same color twice in a row.";

            // Colorist is the one challenge without tiers.
            Colorist.description = (Challenges.Colorist) ? "COMPLETED: Take 15 of a single color without changing." : "Take 15 of a single color without changing.";

            OneUpI.description = (Challenges.OneUpI) ? "COMPLETED: Collect  1 extra life in one game." : "Collect  1 extra life in one game.";
            OneUpII.description = (Challenges.OneUpII) ? "COMPLETED: Collect  3 extra lives in one game." : "Collect  3 extra life in one game.";
            OneUpIII.description = (Challenges.OneUpIII) ? "COMPLETED: Collect  6 extra lives in one game." : "Collect  6 extra life in one game.";
            OneUpIV.description = (Challenges.OneUpIV) ? "COMPLETED: Collect  10 extra lives in one game." : "Collect  10 extra life in one game.";

            // Countdown entries read flags spelled CountDownWizard, with a capital D, unlike the
            // variable names.
            CountdownWizardI.description = (Challenges.CountDownWizardI) ? "COMPLETED: Last 5 minutes in Countdown." : "Last 5 minutes in Countdown.";
            CountdownWizardII.description = (Challenges.CountDownWizardII) ? "COMPLETED: Last 10 minutes in Countdown." : "Last 10 minutes in Countdown.";
            CountdownWizardIII.description = (Challenges.CountDownWizardIII) ? "COMPLETED: Last 20 minutes in Countdown." : "Last 20 minutes in Countdown.";

            PongWizardI.description = (Challenges.PongWizardI) ? "COMPLETED: Bounce the ball 15 times in Bounce." : "Bounce the ball 15 times in Bounce.";
            PongWizardII.description = (Challenges.PongWizardII) ? "COMPLETED: Bounce the ball 30 times in Bounce." : "Bounce the ball 30 times in Bounce.";
            PongWizardIII.description = (Challenges.PongWizardIII) ? "COMPLETED: Bounce the ball 45 times in Bounce." : "Bounce the ball 45 times in Bounce.";

            StarShifterWizardI.description = (Challenges.StarShifterWizardI) ? "COMPLETED: Collect 5 stars in Star Shifter." : "Collect 5 stars in Star Shifter.";
            StarShifterWizardII.description = (Challenges.StarShifterWizardII) ? "COMPLETED: Collect 15 stars in Star Shifter." : "Collect 15 stars in Star Shifter.";
            StarShifterWizardIII.description = (Challenges.StarShifterWizardIII) ? "COMPLETED: Collect 30 stars in Star Shifter." : "Collect 30 stars in Star Shifter.";

            // Complete repeats each description's flag as a separate boolean on the entry; keep
            // this list aligned with the descriptions above so an entry's text and status agree.
            ScoreI.Complete = Challenges.ScoreI;
            ScoreII.Complete = Challenges.ScoreII;
            ScoreIII.Complete = Challenges.ScoreIII;
            ScoreIV.Complete = Challenges.ScoreIV;
            ScoreV.Complete = Challenges.ScoreV;
            MultiplierI.Complete = (Challenges.MultiplierI);
            MultiplierII.Complete = Challenges.MultiplierII;
            MultiplierIII.Complete = Challenges.MultiplierIII;
            MultiplierIV.Complete = Challenges.MultiplierIV;
            ChangelingI.Complete = Challenges.ConsecutiveI;
            ChangelingII.Complete = Challenges.ConsecutiveII;
            ChangelingIII.Complete = Challenges.ConsecutiveIII;
            ChangelingIV.Complete = Challenges.ConsecutiveIV;
            Colorist.Complete = Challenges.Colorist;
            OneUpI.Complete = Challenges.OneUpI;
            OneUpII.Complete = Challenges.OneUpII;
            OneUpIII.Complete = Challenges.OneUpIII;
            OneUpIV.Complete = Challenges.OneUpIV;
            CountdownWizardI.Complete = Challenges.CountDownWizardI;
            CountdownWizardII.Complete = Challenges.CountDownWizardII;
            CountdownWizardIII.Complete = Challenges.CountDownWizardIII;
            PongWizardI.Complete = Challenges.PongWizardI;
            PongWizardII.Complete = Challenges.PongWizardII;
            PongWizardIII.Complete = Challenges.PongWizardIII;
            StarShifterWizardI.Complete = Challenges.StarShifterWizardI;
            StarShifterWizardII.Complete = Challenges.StarShifterWizardII;
            StarShifterWizardIII.Complete = Challenges.StarShifterWizardIII;

            // Routing Exit to OnCancel makes selecting Exit and cancelling the screen share one
            // save-then-close path.
            exitMenuEntry.Selected += OnCancel;
            // Insertion order is the menu order: Exit at index 0, then the challenges grouped by
            // family in ascending tier.
            MenuEntries.Add(exitMenuEntry);
            MenuEntries.Add(ScoreI);
            MenuEntries.Add(ScoreII);
            MenuEntries.Add(ScoreIII);
            MenuEntries.Add(ScoreIV);
            MenuEntries.Add(ScoreV);
            MenuEntries.Add(MultiplierI);
            MenuEntries.Add(MultiplierII);
            MenuEntries.Add(MultiplierIII);
            MenuEntries.Add(MultiplierIV);
            MenuEntries.Add(ChangelingI);
            MenuEntries.Add(ChangelingII);
            MenuEntries.Add(ChangelingIII);
            MenuEntries.Add(ChangelingIV);
            MenuEntries.Add(Colorist);
            MenuEntries.Add(OneUpI);
            MenuEntries.Add(OneUpII);
            MenuEntries.Add(OneUpIII);
            MenuEntries.Add(OneUpIV);
            MenuEntries.Add(CountdownWizardI);
            MenuEntries.Add(CountdownWizardII);
            MenuEntries.Add(CountdownWizardIII);
            MenuEntries.Add(PongWizardI);
            MenuEntries.Add(PongWizardII);
            MenuEntries.Add(PongWizardIII);
            MenuEntries.Add(StarShifterWizardI);
            MenuEntries.Add(StarShifterWizardII);
            MenuEntries.Add(StarShifterWizardIII);
        }

        /// <summary>
        /// Persists the challenge flags through Challenges.SaveChallenges and then closes the
        /// screen; the save runs on every exit even though this screen changes no flag itself.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            Challenges.SaveChallenges();
            ExitScreen();
        }
    }
}
