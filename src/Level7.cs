/*
 * Defines a level that reuses Level1's construction and its block-drawing helpers but sets its own
 * time limit and layout. updateTimer adds the elapsed seconds each frame and ends the level once
 * the total passes 17 seconds. makeLevel lays out the obstacles through the inherited draw
 * helpers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class Level7 : Level1
    {
        public Level7(Texture2D block, SoundBank soundbank) : base(block, soundbank)
        {

        }

        /// <summary>
        /// Once timer exceeds 17, the level is flagged over and the cue plays; show is reset to
        /// false on every call, whether or not the level ended.
        /// </summary>
        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (timer > 17f)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            show = false;
        }
        public override void makeLevel()
        {
            // Sets madeLevel before placing anything; the helper calls below are ordered by their
            // first argument, from 900 up to 4300, with two calls sharing 4000.
            madeLevel = true;
            drawFullBottomTopLines();
            drawHalfPyramidTop(900);
            drawHalfPyramidBottom(1200);
            drawLineTop(1700, 6);
            drawLineBottom(1900, 6);
            drawPyramidTop(2500);
            drawLineBottom(2550, 1);
            drawLineBottom(2650, 1);
            drawLineBottom(2750, 1);
            drawLineBottom(2850, 1);
            drawLineBottom(3000, 1);
            drawLineTop(3050, 1);
            drawLineBottom(3100, 1);
            drawLineTop(3150, 1);
            drawLineBottom(3200, 1);
            drawLineTop(3250, 1);
            drawLineBottom(3300, 1);
            drawLineTop(3350, 1);
            drawLineBottom(3400, 1);
            drawLineTop(3450, 1);
            drawLineBottom(3500, 1);
            drawPyramidBottom(4000);
            drawPyramidTop(4000);
            drawLineBottom(4100, 5);
            drawLineTop(4200, 5);
            drawStraightLine(4300, 1);
            
        }
    }
}
