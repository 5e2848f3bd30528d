/*
 * A Gravity Runner level over drawRandomMissingBottomTopLines(60), with half pyramids alternating
 * bottom and top every 400 pixels from 800, a ten-block line at 2500, and paired shapes after it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level6 : Level1
    {
        public Level6(Texture2D block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (timer > 25)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            show = false;
        }

        public override void makeLevel()
        {
            madeLevel = true;
            drawRandomMissingBottomTopLines(60);
            drawHalfPyramidBottom(800);
            drawHalfPyramidTop(1200);
            drawHalfPyramidBottom(1600);
            drawHalfPyramidTop(2000);
            drawStraightLine(2500, 10);
            drawPyramidBottom(3300);
            // This is the same x as the bottom pyramid, so top and bottom pyramids stand together
            // at 3300.
            drawPyramidTop(3300);
            drawLineBottom(4000, 3);
            // Both sides again at once: three-block lines on the floor and the ceiling at 4000.
            drawLineTop(4000, 3);
            drawStraightLine(4400, 6);
        }
    }
}
