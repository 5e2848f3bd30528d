/*
 * Defines a second level that reuses Level1 but sets its own timing and obstacle layout. The timer
 * sets show from 1 to 10 seconds and clears it afterward. After 37 seconds it flags the level over
 * and plays the completion cue. makeLevel builds the course from patterns at increasing offsets.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace GameStateManagement
{
    class Level2 : Level1
    {
        public Level2(Texture2D block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            showNum = 2;
            if (timer > 10f)
                show = false;
            // Before 1 second, show keeps whatever value it already had.
            if (timer > 1f && timer < 10f)
                show = true;
            if (timer > 37f)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }
        }

        public override void makeLevel()
        {
            // Set first to record that the layout has been built.
            madeLevel = true;

            drawRandomMissingBottomTopLines(20);
            drawStraightLine(700f , 20);
            drawStraightLine(3000f, 10);
            drawHalfPyramidTop(5000f);
            drawStraightLine(8000f, 10);
            drawHalfPyramidBottom(10000f);
        }
    }
}
