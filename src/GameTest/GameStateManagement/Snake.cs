/*
 * Moves a snake's body forward by one step. Each numbered body segment takes the position its
 * neighbour nearer the head had before the call, and the first segment takes Head's position.
 * Score sets how many segments move: one more for every ten points, so segment n moves only once
 * Score reaches 10 times n, up to segment one hundred at 1000. The copies run from the tail toward
 * the head, so every segment reads its neighbour's old position before that neighbour is
 * overwritten. Head is only read here, so whatever position it holds at call time is what the
 * first segment receives.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
#endregion

namespace GameStateManagement
{
    public partial class Snake : GameScreen
    {
        #region Methods
        /// <summary>
        /// Shifts the active body segments one place along the chain by copying coordinates. The
        /// order matters. If the first segment were set to Head before the second segment copied
        /// from it, the second would get the head's position too, and each later copy would repeat
        /// that, piling every active segment onto Head. Running from segment one hundred down to
        /// segment one lets each segment copy a value not yet changed in this call. Segments above
        /// the active range are neither moved nor reset, so they keep whatever coordinates they
        /// already hold.
        /// </summary>
        public void NewPart()
        {
            
            // Segment one hundred is the last link and needs Score above 999, that is 1000 or
            // more. Each test below lowers the bar by ten for the next segment toward the head.
            if (Score > 999)
            {
                // Y and X are copied as separate assignments; within one segment their order does
                // not matter, because each reads only the other segment's matching coordinate.
                this.bodypartHundred.Y = this.bodypartNinetyNine.Y;
                bodypartHundred.X = bodypartNinetyNine.X;
            }
            // The tests are independent ifs, not else-ifs, so every threshold is checked. Example:
            // Score 995 fails the test for segment one hundred but passes this one and every lower
            // one, so segments one through ninety-nine move and segment one hundred stays where it
            // was.
            if (Score > 989)
            {
                bodypartNinetyNine.Y = bodypartNinetyEight.Y;
                bodypartNinetyNine.X = bodypartNinetyEight.X;
            }
            if (Score > 979)
            {
                bodypartNinetyEight.Y = bodypartNinetySeven.Y;
                bodypartNinetyEight.X = bodypartNinetySeven.X;
            }
            if (Score > 969)
            {
                bodypartNinetySeven.Y = bodypartNinetySix.Y;
                bodypartNinetySeven.X = bodypartNinetySix.X;
            }
            if (Score > 959)
            {
                bodypartNinetySix.Y = bodypartNinetyFive.Y;
                bodypartNinetySix.X = bodypartNinetyFive.X;
            }
            // Segment ninety-five joins at Score 950. Any Score that passes a higher test also
            // passes all lower ones, so the moving segments always form an unbroken run starting
            // at segment one.
            if (Score > 949)
            {
                bodypartNinetyFive.Y = bodypartNinetyFour.Y;
                bodypartNinetyFive.X = bodypartNinetyFour.X;
            }
            if (Score > 939)
            {
                bodypartNinetyFour.Y = bodypartNinetyThree.Y;
                bodypartNinetyFour.X = bodypartNinetyThree.X;
            }
            if (Score > 929)
            {
                bodypartNinetyThree.Y = bodypartNinetyTwo.Y;
                bodypartNinetyThree.X = bodypartNinetyTwo.X;
            }
            if (Score > 919)
            {
                bodypartNinetyTwo.Y = bodypartNinetyOne.Y;
                bodypartNinetyTwo.X = bodypartNinetyOne.X;
            }
            if (Score > 909)
            {
                bodypartNinetyOne.Y = bodypartNinety.Y;
                bodypartNinetyOne.X = bodypartNinety.X;
            }
            // Segment ninety needs Score 900 or more. At exactly 899 this test fails while the one
            // for segment eighty-nine passes, so the tail of the moving run ends at eighty-nine.
            if (Score > 899)
            {
                bodypartNinety.Y = bodypartEightyNine.Y;
                bodypartNinety.X = bodypartEightyNine.X;
            }
            if (Score > 889)
            {
                bodypartEightyNine.Y = bodypartEightyEight.Y;
                bodypartEightyNine.X = bodypartEightyEight.X;
            }
            if (Score > 879)
            {
                bodypartEightyEight.Y = bodypartEightySeven.Y;
                bodypartEightyEight.X = bodypartEightySeven.X;
            }
            if (Score > 869)
            {
                bodypartEightySeven.Y = bodypartEightySix.Y;
                bodypartEightySeven.X = bodypartEightySix.X;
            }
            if (Score > 859)
            {
                bodypartEightySix.Y = bodypartEightyFive.Y;
                bodypartEightySix.X = bodypartEightyFive.X;
            }
            // Segment eighty-five follows from Score 850. Its old position is copied up into
            // segment eighty-six above before this block overwrites it.
            if (Score > 849)
            {
                bodypartEightyFive.Y = bodypartEightyFour.Y;
                bodypartEightyFive.X = bodypartEightyFour.X;
            }
            if (Score > 839)
            {
                bodypartEightyFour.Y = bodypartEightyThree.Y;
                bodypartEightyFour.X = bodypartEightyThree.X;
            }
            if (Score > 829)
            {
                bodypartEightyThree.Y = bodypartEightyTwo.Y;
                bodypartEightyThree.X = bodypartEightyTwo.X;
            }
            if (Score > 819)
            {
                bodypartEightyTwo.Y = bodypartEightyOne.Y;
                bodypartEightyTwo.X = bodypartEightyOne.X;
            }
            if (Score > 809)
            {
                bodypartEightyOne.Y = bodypartEighty.Y;
                bodypartEightyOne.X = bodypartEighty.X;
            }
            // Segment eighty moves from Score 800. The limit is always ten times the segment
            // number minus one, compared with "greater than".
            if (Score > 799)
            {
                bodypartEighty.Y = bodypartSeventyNine.Y;
                bodypartEighty.X = bodypartSeventyNine.X;
            }
            if (Score > 789)
            {
                bodypartSeventyNine.Y = bodypartSeventyEight.Y;
                bodypartSeventyNine.X = bodypartSeventyEight.X;
            }
            if (Score > 779)
            {
                bodypartSeventyEight.Y = bodypartSeventySeven.Y;
                bodypartSeventyEight.X = bodypartSeventySeven.X;
            }
            if (Score > 769)
            {
                bodypartSeventySeven.Y = bodypartSeventySix.Y;
                bodypartSeventySeven.X = bodypartSeventySix.X;
            }
            if (Score > 759)
            {
                bodypartSeventySix.Y = bodypartSeventyFive.Y;
                bodypartSeventySix.X = bodypartSeventyFive.X;
            }
            // Segment seventy-five moves from Score 750. A Score of 760 moves segments one to
            // seventy-six.
            if (Score > 749)
            {
                bodypartSeventyFive.Y = bodypartSeventyFour.Y;
                bodypartSeventyFive.X = bodypartSeventyFour.X;
            }
            if (Score > 739)
            {
                bodypartSeventyFour.Y = bodypartSeventyThree.Y;
                bodypartSeventyFour.X = bodypartSeventyThree.X;
            }
            if (Score > 729)
            {
                bodypartSeventyThree.Y = bodypartSeventyTwo.Y;
                bodypartSeventyThree.X = bodypartSeventyTwo.X;
            }
            if (Score > 719)
            {
                bodypartSeventyTwo.Y = bodypartSeventyOne.Y;
                bodypartSeventyTwo.X = bodypartSeventyOne.X;
            }
            if (Score > 709)
            {
                bodypartSeventyOne.Y = bodypartSeventy.Y;
                bodypartSeventyOne.X = bodypartSeventy.X;
            }
            // Segment seventy moves once Score reaches 700. At that Score, seventy is the last
            // segment that moves in this call.
            if (Score > 699)
            {
                bodypartSeventy.Y = bodypartSixtyNine.Y;
                bodypartSeventy.X = bodypartSixtyNine.X;
            }
            if (Score > 689)
            {
                bodypartSixtyNine.Y = bodypartSixtyEight.Y;
                bodypartSixtyNine.X = bodypartSixtyEight.X;
            }
            if (Score > 679)
            {
                bodypartSixtyEight.Y = bodypartSixtySeven.Y;
                bodypartSixtyEight.X = bodypartSixtySeven.X;
            }
            if (Score > 669)
            {
                bodypartSixtySeven.Y = bodypartSixtySix.Y;
                bodypartSixtySeven.X = bodypartSixtySix.X;
            }
            if (Score > 659)
            {
                bodypartSixtySix.Y = bodypartSixtyFive.Y;
                bodypartSixtySix.X = bodypartSixtyFive.X;
            }
            // Segment sixty-five joins at Score 650. Between 650 and 659 the test just above
            // fails, so segment sixty-six keeps its old position.
            if (Score > 649)
            {
                bodypartSixtyFive.Y = bodypartSixtyFour.Y;
                bodypartSixtyFive.X = bodypartSixtyFour.X;
            }
            if (Score > 639)
            {
                bodypartSixtyFour.Y = bodypartSixtyThree.Y;
                bodypartSixtyFour.X = bodypartSixtyThree.X;
            }
            if (Score > 629)
            {
                bodypartSixtyThree.Y = bodypartSixtyTwo.Y;
                bodypartSixtyThree.X = bodypartSixtyTwo.X;
            }
            if (Score > 619)
            {
                bodypartSixtyTwo.Y = bodypartSixtyOne.Y;
                bodypartSixtyTwo.X = bodypartSixtyOne.X;
            }
            if (Score > 609)
            {
                bodypartSixtyOne.Y = bodypartSixty.Y;
                bodypartSixtyOne.X = bodypartSixty.X;
            }
            // Segment sixty moves from Score 600. Segment fifty-nine is still unchanged at this
            // point, because it is only updated further down.
            if (Score > 599)
            {
                bodypartSixty.Y = bodypartFiftyNine.Y;
                bodypartSixty.X = bodypartFiftyNine.X;
            }
            if (Score > 589)
            {
                bodypartFiftyNine.Y = bodypartFiftyEight.Y;
                bodypartFiftyNine.X = bodypartFiftyEight.X;
            }
            if (Score > 579)
            {
                bodypartFiftyEight.Y = bodypartFiftySeven.Y;
                bodypartFiftyEight.X = bodypartFiftySeven.X;
            }
            if (Score > 569)
            {
                bodypartFiftySeven.Y = bodypartFiftySix.Y;
                bodypartFiftySeven.X = bodypartFiftySix.X;
            }
            if (Score > 559)
            {
                bodypartFiftySix.Y = bodypartFiftyFive.Y;
                bodypartFiftySix.X = bodypartFiftyFive.X;
            }
            // Segment fifty-five follows from Score 550.
            if (Score > 549)
            {
                bodypartFiftyFive.Y = bodypartFiftyFour.Y;
                bodypartFiftyFive.X = bodypartFiftyFour.X;
            }
            if (Score > 539)
            {
                bodypartFiftyFour.Y = bodypartFiftyThree.Y;
                bodypartFiftyFour.X = bodypartFiftyThree.X;
            }
            if (Score > 529)
            {
                bodypartFiftyThree.Y = bodypartFiftyTwo.Y;
                bodypartFiftyThree.X = bodypartFiftyTwo.X;
            }
            if (Score > 519)
            {
                bodypartFiftyTwo.Y = bodypartFiftyOne.Y;
                bodypartFiftyTwo.X = bodypartFiftyOne.X;
            }
            if (Score > 509)
            {
                bodypartFiftyOne.Y = bodypartFifty.Y;
                bodypartFiftyOne.X = bodypartFifty.X;
            }
            // Segment fifty moves from Score 500. With Score 505, segments fifty-one and up stay
            // where they are and segment fifty takes segment forty-nine's old place.
            if (Score > 499)
            {
                bodypartFifty.Y = bodypartFourtyNine.Y;
                bodypartFifty.X = bodypartFourtyNine.X;
            }
            if (Score > 489)
            {
                bodypartFourtyNine.Y = bodypartFourtyEight.Y;
                bodypartFourtyNine.X = bodypartFourtyEight.X;
            }
            if (Score > 479)
            {
                bodypartFourtyEight.Y = bodypartFourtySeven.Y;
                bodypartFourtyEight.X = bodypartFourtySeven.X;
            }
            if (Score > 469)
            {
                bodypartFourtySeven.Y = bodypartFourtySix.Y;
                bodypartFourtySeven.X = bodypartFourtySix.X;
            }
            if (Score > 459)
            {
                bodypartFourtySix.Y = bodypartFourtyFive.Y;
                bodypartFourtySix.X = bodypartFourtyFive.X;
            }
            // Segment forty-five joins at Score 450.
            if (Score > 449)
            {
                bodypartFourtyFive.Y = bodypartFourtyFour.Y;
                bodypartFourtyFive.X = bodypartFourtyFour.X;
            }
            if (Score > 439)
            {
                bodypartFourtyFour.Y = bodypartFourtyThree.Y;
                bodypartFourtyFour.X = bodypartFourtyThree.X;
            }
            if (Score > 429)
            {
                bodypartFourtyThree.Y = bodypartFourtyTwo.Y;
                bodypartFourtyThree.X = bodypartFourtyTwo.X;
            }
            if (Score > 419)
            {
                bodypartFourtyTwo.Y = bodypartFourtyOne.Y;
                bodypartFourtyTwo.X = bodypartFourtyOne.X;
            }
            if (Score > 409)
            {
                bodypartFourtyOne.Y = bodypartFourty.Y;
                bodypartFourtyOne.X = bodypartFourty.X;
            }
            // Segment forty moves from Score 400. Its source, segment thirty-nine, is updated by
            // the next block, after this copy has already read it.
            if (Score > 399)
            {
                bodypartFourty.Y = bodypartThirtyNine.Y;
                bodypartFourty.X = bodypartThirtyNine.X;
            }
            if (Score > 389)
            {
                bodypartThirtyNine.Y = bodypartThirtyEight.Y;
                bodypartThirtyNine.X = bodypartThirtyEight.X;
            }
            if (Score > 379)
            {
                bodypartThirtyEight.Y = bodypartThirtySeven.Y;
                bodypartThirtyEight.X = bodypartThirtySeven.X;
            }
            if (Score > 369)
            {
                bodypartThirtySeven.Y = bodypartThirtySix.Y;
                bodypartThirtySeven.X = bodypartThirtySix.X;
            }
            if (Score > 359)
            {
                bodypartThirtySix.Y = bodypartThirtyFive.Y;
                bodypartThirtySix.X = bodypartThirtyFive.X;
            }
            // Segment thirty-five follows from Score 350.
            if (Score > 349)
            {
                bodypartThirtyFive.Y = bodypartThirtyFour.Y;
                bodypartThirtyFive.X = bodypartThirtyFour.X;
            }
            if (Score > 339)
            {
                bodypartThirtyFour.Y = bodypartThirtyThree.Y;
                bodypartThirtyFour.X = bodypartThirtyThree.X;
            }
            if (Score > 329)
            {
                bodypartThirtyThree.Y = bodypartThirtyTwo.Y;
                bodypartThirtyThree.X = bodypartThirtyTwo.X;
            }
            if (Score > 319)
            {
                bodypartThirtyTwo.Y = bodypartThirtyOne.Y;
                bodypartThirtyTwo.X = bodypartThirtyOne.X;
            }
            if (Score > 309)
            {
                bodypartThirtyOne.Y = bodypartThirty.Y;
                bodypartThirtyOne.X = bodypartThirty.X;
            }
            // Segment thirty moves from Score 300. At Score 299 the moving run stops at segment
            // twenty-nine.
            if (Score > 299)
            {
                bodypartThirty.Y = bodypartTwentyNine.Y;
                bodypartThirty.X = bodypartTwentyNine.X;
            }
            if (Score > 289)
            {
                bodypartTwentyNine.Y = bodypartTwentyEight.Y;
                bodypartTwentyNine.X = bodypartTwentyEight.X;
            }
            if (Score > 279)
            {
                bodypartTwentyEight.Y = bodypartTwentySeven.Y;
                bodypartTwentyEight.X = bodypartTwentySeven.X;
            }
            if (Score > 269)
            {
                bodypartTwentySeven.Y = bodypartTwentySix.Y;
                bodypartTwentySeven.X = bodypartTwentySix.X;
            }
            if (Score > 259)
            {
                bodypartTwentySix.Y = bodypartTwentyFive.Y;
                bodypartTwentySix.X = bodypartTwentyFive.X;
            }
            // Segment twenty-five joins at Score 250.
            if (Score > 249)
            {
                bodypartTwentyFive.Y = bodypartTwentyFour.Y;
                bodypartTwentyFive.X = bodypartTwentyFour.X;
            }
            if (Score > 239)
            {
                bodypartTwentyFour.Y = bodypartTwentyThree.Y;
                bodypartTwentyFour.X = bodypartTwentyThree.X;
            }
            if (Score > 229)
            {
                bodypartTwentyThree.Y = bodypartTwentyTwo.Y;
                bodypartTwentyThree.X = bodypartTwentyTwo.X;
            }
            if (Score > 219)
            {
                bodypartTwentyTwo.Y = bodypartTwentyOne.Y;
                bodypartTwentyTwo.X = bodypartTwentyOne.X;
            }
            if (Score > 209)
            {
                bodypartTwentyOne.Y = bodypartTwenty.Y;
                bodypartTwentyOne.X = bodypartTwenty.X;
            }
            // Segment twenty moves from Score 200. With Score 215, segments one to twenty-one
            // move.
            if (Score > 199)
            {
                bodypartTwenty.Y = bodypartNineteen.Y;
                bodypartTwenty.X = bodypartNineteen.X;
            }
            if (Score > 189)
            {
                bodypartNineteen.Y = bodypartEighteen.Y;
                bodypartNineteen.X = bodypartEighteen.X;
            }
            if (Score > 179)
            {
                bodypartEighteen.Y = bodypartSeventeen.Y;
                bodypartEighteen.X = bodypartSeventeen.X;
            }
            if (Score > 169)
            {
                bodypartSeventeen.Y = bodypartSixteen.Y;
                bodypartSeventeen.X = bodypartSixteen.X;
            }
            if (Score > 159)
            {
                bodypartSixteen.Y = bodypartFifteen.Y;
                bodypartSixteen.X = bodypartFifteen.X;
            }
            // Segment fifteen follows from Score 150.
            if (Score > 149)
            {
                bodypartFifteen.Y = bodypartFourteen.Y;
                bodypartFifteen.X = bodypartFourteen.X;
            }
            if (Score > 139)
            {
                bodypartFourteen.Y = bodypartThirteen.Y;
                bodypartFourteen.X = bodypartThirteen.X;
            }
            if (Score > 129)
            {
                bodypartThirteen.Y = bodypartTwelve.Y;
                bodypartThirteen.X = bodypartTwelve.X;
            }
            if (Score > 119)
            {
                bodypartTwelve.Y = bodypartEleven.Y;
                bodypartTwelve.X = bodypartEleven.X;
            }
            if (Score > 109)
            {
                bodypartEleven.Y = bodypartTen.Y;
                bodypartEleven.X = bodypartTen.X;
            }
            // Segment ten moves from Score 100. The pattern is the same for two-digit limits:
            // segment n needs Score of at least 10 times n.
            if (Score > 99)
            {
                bodypartTen.Y = bodypartNine.Y;
                bodypartTen.X = bodypartNine.X;
            }
            if (Score > 89)
            {
                bodypartNine.Y = bodypartEight.Y;
                bodypartNine.X = bodypartEight.X;
            }
            if (Score > 79)
            {
                bodypartEight.Y = bodypartSeven.Y;
                bodypartEight.X = bodypartSeven.X;
            }
            // Segment seven moves once Score reaches 70. With Score 75, segments one to seven move
            // and segment eight stays.
            if (Score > 69)
            {
                this.bodypartSeven.Y = this.bodypartSix.Y;
                bodypartSeven.X = this.bodypartSix.X;
            }
            if (Score > 59)
            {
                this.bodypartSix.Y = this.bodypartFive.Y;
                bodypartSix.X = this.bodypartFive.X;
            }

            // Segment five moves from Score 50. Segment four is still unchanged at this point,
            // because it is updated in the next block.
            if (Score > 49)
            {
                this.bodypartFive.Y = this.bodypartFour.Y;
                this.bodypartFive.X = this.bodypartFour.X;
            }
            // Segment four joins at Score 40.
            if (Score > 39)
            {
                this.bodypartFour.Y = this.bodypartThree.Y;
                this.bodypartFour.X = this.bodypartThree.X;
            }
            // Segment three moves from Score 30. Example: with Score 35, this test and the two
            // below pass, and every higher test fails. Segment three takes segment two's old
            // position, segment two takes segment one's, and segment one takes Head's. Segments
            // four and up are not touched.
            if (Score > 29)
            {
                this.bodypartThree.Y = this.bodypartTwo.Y;
                this.bodypartThree.X = this.bodypartTwo.X;
            }
            // Segment two moves from Score 20. It must read segment one before the final block
            // overwrites segment one with Head.
            if (Score > 19)
            {
                this.bodypartTwo.Y = this.bodypartOne.Y;
                this.bodypartTwo.X = this.bodypartOne.X;
            }
            // Segment one moves once Score reaches 10. With any Score below 10, including 0 or a
            // negative value, every test fails and the method changes nothing.
            if (Score > 9)
            {
                // Head is the source of the whole shift and is never assigned in this method. If
                // Head has already been moved before the call, segment one lands on Head's new
                // position, not its previous one.
                this.bodypartOne.Y = Head.Y;
                this.bodypartOne.X = Head.X;
            }



        }
        #endregion
    }
}
