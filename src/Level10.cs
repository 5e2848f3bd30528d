/*
 * Sets up a level that ends 30 seconds after its timer starts, playing the completion cue, and
 * builds its layout from full top and bottom lines plus pairs of pyramids. Fields such as timer,
 * levelOver and show come from Level1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class Level10 : Level1
    {

        public Level10(Texture2D block, SoundBank soundbank)
            : base(block, soundbank)
        {

        }



        public override void updateTimer(GameTime gameTime)
        {
            // Elapsed seconds accumulate across calls, so timer holds the level's running time.
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (timer > 30)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            // show is cleared on every call, so the timer never turns it on in this level.
            show = false;
        }

        public override void makeLevel()
        {
            madeLevel = true;

            drawFullBottomTopLines();

            // Pyramids come in bottom and top pairs at shared offsets, except the last two pairs,
            // where the top sits 300 beyond its bottom.
            drawPyramidBottom(800);
            drawPyramidTop(800);

            drawPyramidBottom(1400);
            drawPyramidTop(1400);

            drawPyramidBottom(2000);
            drawPyramidTop(2000);

            drawPyramidBottom(2600);
            drawPyramidTop(2600);

            drawPyramidBottom(3200);
            drawPyramidTop(3200);

            drawPyramidBottom(5000);
            drawPyramidTop(5000);

            drawPyramidBottom(5400);
            drawPyramidTop(5400);

            drawPyramidBottom(5700);
            drawPyramidTop(5700);

            drawPyramidBottom(6500);
            drawPyramidTop(6800);

            drawPyramidBottom(7100);
            drawPyramidTop(7400);
        }

    }
}
