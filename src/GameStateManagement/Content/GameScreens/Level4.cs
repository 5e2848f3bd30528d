/*
 * A Gravity Runner level laid in one makeLevel call: drawRandomMissingBottomTopLines(30) for the
 * floor and ceiling, then straight lines, pyramids and short top and bottom lines at x positions
 * from 700 to 4500.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level4 : Level1
    {
        public Level4(Texture2D block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The timer adds up each frame's seconds; once it passes 25, the level is over and the
            // complete cue plays.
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
            drawRandomMissingBottomTopLines(30);
            drawStraightLine(700, 10);
            drawHalfPyramidBottom(1500);
            drawHalfPyramidTop(1900);
            drawStraightLine(2400, 10);
            drawPyramidBottom(3200);
            drawLineTop(3700, 4);
            drawLineBottom(4000, 4);
            drawStraightLine(4500, 10);
        }
    }
}
