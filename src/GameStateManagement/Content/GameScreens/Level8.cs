/*
 * Defines a level that ends after 20 seconds of play and builds its course from one random section
 * followed by fixed pieces at increasing positions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Level8: Level1
    {
        public Level8(Texture2D block, SoundBank soundbank) : base(block, soundbank)
        {

        }
        public override void updateTimer(GameTime gameTime)
        {
            timer = timer + (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The timer counts seconds, summed from each frame's elapsed time; past 20, the level
            // is marked over and the completion cue plays.
            if (timer > 20)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
            // Cleared on every update, so this level keeps show off.
            show = false;
        }
        public override void makeLevel()
        {
            madeLevel = true;

            drawRandomMissingBottomTopLines(150);
            drawStraightLine(700, 5);
            drawStraightLine(1000, 10);
            drawStraightLine(2000, 5);
            drawStraightLine(2400, 1);
            drawStraightLine(2500, 1);
            drawStraightLine(2600, 1);
            drawStraightLine(2700, 7);
            drawStraightLine(3300, 5);
            drawLineBottom(3600, 5);
            drawLineTop(3700, 5);
            drawLineBottom(4000, 5);
            drawLineTop(4100, 5);
            drawStraightLine(4500, 7);


        }
    }
}
