/*
 * A Level11 variant with a 20-second clock. showNum is held at 9, and show is on between 1 and 6
 * seconds and off after 6. Passing 20 seconds sets levelOver and plays the "complete" cue.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level14 : Level11
    {
        public Level14(Texture2D[] block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            showNum = 9;
            if (timer > 6)
                show = false;
            // The bounds are strict, so at 1.0 or 6.0 seconds show keeps whatever it held before;
            // at 4 seconds it is true.
            if (timer > 1 && timer < 6)
                show = true;


            if (timer > 20)
            {
                levelOver = true; 
                soundBank.PlayCue("complete");
            }
        }
        public override void makeLevel()
        {
            madeLevel = true;
            drawFullBottomLine(0, 80,0);
            drawFullTopLine(0, 50, 0);

            drawFullTopLine(4000, 10, 0);

            drawFullBottomLine(4500, 5, 0);

            drawStraightLine(4750, 5, 0);

            drawFullBottomLine(5000, 5, 0);

            drawFullTopLine(5250, 6, 0);

            drawStraightLine(5550, 4, 0);

            drawFullTopLine(5750, 4, 0);



            // The layout begins with bottom and top calls starting at 0 and ends with this bottom
            // call at 5950.
            drawFullBottomLine(5950, 100, 0);
        }

    }
}
