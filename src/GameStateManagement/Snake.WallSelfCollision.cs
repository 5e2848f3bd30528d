/*
 * Ends the round when the snake's head leaves the play area or overlaps a segment of its own body.
 * WallSelfCollision makes one pass of independent overlap tests on Head: first against GameScreen,
 * then against each named bodypart field in a fixed order. Each hit sets the shared GameOver flag
 * and plays the "crash" cue through soundBank. The method returns nothing, so callers learn the
 * outcome only by reading GameOver afterwards. Head, GameScreen and the body part fields must
 * already hold the positions to be judged, because the method reads them but moves nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;


namespace GameStateManagement
{
    public partial class Snake : GameScreen
    {
        /// <summary>
        /// Every test runs on each call because there is no early return and no else. A head
        /// touching the wall and a body part, or several parts at once, sets GameOver more than
        /// once and plays the crash cue once per hit. The method only ever writes true to GameOver
        /// and never clears it, so a flag set on an earlier call stays set as far as this code is
        /// concerned.
        /// </summary>
        public void WallSelfCollision()
        {
            //wall collision
            //You die if you hit the outside wall
            if (!Head.Intersects(GameScreen))
            {
                // The condition is negated, so the wall test fails only once the head no longer
                // overlaps GameScreen at all. A head that straddles the edge still counts as
                // inside. For example, with GameScreen spanning x 0 to 800, a Head at x 790 to 810
                // still overlaps and play goes on. A Head at x 805 to 825 overlaps nothing and
                // ends the game.
                GameOver = true;
                // The cue is chosen by its string name, so "crash" must match a cue in the sound
                // bank that soundBank was loaded from. The same literal is repeated in every
                // branch below, so renaming the cue means changing each of them.
                soundBank.PlayCue("crash");
            }

            //self collision
            //hit a piece of your body
            //snake body collision rectangles    
            if (Head.Intersects(bodypartOne))
            {
                // Each body part is tested the same way, by overlap with the head. No test's
                // result feeds into another, so the blocks can be reordered without changing the
                // final flag or the number of cues played.
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // Any part sharing area with the head counts as a collision, whatever its place in the
            // body. The segments nearest the head are not skipped, so a part that still overlaps
            // the head after movement ends the game like any other.
            if (Head.Intersects(bodypartTwo))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // Nothing in this method changes Head, so every test in one call compares against the
            // same head position.
            if (Head.Intersects(bodypartFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFive))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSix))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEleven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwelve))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirteen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourteen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFifteen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSixteen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeventeen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEighteen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNineteen))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwenty))
            {
                // Here the cue plays before the flag is set, the reverse of most branches. Nothing
                // in this method reads GameOver, so the order leaves the same result behind.
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartTwentyOne))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentyTwo))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentyFive))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentySix))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentySeven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentyEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartTwentyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // Adding a body part field means adding a matching block like this one. A field with
            // no block here can overlap the head without ending the game.
            if (Head.Intersects(bodypartThirty))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyOne))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyTwo))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyFive))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtySix))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtySeven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartThirtyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // Each field is read at call time. If a part's bounds are updated later in the same
            // frame, the head is tested against where that part was before the update.
            if (Head.Intersects(bodypartFourty))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyOne))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyTwo))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyFive))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtySix))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtySeven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFourtyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // Overlap between two boxes is the same whichever one is asked, so testing Head
            // against a part gives the same answer as testing the part against Head.
            if (Head.Intersects(bodypartFifty))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftyOne))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftyTwo))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartFiftyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftyFive))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftySix))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartFiftySeven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftyEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartFiftyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSixty))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeventyOne))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeventyTwo))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeventyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeventyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // Another branch with the cue first. As noted above, the order does not change the
            // outcome.
            if (Head.Intersects(bodypartSeventyFive))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartSeventySix))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartSeventySeven))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartSeventyEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartSeventyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEighty))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEightyOne))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEightyTwo))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartEightyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEightyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEightyFive))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartEightySix))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEightySeven))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartEightyEight))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartEightyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // GameOver is a plain assignment, so many overlapping parts in one frame leave the
            // same flag value as one. Only the sound differs, stacking one "crash" cue per hit.
            if (Head.Intersects(bodypartNinety))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetyOne))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartNinetyTwo))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetyThree))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetyFour))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetyFive))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetySix))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetySeven))
            {
                soundBank.PlayCue("crash");
                GameOver = true;
            }

            if (Head.Intersects(bodypartNinetyEight))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            if (Head.Intersects(bodypartNinetyNine))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }

            // This is the last part tested. A head that passes the wall test and misses every part
            // above leaves GameOver as it was on entry, which may already be true from an earlier
            // call.
            if (Head.Intersects(bodypartHundred))
            {
                GameOver = true;
                soundBank.PlayCue("crash");
            }
        }

    }
}
