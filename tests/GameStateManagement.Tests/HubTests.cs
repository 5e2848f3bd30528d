/*
 * Runs the hub through the harness: the intro and its pad lock, moves on the four-column grid of
 * twelve entries and its edges, the trial's refusal of an entry, the full game's Drums app and the
 * way back, and the help overlay and quitting. Each test builds its own harness and disposes it
 * before the next.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameStateManagement.Tests
{
    public class HubTests
    {
        [Fact]
        public void StartShowsTheIntroThenTheHubOfTwelveEntries()
        {
            using (GameHarness h = new GameHarness())
            {
                MainMenuScreen hub = h.WaitFor<MainMenuScreen>();
                Assert.Contains(h.Screens, s => s is BackgroundScreen);
                Assert.Equal(12, GameHarness.Get<System.Collections.IList>(hub, "menuEntries").Count);
                // The engine keeps every played cue, so the intro's sound is still in the list
                // when the hub is first found.
                Assert.Contains("ricolasound", GameHarness.Cues(hub));

                // The intro ignores the pad.
                h.Press(Buttons.DPadRight);
                // One press is three frames down and three up; during the intro that leaves
                // selection 0 and plays no move cue.
                Assert.Equal(0, GameHarness.Get<int>(hub, "selectedEntry"));
                Assert.DoesNotContain("move", GameHarness.Cues(hub));

                h.Seconds(5.2);
                h.Press(Buttons.DPadRight);
                h.Press(Buttons.DPadDown);
                // Right then down on four columns gives row 1, column 1, so 1 * 4 + 1 = 5.
                Assert.Equal(5, GameHarness.Get<int>(hub, "selectedEntry"));
                Assert.Contains("move", GameHarness.Cues(hub));

                // The grid's edges hold the selection.
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadDown);
                // From 5 the first down reaches 9, on the last of three rows; the second down has
                // no row to go to and leaves 9.
                Assert.Equal(9, GameHarness.Get<int>(hub, "selectedEntry"));
            }
        }

        [Fact]
        public void TrialOpensOnlyItsEntriesAndTheFullGameOpensDrums()
        {
            using (GameHarness h = new GameHarness(trial: true))
            {
                h.OpenEntry(1);
                // In the trial, entry 1 is refused: a second later the hub is still the only
                // screen, with the wrong cue and no select cue.
                h.Seconds(1);
                MainMenuScreen hub = h.WaitFor<MainMenuScreen>();
                Assert.Contains("wrong", GameHarness.Cues(hub));
                Assert.DoesNotContain("select", GameHarness.Cues(hub));
            }

            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(7);
                Drums drums = h.WaitFor<Drums>();

                h.Press(Buttons.Back);        // closes the app's help
                // Here Back only closes help, and the same Drums instance is still on top.
                Assert.Same(drums, h.WaitFor<Drums>());
                h.Press(Buttons.A);
                h.Press(Buttons.RightShoulder);
                Assert.Equal(new[] { "back", "snare", "symbol2" }, GameHarness.Cues(drums));
                h.Press(Buttons.Back);        // back to the hub
                MainMenuScreen hub = h.WaitFor<MainMenuScreen>();
                // Back on the hub there is no intro sound, and two steps later a single press
                // already moves the selection, with no 5.2 s wait.
                Assert.DoesNotContain("ricolasound", GameHarness.Cues(hub));
                h.Step(2);
                h.Press(Buttons.DPadRight);   // no intro: the hub takes the pad at once
                Assert.Equal(1, GameHarness.Get<int>(hub, "selectedEntry"));
            }
        }

        [Fact]
        public void HelpOverlayClosesWithBackAndBQuits()
        {
            using (GameHarness h = new GameHarness())
            {
                MainMenuScreen hub = h.Hub();
                h.Press(Buttons.X);
                // While the overlay is up, the D-pad leaves selectedEntry as it was.
                Assert.True(GameHarness.Get<bool>(hub, "help"));
                h.Press(Buttons.DPadRight);   // the overlay holds the selection
                Assert.Equal(0, GameHarness.Get<int>(hub, "selectedEntry"));

                h.Press(Buttons.Back);
                Assert.False(GameHarness.Get<bool>(hub, "help"));
                // Back closes the overlay without asking the game to exit; only the B after it
                // does.
                Assert.False(h.ExitRequested);

                h.Press(Buttons.B);
                Assert.True(h.ExitRequested);
            }
        }
    }
}
