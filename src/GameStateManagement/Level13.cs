/*
 * A Level11 variant whose clock also drives show. show is on while timer is strictly between 1 and
 * 6 seconds and off after 6. showNum is held at 8 on every call. Once timer passes 13, the level
 * ends with the "complete" cue and show is cleared.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level13 : Level11
    {
        public Level13(Texture2D[] block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            showNum = 8;
            if (timer > 6)
                show = false;
            // At exactly 1 or 6 seconds neither test matches, so show keeps its previous value; at
            // 3.2 seconds it is true.
            if (timer > 1 && timer < 6)
                show = true;



            if (timer > 13)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
                show = false;
            }
        }
        public override void makeLevel()
        {

            madeLevel = true;
            drawFullBottomLine(20, 1000, 0);

            drawBlock(2600, 600);

            drawLineBottom(2700,2,0);
            drawLineBottom(2800,3,0);
            drawLineBottom(2900,4,0);
            drawLineBottom(3000,5,0);
            drawStraightLine(3100, 10, 0);

            drawBlock(3600,400);
            drawBlock(3700,350);
            drawBlock(3700,400);
            drawBlock(3700,450);
            drawBlock(3700,500);
            drawBlock(3700,550);
            drawBlock(3700,600);


        }

    }
}
