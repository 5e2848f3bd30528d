/*
 * Tracks which of 27 game challenges the player has finished, keeps a running count of them, and
 * stores both in a save file. Each challenge is a static bool flag. CheckCompletion derives
 * CompleteCount from the flags. SaveChallenges writes the count and then every flag, one per line,
 * through the shared Global.SaveDevice. LoadChallenges reads them back in the same fixed order, so
 * the two methods must list the fields identically for a saved file to load correctly.
 */
using System;
using EasyStorage;
using System.IO;

namespace GameStateManagement
{
    /// <summary>
    /// All state is static, so every screen that reads or sets a flag shares one set of values for
    /// the whole run.
    /// </summary>
    class Challenges
    {
        /// <summary>
        /// All 27 flags start false, and true means that challenge is done; they change only when
        /// other code sets them or LoadChallenges replaces them from the file.
        /// </summary>
        public static bool ScoreI = false, ScoreII = false,
            ScoreIII = false, ScoreIV = false, ScoreV = false,
            MultiplierI = false, MultiplierII = false,
            MultiplierIII = false, MultiplierIV = false,
            ConsecutiveI = false, ConsecutiveII = false,
            ConsecutiveIII = false, ConsecutiveIV = false,
            Colorist = false,
            OneUpI = false, OneUpII = false,
            OneUpIII = false, OneUpIV = false,
            CountDownWizardI = false, CountDownWizardII= false,
            CountDownWizardIII = false, 
            PongWizardI = false, PongWizardII = false,
            PongWizardIII = false,
            StarShifterWizardI = false, StarShifterWizardII= false,
            StarShifterWizardIII = false;

        /// <summary>
        /// This holds whatever value was last computed or loaded, so it can disagree with the flags
        /// until CheckCompletion runs again.
        /// </summary>
        public static int CompleteCount = 0;

        /// <summary>
        /// The method counts down instead of up: it assumes every challenge is done and subtracts
        /// one for each flag still false. For example, if only ScoreI and Colorist are true, the 25
        /// false flags take the count from 27 to 2.
        /// </summary>
        public static void CheckCompletion()
        {
            // 27 is the exact number of flags checked below, so if every flag is true the result
            // is 27, and if none is true it is 0.
            CompleteCount = 27;

            // first the score challenges 1-5
            if (!ScoreI) CompleteCount--;
            if (!ScoreII) CompleteCount--;
            if (!ScoreIII) CompleteCount--;
            if (!ScoreIV) CompleteCount--;
            if (!ScoreV) CompleteCount--;

            // the multiplier is next 6-9
            if (!MultiplierI) CompleteCount--;
            if (!MultiplierII) CompleteCount--;
            if (!MultiplierIII) CompleteCount--;
            if (!MultiplierIV) CompleteCount--;

            // the consecutive challenges are 10-13
            if (!ConsecutiveI) CompleteCount--;
            if (!ConsecutiveII) CompleteCount--;
            if (!ConsecutiveIII) CompleteCount--;
            if (!ConsecutiveIV) CompleteCount--;

            // the colorist is 14
            if (!Colorist) CompleteCount--;

            // the one up challenges are 15-18
            if (!OneUpI) CompleteCount--;
            if (!OneUpII) CompleteCount--;
            if (!OneUpIII) CompleteCount--;
            if (!OneUpIV) CompleteCount--;

            // the countdown wizard challenges are 19-21
            if (!CountDownWizardI) CompleteCount--;
            if (!CountDownWizardII) CompleteCount--;
            if (!CountDownWizardIII) CompleteCount--;

            // the starshifter wizard challenges are 22-24
            if (!StarShifterWizardI) CompleteCount--;
            if (!StarShifterWizardII) CompleteCount--;
            if (!StarShifterWizardIII) CompleteCount--;

            // the pong wizard challenges are 25-27
            if (!PongWizardI) CompleteCount--;
            if (!PongWizardII) CompleteCount--;
            if (!PongWizardIII) CompleteCount--;
            
        }

        public static void LoadChallenges()
        {
            // If no challenge file exists yet, the method loads nothing and every field keeps its
            // current value, which is the all-false default on a fresh start.
            if (Global.SaveDevice.FileExists(Global.containerName, Global.Challenges))
            {
                // The delegate receives the opened file stream and parses 28 lines: the count
                // first, then 27 flags in the order SaveChallenges writes them.
                Global.SaveDevice.Load(Global.containerName, Global.Challenges,
                                    delegate(Stream stream)
                                    {
                                        // Disposing the reader at the end of the block also closes
                                        // the stream it wraps.
                                        using (StreamReader read = new StreamReader(stream))
                                        {
                                            // The saved count is taken as stored and not
                                            // recomputed from the flags; call CheckCompletion
                                            // afterwards if the two must agree.
                                            CompleteCount = Int32.Parse(read.ReadLine());
                                            // Boolean.Parse accepts the "True" and "False" text
                                            // that WriteLine produces for a bool. A missing line
                                            // makes ReadLine return null and Parse throw, which
                                            // leaves the fields already read in this block changed
                                            // and the rest unchanged.
                                            Colorist = Boolean.Parse(read.ReadLine());
                                            ConsecutiveI = Boolean.Parse(read.ReadLine());
                                            ConsecutiveII = Boolean.Parse(read.ReadLine());
                                            ConsecutiveIII = Boolean.Parse(read.ReadLine());
                                            ConsecutiveIV = Boolean.Parse(read.ReadLine());
                                            CountDownWizardI = Boolean.Parse(read.ReadLine());
                                            CountDownWizardII = Boolean.Parse(read.ReadLine());
                                            CountDownWizardIII = Boolean.Parse(read.ReadLine());
                                            MultiplierI = Boolean.Parse(read.ReadLine());
                                            MultiplierII = Boolean.Parse(read.ReadLine());
                                            MultiplierIII = Boolean.Parse(read.ReadLine());
                                            MultiplierIV = Boolean.Parse(read.ReadLine());
                                            OneUpI = Boolean.Parse(read.ReadLine());
                                            OneUpII = Boolean.Parse(read.ReadLine());
                                            OneUpIII = Boolean.Parse(read.ReadLine());
                                            OneUpIV = Boolean.Parse(read.ReadLine());
                                            PongWizardI = Boolean.Parse(read.ReadLine());
                                            PongWizardII = Boolean.Parse(read.ReadLine());
                                            PongWizardIII = Boolean.Parse(read.ReadLine());
                                            ScoreI = Boolean.Parse(read.ReadLine());
                                            ScoreII = Boolean.Parse(read.ReadLine());
                                            ScoreIII = Boolean.Parse(read.ReadLine());
                                            ScoreIV = Boolean.Parse(read.ReadLine());
                                            ScoreV = Boolean.Parse(read.ReadLine());
                                            StarShifterWizardI = Boolean.Parse(read.ReadLine());
                                            StarShifterWizardII = Boolean.Parse(read.ReadLine());
                                            StarShifterWizardIII = Boolean.Parse(read.ReadLine());
                                        }
                                    });
            }
        }
        /// <summary>
        /// The method writes the current count and flags to the file, replacing what was stored
        /// before.
        /// </summary>
        public static void SaveChallenges()
        {
            // When the save device is not ready, the method returns without saving anything and
            // without reporting it.
            if (Global.SaveDevice.IsReady)
            {
                // The delegate reads the static fields when it runs, so it writes the values they
                // hold at that moment, not the values at the time of this call.
                Global.SaveDevice.SaveAsync(Global.containerName, Global.Challenges,
                                                delegate(Stream stream)
                                                {
                                                    // Disposing the writer flushes the buffered lines
                                                    // into the stream before the save finishes.
                                                    using (StreamWriter write = new StreamWriter(stream))
                                                    {
                                                        // The line order below is the file format: adding,
                                                        // removing or reordering a line means making the
                                                        // same change in LoadChallenges, or older files will
                                                        // fill the wrong flags.
                                                        write.WriteLine(CompleteCount);
                                                        write.WriteLine(Colorist);
                                                        write.WriteLine(ConsecutiveI);
                                                        write.WriteLine(ConsecutiveII);
                                                        write.WriteLine(ConsecutiveIII);
                                                        write.WriteLine(ConsecutiveIV);
                                                        write.WriteLine(CountDownWizardI);
                                                        write.WriteLine(CountDownWizardII);
                                                        write.WriteLine(CountDownWizardIII);
                                                        write.WriteLine(MultiplierI);
                                                        write.WriteLine(MultiplierII);
                                                        write.WriteLine(MultiplierIII);
                                                        write.WriteLine(MultiplierIV);
                                                        write.WriteLine(OneUpI);
                                                        write.WriteLine(OneUpII);
                                                        write.WriteLine(OneUpIII);
                                                        write.WriteLine(OneUpIV);
                                                        write.WriteLine(PongWizardI);                                                        
                                                        write.WriteLine(PongWizardII);
                                                        write.WriteLine(PongWizardIII);
                                                        write.WriteLine(ScoreI);
                                                        write.WriteLine(ScoreII);
                                                        write.WriteLine(ScoreIII);
                                                        write.WriteLine(ScoreIV);
                                                        write.WriteLine(ScoreV);
                                                        write.WriteLine(StarShifterWizardI);
                                                        write.WriteLine(StarShifterWizardII);
                                                        write.WriteLine(StarShifterWizardIII);
                                                    }
                                                });
            }
        }

    }
}
