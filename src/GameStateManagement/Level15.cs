/*
 * A Level11 variant with a 9-second clock that keeps show off on every call. Once timer passes 9,
 * it sets levelOver and plays the "complete" cue. makeLevel marks the level as made and issues its
 * draw calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level15 : Level11
    {
        public Level15(Texture2D[] block,SoundBank soundbank):base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            show = false;



            if (timer > 9)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
        }
        public override void makeLevel()
        {
            madeLevel = true;
            drawFullBottomLine(0,28,0);
            // These bottom calls step by 100 with second arguments 1, 2 and 1. The top calls from
            // 2000 to 2200 use 1, 2 and 3.
            drawLineBottom(1000,1,0);
            drawLineBottom(1100,2,0);
            drawLineBottom(1200,1,0);
            drawStraightLine(1400,6,0);
            drawFullTopLine(1700,15,0);
            drawLineTop(2000,1,0);
            drawLineTop(2100,2,0);
            drawLineTop(2200,3,0);

            drawFullBottomLine(2400, 50, 0);

        }
		
    }
}
