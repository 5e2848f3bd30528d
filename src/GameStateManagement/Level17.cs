/*
 * A Level11 variant with a 16-second clock. timer sums elapsed seconds, and passing 16 sets
 * levelOver and plays the "complete" cue. show is cleared after that check on every call.
 * makeLevel marks the level as made, runs drawFullBottomTopLines, then issues bottom and top calls
 * in pairs that share the same arguments.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level17:Level11
    {
        public Level17(Texture2D[] block,SoundBank soundbank):base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {

            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;



            if (timer > 16)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            // Clearing show after the end check means it is false on every frame, including the
            // one that ends the level.
            show = false;
        }
        public override void makeLevel()
        {
            madeLevel = true;
            drawFullBottomTopLines();

            // From 1000 to 1900 the pairs step by 100 with second argument 1, ten pairs in all.
            drawLineBottom(1000,1,0);
            drawLineTop(1000,1,0);
            drawLineBottom(1100,1,0);
            drawLineTop(1100,1,0);
            drawLineBottom(1200,1,0);
            drawLineTop(1200,1,0);
            drawLineBottom(1300,1,0);
            drawLineTop(1300,1,0);
            drawLineBottom(1400,1,0);
            drawLineTop(1400,1,0);
            drawLineBottom(1500,1,0);
            drawLineTop(1500,1,0);
            drawLineBottom(1600,1,0);
            drawLineTop(1600,1,0);
            drawLineBottom(1700,1,0);
            drawLineTop(1700,1,0);
            drawLineBottom(1800,1,0);
            drawLineTop(1800,1,0);
            drawLineBottom(1900,1,0);
            drawLineTop(1900,1,0);

            // The second arguments rise to 2 and 3 at 2000 and 2100. They then drop back to 1
            // while the first argument steps by 200 from 2200 to 2800.
            drawLineBottom(2000, 2, 0);
            drawLineTop(2000, 2, 0);

            drawLineBottom(2100, 3, 0);
            drawLineTop(2100, 3, 0);

            drawLineBottom(2200, 1, 0);
            drawLineTop(2200, 1, 0);
            drawLineBottom(2400, 1, 0);
            drawLineTop(2400, 1, 0);
            drawLineBottom(2600, 1, 0);
            drawLineTop(2600, 1, 0);
            drawLineBottom(2800, 1, 0);
            drawLineTop(2800, 1, 0);


            drawLineBottom(2900, 2, 0);
            drawLineTop(2900, 2, 0);

            drawLineBottom(3100,1,0);
            drawLineTop(3100, 1, 0);

            // From 3200 to 3600 the pairs use 2. From 3700 to 4500 they use 3. Both runs step by
            // 100.
            drawLineBottom(3200, 2, 0);
            drawLineTop(3200, 2, 0);
            drawLineBottom(3300, 2, 0);
            drawLineTop(3300, 2, 0);
            drawLineBottom(3400, 2, 0);
            drawLineTop(3400, 2, 0);
            drawLineBottom(3500, 2, 0);
            drawLineTop(3500, 2, 0);
            drawLineBottom(3600, 2, 0);
            drawLineTop(3600, 2, 0);

            drawLineBottom(3700, 3, 0);
            drawLineTop(3700, 3, 0);
            drawLineBottom(3800, 3, 0);
            drawLineTop(3800, 3, 0);
            drawLineBottom(3900, 3, 0);
            drawLineTop(3900, 3, 0);
            drawLineBottom(4000, 3, 0);
            drawLineTop(4000, 3, 0);
            drawLineBottom(4100, 3, 0);
            drawLineTop(4100, 3, 0);
            drawLineBottom(4200, 3, 0);
            drawLineTop(4200, 3, 0);
            drawLineBottom(4300, 3, 0);
            drawLineTop(4300, 3, 0);
            drawLineBottom(4400, 3, 0);
            drawLineTop(4400, 3, 0);

            drawLineBottom(4500, 3, 0);
            drawLineTop(4500, 3, 0);

        }

    }
}
