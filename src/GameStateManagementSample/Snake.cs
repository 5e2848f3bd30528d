/*
 * Draws the Snake screen in one of two states, picked by TitleScreen: a title menu, or the playing
 * field. On the title menu, the difficulty and exit labels are drawn in lime green when their
 * flags are set. On the playing field, a run of body rectangles is drawn, and how many depends on
 * Score. Then the head, the food, four black rectangles and the text overlays follow. blockmode
 * only picks which texture the snake and food use. Draw reads the partial class's fields and
 * changes none of them, so what appears depends entirely on the state at the moment Draw is
 * called.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
#endregion

namespace GameStateManagement
{
    public partial class Snake : GameScreen
    {

        
        
        #region Draw
        /// <summary>
        /// Everything is queued inside one spriteBatch Begin/End pair, so sprites appear in call
        /// order and each later call paints over earlier ones where they overlap. gameTime is not
        /// used for drawing here and is only passed on to base.Draw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {



            // Clears only the colour target, because ClearOptions.Target is set; the depth value 0
            // and stencil value 0 have no effect with that option. The title gets a white
            // background and the playing field a black one. The same TitleScreen flag decides the
            // branch below, and Draw never changes it, so the clear colour and the content always
            // match.
            if (TitleScreen)
                ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.White, 0, 0);
            else
                ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            // Begin with no arguments queues sprites in deferred order with alpha blending. Every
            // path below reaches End at the bottom of the method. A return or throw added before
            // End would leave the batch open, and the next Begin would then fail.
            spriteBatch.Begin();

            // TitleScreen true draws only the menu. False draws only the game field, its overlays
            // and its text. The trial overlay further down sits outside this choice and can appear
            // in both states.
            if (TitleScreen)
            {

                // The title texture goes first, stretched into titlerect with an untinted white
                // colour, so the menu labels drawn after it appear on top of it.
                spriteBatch.Draw(TitleTex, titlerect, Color.White);

                // Guide.IsTrialMode is the GamerServices trial flag. When it is true, the same
                // label is drawn twice with font2, at x 100 and y 405 and 505, which places it
                // just above the Easy row and level with the Normal row. font2 is used only here;
                // every other string uses font.
                if (Guide.IsTrialMode)
                {
                    spriteBatch.DrawString(font2, "Not In Trial", new Vector2(100, 405), Color.Black);
                    spriteBatch.DrawString(font2, "Not In Trial", new Vector2(100, 505), Color.Black);
                }

                // Each menu label is drawn at a fixed point, in LimeGreen when its flag is true
                // and in black otherwise. The four checks are independent ifs. If several flags
                // were true at once, several labels would turn green, and if none were, all four
                // would stay black. Rows sit at y 450, 500, 550 and 600, 50 pixels apart.
                if (Easy)
                {
                    spriteBatch.DrawString(font, "Easy", new Vector2(350, 450), Color.LimeGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "Easy", new Vector2(350, 450), Color.Black);
                }


                // Normal starts at x 335, 15 pixels left of Easy and Hard at x 350. Any change to
                // its text or font needs its x rechecked against the other rows.
                if (Normal)
                {
                    spriteBatch.DrawString(font, "Normal", new Vector2(335, 500), Color.LimeGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "Normal", new Vector2(335, 500), Color.Black);
                }

                // Hard shares Easy's x of 350 and sits one row step lower, at y 550.
                if (Hard)
                {
                    spriteBatch.DrawString(font, "Hard", new Vector2(350, 550), Color.LimeGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "Hard", new Vector2(350, 550), Color.Black);
                }

                // menuExit is the last row, at x 357 and y 600. It follows the same green-or-black
                // rule as the difficulty flags.
                if (menuExit)
                {
                    spriteBatch.DrawString(font, "Exit", new Vector2(357, 600), Color.LimeGreen);
                }
                else
                {
                    spriteBatch.DrawString(font, "Exit", new Vector2(357, 600), Color.Black);
                }


            }
            else
            {

                    // On the playing field, HeadTex is drawn first and untinted into the
                    // GameScreen member, which here acts as a destination area and not as the base
                    // type. Every body part, the head, the food and the text are drawn after it,
                    // so they all appear on top of it.
                    spriteBatch.Draw(HeadTex, GameScreen, Color.White); 

                // blockmode only swaps the texture: HeadTex when false, blockmodeTex when true.
                // The two branches use the same rectangles, the same Score thresholds and the same
                // tints (Lime, Green, Orange). A change to one branch must be copied to the other,
                // or the two modes will show different snakes.
                if (!blockmode)
                {
                    #region TailShizzzz

                    // The k-th body part is drawn when Score > 10k − 1. For a whole-number score,
                    // the number of parts drawn is Score / 10, capped at 100. Example: Score 35
                    // passes the thresholds 9, 19 and 29 but fails 39, so bodypartOne, Two and
                    // Three are drawn. Score 9 or less draws no part. Each check is a separate if
                    // and not an else-if, so every lower part is drawn along with the highest one
                    // reached.
                    if (Score > 9)
                    {
                        spriteBatch.Draw(HeadTex, bodypartOne, Color.Lime);
                    }

                    // The second part needs Score of at least 20. At Score 20, both the 9 and 19
                    // checks pass, so two parts are drawn. The checks run in ascending order, so a
                    // higher-numbered part paints over a lower one wherever their rectangles
                    // overlap.
                    if (Score > 19)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwo, Color.Lime);
                    }
                    if (Score > 29)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThree, Color.Lime);
                    }
                    if (Score > 39)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFour, Color.Lime);
                    }
                    if (Score > 49)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFive, Color.Lime);
                    }
                    if (Score > 59)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSix, Color.Lime);
                    }
                    if (Score > 69)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeven, Color.Lime);
                    }
                    if (Score > 79)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEight, Color.Lime);
                    }
                    if (Score > 89)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNine, Color.Lime);
                    }
                    // The tenth part appears at Score 100. At that score, bodypartOne through
                    // bodypartTen all pass their checks, giving ten lime rectangles.
                    if (Score > 99)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTen, Color.Lime);
                    }
                    if (Score > 109)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEleven, Color.Lime);
                    }
                    if (Score > 119)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwelve, Color.Lime);
                    }
                    if (Score > 129)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirteen, Color.Lime);
                    }
                    if (Score > 139)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourteen, Color.Lime);
                    }
                    if (Score > 149)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFifteen, Color.Lime);
                    }
                    if (Score > 159)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixteen, Color.Lime);
                    }
                    if (Score > 169)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventeen, Color.Lime);
                    }
                    if (Score > 179)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEighteen, Color.Lime);
                    }
                    if (Score > 189)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNineteen, Color.Lime);
                    }
                    // At Score 200 this is the twentieth check to pass. Score 205 still shows
                    // twenty parts, because the next threshold, 209, needs 210.
                    if (Score > 199)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwenty, Color.Lime);
                    }
                    if (Score > 209)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyOne, Color.Lime);
                    }
                    if (Score > 219)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyTwo, Color.Lime);
                    }
                    if (Score > 229)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyThree, Color.Lime);
                    }
                    if (Score > 239)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyFour, Color.Lime);
                    }
                    if (Score > 249)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyFive, Color.Lime);
                    }
                    if (Score > 259)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentySix, Color.Lime);
                    }
                    if (Score > 269)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentySeven, Color.Lime);
                    }
                    if (Score > 279)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyEight, Color.Lime);
                    }
                    if (Score > 289)
                    {
                        spriteBatch.Draw(HeadTex, bodypartTwentyNine, Color.Lime);
                    }
                    // Score 300 draws thirty parts. The spacing between thresholds is a constant
                    // 10 all the way through, so the visible length grows by one part for every
                    // ten points.
                    if (Score > 299)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirty, Color.Lime);
                    }
                    if (Score > 309)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyOne, Color.Lime);
                    }
                    if (Score > 319)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyTwo, Color.Lime);
                    }
                    if (Score > 329)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyThree, Color.Lime);
                    }
                    if (Score > 339)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyFour, Color.Lime);
                    }
                    if (Score > 349)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyFive, Color.Lime);
                    }
                    if (Score > 359)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtySix, Color.Lime);
                    }
                    if (Score > 369)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtySeven, Color.Lime);
                    }
                    if (Score > 379)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyEight, Color.Lime);
                    }
                    if (Score > 389)
                    {
                        spriteBatch.Draw(HeadTex, bodypartThirtyNine, Color.Lime);
                    }
                    // bodypartFourty is the fortieth rectangle and needs Score of at least 400.
                    // The member names are used exactly as declared.
                    if (Score > 399)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourty, Color.Lime);
                    }
                    if (Score > 409)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyOne, Color.Lime);
                    }
                    if (Score > 419)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyTwo, Color.Lime);
                    }
                    if (Score > 429)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyThree, Color.Lime);
                    }
                    if (Score > 439)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyFour, Color.Lime);
                    }
                    if (Score > 449)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyFive, Color.Lime);
                    }
                    if (Score > 459)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtySix, Color.Lime);
                    }
                    if (Score > 469)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtySeven, Color.Lime);
                    }
                    if (Score > 479)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyEight, Color.Lime);
                    }
                    if (Score > 489)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFourtyNine, Color.Lime);
                    }
                    // The fiftieth part appears at Score 500, halfway through the hundred
                    // rectangles.
                    if (Score > 499)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFifty, Color.Lime);
                    }
                    if (Score > 509)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyOne, Color.Lime);
                    }
                    if (Score > 519)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyTwo, Color.Lime);
                    }
                    if (Score > 529)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyThree, Color.Lime);
                    }
                    if (Score > 539)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyFour, Color.Lime);
                    }
                    if (Score > 549)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyFive, Color.Lime);
                    }
                    if (Score > 559)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftySix, Color.Lime);
                    }
                    if (Score > 569)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftySeven, Color.Lime);
                    }
                    if (Score > 579)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyEight, Color.Lime);
                    }
                    if (Score > 589)
                    {
                        spriteBatch.Draw(HeadTex, bodypartFiftyNine, Color.Lime);
                    }
                    // Score 600 draws sixty parts. Score 599 draws fifty-nine, because it fails
                    // only this check and those above it.
                    if (Score > 599)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixty, Color.Lime);
                    }
                    if (Score > 609)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyOne, Color.Lime);
                    }
                    if (Score > 619)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyTwo, Color.Lime);
                    }
                    if (Score > 629)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyThree, Color.Lime);
                    }
                    if (Score > 639)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyFour, Color.Lime);
                    }
                    if (Score > 649)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyFive, Color.Lime);
                    }
                    if (Score > 659)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtySix, Color.Lime);
                    }
                    if (Score > 669)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtySeven, Color.Lime);
                    }
                    if (Score > 679)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyEight, Color.Lime);
                    }
                    if (Score > 689)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSixtyNine, Color.Lime);
                    }
                    // The seventieth part needs Score 700. Up to this point, every earlier check
                    // has already passed and drawn its part.
                    if (Score > 699)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventy, Color.Lime);
                    }
                    if (Score > 709)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyOne, Color.Lime);
                    }
                    if (Score > 719)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyTwo, Color.Lime);
                    }
                    if (Score > 729)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyThree, Color.Lime);
                    }
                    if (Score > 739)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyFour, Color.Lime);
                    }
                    if (Score > 749)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyFive, Color.Lime);
                    }
                    if (Score > 759)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventySix, Color.Lime);
                    }
                    if (Score > 769)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventySeven, Color.Lime);
                    }
                    if (Score > 779)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyEight, Color.Lime);
                    }
                    if (Score > 789)
                    {
                        spriteBatch.Draw(HeadTex, bodypartSeventyNine, Color.Lime);
                    }
                    // The eightieth part appears at Score 800. With that many parts queued,
                    // overlap order still follows the numbering, with higher numbers on top.
                    if (Score > 799)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEighty, Color.Lime);
                    }
                    if (Score > 809)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyOne, Color.Lime);
                    }
                    if (Score > 819)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyTwo, Color.Lime);
                    }
                    if (Score > 829)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyThree, Color.Lime);
                    }
                    if (Score > 839)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyFour, Color.Lime);
                    }
                    if (Score > 849)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyFive, Color.Lime);
                    }
                    if (Score > 859)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightySix, Color.Lime);
                    }
                    if (Score > 869)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightySeven, Color.Lime);
                    }
                    if (Score > 879)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyEight, Color.Lime);
                    }
                    if (Score > 889)
                    {
                        spriteBatch.Draw(HeadTex, bodypartEightyNine, Color.Lime);
                    }
                    // The ninetieth part needs Score 900. Ten rectangles remain after this one.
                    if (Score > 899)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinety, Color.Lime);
                    }
                    if (Score > 909)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyOne, Color.Lime);
                    }
                    if (Score > 919)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyTwo, Color.Lime);
                    }
                    if (Score > 929)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyThree, Color.Lime);
                    }
                    if (Score > 939)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyFour, Color.Lime);
                    }
                    if (Score > 949)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyFive, Color.Lime);
                    }
                    if (Score > 959)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetySix, Color.Lime);
                    }
                    if (Score > 969)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetySeven, Color.Lime);
                    }
                    if (Score > 979)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyEight, Color.Lime);
                    }
                    if (Score > 989)
                    {
                        spriteBatch.Draw(HeadTex, bodypartNinetyNine, Color.Lime);
                    }
                    // This is the last rectangle. Any Score above 999 draws all one hundred parts,
                    // and higher scores add nothing, because no further rectangle exists. Example:
                    // Score 1500 shows exactly one hundred parts, the same as Score 1000.
                    if (Score > 999)
                    {
                        spriteBatch.Draw(HeadTex, bodypartHundred, Color.Lime);
                    }
                    #endregion
                    // The head is drawn in Green after every body part, so it stays visible
                    // wherever it overlaps one. Moving this call above the threshold checks would
                    // let body parts cover it.
                    spriteBatch.Draw(HeadTex, Head, Color.Green); 

                    // The food is drawn in Orange after the head, so where the food rectangle and
                    // the head overlap, the food shows on top.
                    spriteBatch.Draw(HeadTex, food, Color.Orange);
                }
                else
                { 
                    #region TailShizzzz

                    // This block-mode copy mirrors the threshold list above, but draws with
                    // blockmodeTex. Example: Score 35 again draws bodypartOne to bodypartThree,
                    // only with the other texture.
                    if (Score > 9)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartOne, Color.Lime);
                    }

                    if (Score > 19)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwo, Color.Lime);
                    }
                    if (Score > 29)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThree, Color.Lime);
                    }
                    if (Score > 39)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFour, Color.Lime);
                    }
                    if (Score > 49)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFive, Color.Lime);
                    }
                    if (Score > 59)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSix, Color.Lime);
                    }
                    if (Score > 69)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeven, Color.Lime);
                    }
                    if (Score > 79)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEight, Color.Lime);
                    }
                    if (Score > 89)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNine, Color.Lime);
                    }
                    // As in the other branch, the tenth part appears at Score 100. Keeping the
                    // thresholds identical to the HeadTex branch keeps the snake the same length
                    // when block mode is toggled.
                    if (Score > 99)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTen, Color.Lime);
                    }
                    if (Score > 109)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEleven, Color.Lime);
                    }
                    if (Score > 119)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwelve, Color.Lime);
                    }
                    if (Score > 129)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirteen, Color.Lime);
                    }
                    if (Score > 139)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourteen, Color.Lime);
                    }
                    if (Score > 149)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFifteen, Color.Lime);
                    }
                    if (Score > 159)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixteen, Color.Lime);
                    }
                    if (Score > 169)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventeen, Color.Lime);
                    }
                    if (Score > 179)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEighteen, Color.Lime);
                    }
                    if (Score > 189)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNineteen, Color.Lime);
                    }
                    if (Score > 199)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwenty, Color.Lime);
                    }
                    if (Score > 209)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyOne, Color.Lime);
                    }
                    if (Score > 219)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyTwo, Color.Lime);
                    }
                    if (Score > 229)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyThree, Color.Lime);
                    }
                    if (Score > 239)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyFour, Color.Lime);
                    }
                    if (Score > 249)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyFive, Color.Lime);
                    }
                    if (Score > 259)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentySix, Color.Lime);
                    }
                    if (Score > 269)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentySeven, Color.Lime);
                    }
                    if (Score > 279)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyEight, Color.Lime);
                    }
                    if (Score > 289)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartTwentyNine, Color.Lime);
                    }
                    // Score 300 in block mode also shows thirty parts. Only the texture differs
                    // from the normal branch.
                    if (Score > 299)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirty, Color.Lime);
                    }
                    if (Score > 309)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyOne, Color.Lime);
                    }
                    if (Score > 319)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyTwo, Color.Lime);
                    }
                    if (Score > 329)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyThree, Color.Lime);
                    }
                    if (Score > 339)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyFour, Color.Lime);
                    }
                    if (Score > 349)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyFive, Color.Lime);
                    }
                    if (Score > 359)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtySix, Color.Lime);
                    }
                    if (Score > 369)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtySeven, Color.Lime);
                    }
                    if (Score > 379)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyEight, Color.Lime);
                    }
                    if (Score > 389)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartThirtyNine, Color.Lime);
                    }
                    if (Score > 399)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourty, Color.Lime);
                    }
                    if (Score > 409)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyOne, Color.Lime);
                    }
                    if (Score > 419)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyTwo, Color.Lime);
                    }
                    if (Score > 429)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyThree, Color.Lime);
                    }
                    if (Score > 439)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyFour, Color.Lime);
                    }
                    if (Score > 449)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyFive, Color.Lime);
                    }
                    if (Score > 459)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtySix, Color.Lime);
                    }
                    if (Score > 469)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtySeven, Color.Lime);
                    }
                    if (Score > 479)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyEight, Color.Lime);
                    }
                    if (Score > 489)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFourtyNine, Color.Lime);
                    }
                    // The fiftieth block-mode part needs Score 500, the same threshold as its
                    // HeadTex counterpart.
                    if (Score > 499)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFifty, Color.Lime);
                    }
                    if (Score > 509)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyOne, Color.Lime);
                    }
                    if (Score > 519)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyTwo, Color.Lime);
                    }
                    if (Score > 529)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyThree, Color.Lime);
                    }
                    if (Score > 539)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyFour, Color.Lime);
                    }
                    if (Score > 549)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyFive, Color.Lime);
                    }
                    if (Score > 559)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftySix, Color.Lime);
                    }
                    if (Score > 569)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftySeven, Color.Lime);
                    }
                    if (Score > 579)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyEight, Color.Lime);
                    }
                    if (Score > 589)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartFiftyNine, Color.Lime);
                    }
                    if (Score > 599)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixty, Color.Lime);
                    }
                    if (Score > 609)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyOne, Color.Lime);
                    }
                    if (Score > 619)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyTwo, Color.Lime);
                    }
                    if (Score > 629)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyThree, Color.Lime);
                    }
                    if (Score > 639)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyFour, Color.Lime);
                    }
                    if (Score > 649)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyFive, Color.Lime);
                    }
                    if (Score > 659)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtySix, Color.Lime);
                    }
                    if (Score > 669)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtySeven, Color.Lime);
                    }
                    if (Score > 679)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyEight, Color.Lime);
                    }
                    if (Score > 689)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSixtyNine, Color.Lime);
                    }
                    // Score 700 in block mode draws seventy parts, again with higher-numbered
                    // parts over lower ones.
                    if (Score > 699)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventy, Color.Lime);
                    }
                    if (Score > 709)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyOne, Color.Lime);
                    }
                    if (Score > 719)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyTwo, Color.Lime);
                    }
                    if (Score > 729)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyThree, Color.Lime);
                    }
                    if (Score > 739)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyFour, Color.Lime);
                    }
                    if (Score > 749)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyFive, Color.Lime);
                    }
                    if (Score > 759)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventySix, Color.Lime);
                    }
                    if (Score > 769)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventySeven, Color.Lime);
                    }
                    if (Score > 779)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyEight, Color.Lime);
                    }
                    if (Score > 789)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartSeventyNine, Color.Lime);
                    }
                    if (Score > 799)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEighty, Color.Lime);
                    }
                    if (Score > 809)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyOne, Color.Lime);
                    }
                    if (Score > 819)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyTwo, Color.Lime);
                    }
                    if (Score > 829)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyThree, Color.Lime);
                    }
                    if (Score > 839)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyFour, Color.Lime);
                    }
                    if (Score > 849)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyFive, Color.Lime);
                    }
                    if (Score > 859)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightySix, Color.Lime);
                    }
                    if (Score > 869)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightySeven, Color.Lime);
                    }
                    if (Score > 879)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyEight, Color.Lime);
                    }
                    if (Score > 889)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartEightyNine, Color.Lime);
                    }
                    // The ninetieth block-mode part appears at Score 900, matching the other
                    // branch.
                    if (Score > 899)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinety, Color.Lime);
                    }
                    if (Score > 909)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyOne, Color.Lime);
                    }
                    if (Score > 919)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyTwo, Color.Lime);
                    }
                    if (Score > 929)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyThree, Color.Lime);
                    }
                    if (Score > 939)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyFour, Color.Lime);
                    }
                    if (Score > 949)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyFive, Color.Lime);
                    }
                    if (Score > 959)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetySix, Color.Lime);
                    }
                    if (Score > 969)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetySeven, Color.Lime);
                    }
                    if (Score > 979)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyEight, Color.Lime);
                    }
                    if (Score > 989)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartNinetyNine, Color.Lime);
                    }
                    // The final block-mode part appears above Score 999. As in the other branch,
                    // the count stops at one hundred.
                    if (Score > 999)
                    {
                        spriteBatch.Draw(blockmodeTex, bodypartHundred, Color.Lime);
                    }
                    #endregion
                    // The head is drawn in Green with blockmodeTex after the body parts, so it
                    // sits above them in block mode too.
                    spriteBatch.Draw(blockmodeTex, Head, Color.Green);

                    // The block-mode food is drawn in Orange after the head, so it covers the head
                    // where the two overlap.
                    spriteBatch.Draw(blockmodeTex, food, Color.Orange);
                }

                // The four back rectangles are drawn in black with HeadTex after the snake in both
                // modes. Any body part or head under them is hidden. They come before the score
                // text, so the text stays readable over them.
                spriteBatch.Draw(HeadTex, backOne, Color.Black);
                spriteBatch.Draw(HeadTex, backTwo, Color.Black);
                spriteBatch.Draw(HeadTex, backThree, Color.Black);
                spriteBatch.Draw(HeadTex, backFour, Color.Black);

                // The food is drawn again with blockmodeTex and in Orange, whatever blockmode is.
                // Because this call comes after the back rectangles, the food stays visible even
                // if it overlaps one. In normal mode, it is also drawn over the HeadTex food from
                // earlier.
                spriteBatch.Draw(blockmodeTex, food, Color.Orange);

                // The score is turned into text with ToString and drawn in white at x 100 and y
                // 510. It comes after all sprites, so nothing in this batch covers it.
                spriteBatch.DrawString(font, "Score: " + Score.ToString(), new Vector2(100, 510), Color.White);

                // Only the hint text is drawn here, at y 660, the lowest of the text rows. Draw
                // does not read any input itself.
                spriteBatch.DrawString(font, "Press Y to Toggle Block Mode", new Vector2(100, 660), Color.White);


                // After game over, two white prompts are added at y 560 and 610, between the score
                // row at 510 and the hint at 660. "Game Over" is drawn in black at x 310 and y
                // 260. These three strings come last in the game branch, so they sit over every
                // sprite drawn before them.
                if (GameOver)
                {
                    spriteBatch.DrawString(font, "Press Back to Go to the Title Screen", new Vector2(100, 610), Color.White);
                    spriteBatch.DrawString(font, "Press Start to Play Again", new Vector2(100, 560), Color.White);

                    spriteBatch.DrawString(font, "Game Over", new Vector2(310, 260), Color.Black);
                }


            }


            // trialscreen is checked after both branches, so trialTex in trialRect is drawn on
            // both the title and the game field. It is drawn last in the batch and covers
            // everything under it. Here it depends only on trialscreen, not on Guide.IsTrialMode.
            if (trialscreen)
            {
                spriteBatch.Draw(trialTex, trialRect, Color.White);
            }



            // End sends all the queued sprites to the device in the order they were queued. It has
            // to stay paired with the Begin call at the top of Draw.
            spriteBatch.End();

            // base.Draw runs after End, so anything the base class draws is not part of this batch
            // and is not affected by its order.
            base.Draw(gameTime);
        }
        #endregion
    }


}
