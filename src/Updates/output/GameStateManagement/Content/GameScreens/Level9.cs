/*
 * Defines a level that ends after 16 seconds and builds its course from a random opening section,
 * pyramid shapes, and a run of paired bottom and top lines spaced 100 units apart.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level9:Level1
    {
        public Level9(Texture2D block, SoundBank soundbank) : base(block, soundbank)
        {

        }
        public override void updateTimer(GameTime gameTime)
        {
            timer = timer + (float)gameTime.ElapsedGameTime.TotalSeconds;
            // This level is shorter than Level8's 20 seconds; the time still accumulates from each
            // frame's elapsed seconds.
            if (timer > 16)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            // Reset on every update, so show stays off for this level.
            show = false;
        }

        public override void makeLevel()
        {
            madeLevel = true;

            drawRandomMissingBottomTopLines(80);
            drawHalfPyramidBottom(800);
            drawHalfPyramidTop(1200);
            drawStraightLine(1500, 5);
            // Each position from 2100 to 2700 gets both a bottom and a top line of length 3.
            drawLineBottom(2100, 3);
            drawLineTop(2100, 3);
            drawLineBottom(2200, 3);
            drawLineTop(2200, 3);
            drawLineBottom(2300, 3);
            drawLineTop(2300, 3);
            drawLineBottom(2400, 3);
            drawLineTop(2400, 3);
            drawLineBottom(2500, 3);
            drawLineTop(2500, 3);
            drawLineBottom(2600, 3);
            drawLineTop(2600, 3);
            drawLineBottom(2700, 3);
            drawLineTop(2700, 3);
            drawPyramidTop(3400);
            drawStraightLine(3900, 7);
            drawLineBottom(4200, 3);
        }
    }
}
