/*
 * A Level11 variant with a 15-second clock. updateTimer adds each frame's elapsed seconds to timer
 * and keeps show off. Once the total passes 15, it sets levelOver and plays the "complete" cue.
 * makeLevel marks the level as made and places its layout through the inherited draw calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level12:Level11
    {
        public Level12(Texture2D[] block,SoundBank soundbank):base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            show = false;



            // The test stays true on every later call, so levelOver and the cue are set again on
            // each later update.
            if (timer > 15)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
        }
        public override void makeLevel()
        {
            madeLevel = true;
            drawRandomMissingBottomTopLines(40);

            drawPyramidBottom(2000,0);
            drawBlock(3600,600);
            drawBlock(3700,600);
            drawBlock(3800,600);
            drawBlock(3800,550);
            drawBlock(3900,600);
            drawBlock(4000,600);
            drawBlock(4000,550);


        }
		
    }
}
