using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// Gravity Runner's first level, and the base of all the others: Level11
    /// (GameState.cs, a later version with coloured blocks) with one block
    /// texture, and its block helpers without the colour argument.
    /// </summary>
    class Level1 : Level11
    {
        public const int BlockSize = 50;

        public Level1(Texture2D block, SoundBank soundbank)
            : base(new[] { block }, soundbank)
        {
        }

        public void drawHalfPyramidBottom(float placeX) { drawHalfPyramidBottom(placeX, 0); }

        public void drawPyramidBottom(float placeX) { drawPyramidBottom(placeX, 0); }

        public void drawHalfPyramidTop(float placeX) { drawHalfPyramidTop(placeX, 0); }

        public void drawPyramidTop(float placeX) { drawPyramidTop(placeX, 0); }

        public void drawLineTop(float placeX, int Length) { drawLineTop(placeX, Length, 0); }

        public void drawLineBottom(float placeX, int Length) { drawLineBottom(placeX, Length, 0); }

        public void drawStraightLine(float placeX, int length) { drawStraightLine(placeX, length, 0); }
    }

    /// <summary>
    /// The level behind the title screen: a ceiling and a floor that never end.
    /// </summary>
    class TitleLevel : Level1
    {
        public TitleLevel(Texture2D block, SoundBank soundbank)
            : base(block, soundbank)
        {
        }

        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            show = false;
            if (timer > 100)    // the lines are 50,000 pixels long: lay them again
            {
                timer = 0;
                level.Clear();
                madeLevel = false;
            }
        }

        public override void makeLevel()
        {
            madeLevel = true;
            drawFullBottomTopLines();
        }
    }
}
