/*
 * Each test starts a harness with the trial off, opens one hub entry by its index and waits for
 * that app's screen. It then dismisses the help and drives the app with button presses. It checks
 * the app's state by reading its fields by name. Each test ends by leaving the app and waiting for
 * the main menu to come back, which proves the app exits.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GameStateManagement.Tests
{
    /// <summary>
    /// The hub's apps, each opened from its entry with the trial off.
    /// </summary>
    public class AppTests
    {
        [Fact]
        public void PasswordBuildsAPasswordFromTheChosenOptions()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(9);
                Password password = h.WaitFor<Password>();
                h.Press(Buttons.Back);                       // closes the help
                // With the default options, Y builds a password 10 characters long.
                h.Press(Buttons.Y);
                Assert.Equal(10, GameHarness.Get<string>(password, "password").Length);

                // Down moves to the next option and Left or Right changes it. These steps turn off
                // upper case, lower case and symbols, then shorten the length from 10 to 9.
                h.Press(Buttons.DPadRight);                  // no upper case
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadLeft);                   // no lower case
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadRight);                  // no symbols: numbers only
                h.Press(Buttons.DPadDown);
                h.Press(Buttons.DPadLeft);                   // length 9
                h.Press(Buttons.Y);

                string built = GameHarness.Get<string>(password, "password");
                Assert.Equal(9, built.Length);
                Assert.True(built.All(char.IsDigit), built);
                // The last sound cue played after the build must be "ask".
                Assert.Equal("ask", GameHarness.Cues(password).Last());

                h.Press(Buttons.Back);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void TruthOrDareShowsATruthForAAndADareForB()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(10);
                TruthOrDare app = h.WaitFor<TruthOrDare>();
                h.Press(Buttons.Back);
                // The text is picked at random, so the test only checks that it comes from the
                // truth list for A and from the dare list for B.
                h.Press(Buttons.A);
                Assert.Contains(GameHarness.Get<string>(app, "display"), GameHarness.Get<string[]>(app, "truth"));
                h.Press(Buttons.B);
                Assert.Contains(GameHarness.Get<string>(app, "display"), GameHarness.Get<string[]>(app, "dare"));

                h.Press(Buttons.Back);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void DrawMovesThePencilWithTheRightStickAndDrawsWithY()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(8);
                Draw360 app = h.WaitFor<Draw360>();
                // This app closes its help with B rather than Back, and B also leaves it at the
                // end.
                h.Press(Buttons.B);                          // closes the help
                Rectangle start = GameHarness.Get<Rectangle>(app, "pencil");

                // The stick is pushed fully right and then released, so the pencil should move
                // right only and keep its Y.
                h.Pad.Stick(false, 1, 0);
                h.Step(10);
                h.Pad.Stick(false, 0, 0);
                h.Step(2);
                Rectangle pencil = GameHarness.Get<Rectangle>(app, "pencil");
                Assert.True(pencil.X > start.X);
                Assert.Equal(start.Y, pencil.Y);

                h.Press(Buttons.Y);
                List<Rectangle> drawn = GameHarness.Get<List<Rectangle>>(app, "drawingRects");
                // One Y press leaves exactly one 5 by 5 square, at the pencil's corner.
                Assert.Equal(new[] { new Rectangle(pencil.X, pencil.Y, 5, 5) }, drawn);

                h.Press(Buttons.B);
                h.WaitFor<MainMenuScreen>();
            }
        }

        [Fact]
        public void VelvaniaPagesThroughItsGamesPictures()
        {
            using (GameHarness h = new GameHarness(trial: false))
            {
                h.OpenEntry(11);
                VelvaniaVG app = h.WaitFor<VelvaniaVG>();
                h.Press(Buttons.Back);
                // One press right shows "Finish", a second reaches picture 2, and two presses left
                // return to the first picture, "VelvaniaVG".
                h.Press(Buttons.DPadRight);
                Assert.Equal("Finish", GameHarness.Get<string>(app, "name"));
                h.Press(Buttons.DPadRight);
                Assert.Equal(2, GameHarness.Get<int>(app, "picNum"));
                h.Press(Buttons.DPadLeft);
                h.Press(Buttons.DPadLeft);
                Assert.Equal("VelvaniaVG", GameHarness.Get<string>(app, "name"));

                h.Press(Buttons.Back);
                h.WaitFor<MainMenuScreen>();
            }
        }
    }
}
