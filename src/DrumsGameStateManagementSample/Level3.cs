/*
 * A timed level that ends after 30 seconds and builds its layout through Level1's drawing helpers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class Level3 : Level1
    {
        public Level3(Texture2D block, SoundBank soundbank) : base(block, soundbank)
        {

        }

        /// <summary>
        /// Seconds accumulate from ElapsedGameTime; past 30, levelOver is set and the completion
        /// cue plays. show is cleared on every call.
        /// </summary>
        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (timer > 30)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            show = false;
        }

        public override void makeLevel()
        {
            // The level is marked as made before the pieces are laid out.
            madeLevel = true;
            drawRandomMissingBottomTopLines(40);
            drawStraightLine(700, 20);
            drawStraightLine(3000, 10);

            drawPyramidBottom(2000);
            drawHalfPyramidTop(2000);

            drawPyramidBottom(4000);
            drawPyramidTop(4000);

            drawStraightLine(5500, 5);

            // 6000
            drawHalfPyramidTop(6000);
            // From 6000 to 8000, half-pyramid tops and bottoms alternate at steps of 400.
            drawHalfPyramidBottom(6400);
            drawHalfPyramidTop(6800);
            drawHalfPyramidBottom(7200);
            drawHalfPyramidTop(7600);
            drawHalfPyramidBottom(8000);
        }


    }
}
