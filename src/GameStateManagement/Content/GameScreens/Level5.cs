/*
 * A Gravity Runner level with a full floor and ceiling from drawFullBottomTopLines, short lines
 * alternating bottom and top every 300 pixels from 900, then pyramids and an eight-block line at
 * 4300.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level5 : Level1
    {
        public Level5(Texture2D block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Past 20 seconds of summed frame time, levelOver is set and the complete cue plays.
            if (timer > 20)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            show = false;
        }

        public override void makeLevel()
        {
            madeLevel = true;
            drawFullBottomTopLines();
            drawLineBottom(900, 4);
            drawLineTop(1200, 4);
            drawLineBottom(1500, 4);
            drawLineTop(1800, 4);
            drawPyramidTop(2400);
            drawPyramidBottom(3000);
            drawLineTop(3600, 5);
            drawLineBottom(3900, 5);
            drawStraightLine(4300, 8);
        }
    }
}
