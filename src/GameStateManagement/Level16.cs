/*
 * A Level11 variant with a 15-second clock that keeps show off. Passing 15 seconds sets levelOver
 * and plays the "complete" cue. makeLevel marks the level as made, then mixes full-line calls with
 * short bottom and top runs whose first arguments step by 100.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level16:Level11
    {
        public Level16(Texture2D[] block,SoundBank soundbank):base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            show = false;



            // The test stays true after 15 seconds, so levelOver and the cue are set again on each
            // later update.
            if (timer > 15)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
        }
        public override void makeLevel()
        {
            madeLevel = true;
            drawFullBottomLine(0,43,0);


            drawLineBottom(1300, 1, 0);
            drawLineBottom(1400, 2, 0);
            drawLineBottom(1500, 3, 0);



            drawLineBottom(2100, 5, 0);

            drawFullTopLine(2000, 20, 0);

            drawLineTop(2500,1,0);
            drawLineTop(2600,2,0);
            drawLineTop(2700,1,0);

            drawFullBottomLine(3000, 20, 0);


            // Mirrors the top run at 2500 to 2700, with the same 1, 2, 1 second arguments at the
            // same spacing.
            drawLineBottom(3400, 1, 0);
            drawLineBottom(3500, 2, 0);
            drawLineBottom(3600, 1, 0);



            drawLineBottom(3900, 5, 0);

            drawFullTopLine(3900, 53, 0);

            drawLineTop(4200, 5, 0);

            drawFullBottomLine(4250, 50, 0);
        }
		
    }
}
