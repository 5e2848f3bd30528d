using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// Gravity Runner's first level, and the base of all the others: rows of
    /// 50-pixel blocks that scroll left towards the runner, the helpers that
    /// lay them out, and the timer that ends the level.
    /// </summary>
    class Level1
    {
        public const int BlockSize = 50;

        Texture2D blockTex;
        protected SoundBank soundBank;

        protected List<Sprite2> level = new List<Sprite2>();
        protected bool madeLevel = false;

        protected Random rndGen = new Random();

        protected float timer = 0;
        protected bool show = true;
        protected int showNum = 0;
        protected bool levelOver = false;

        public Level1(Texture2D block, SoundBank soundbank)
        {
            blockTex = block;
            soundBank = soundbank;
        }

        public List<Sprite2> blocks
        {
            get { return level; }
        }

        public bool Show { get { return show; } }
        public bool LevelOver { get { return levelOver; } }
        public int ShowNum { get { return showNum; } }

        /// <summary>
        /// Moves the blocks left, dropping those gone off the screen; makes the level first.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            for (int i = 0; i < level.Count; i++)
            {
                level[i].X -= 5;
                level[i].Update(gameTime);
                if (level[i].X < -50)
                {
                    level.RemoveAt(i);
                    i--;
                }
            }

            if (!madeLevel)
                makeLevel();

            updateTimer(gameTime);
        }

        public virtual void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (timer > 5 && timer < 8)
            {
                show = true;
                showNum = 1;
            }

            if (timer > 8)
                show = false;

            if (timer > 24)
            {
                show = false;
                levelOver = true;
                soundBank.PlayCue("complete");
            }
        }

        public virtual void makeLevel()
        {
            madeLevel = true;

            drawFullBottomTopLines();

            foreach (int x in new[] { 42, 45, 48, 51, 54, 64, 65, 66 })
                drawBlock(x * 100, 600);
            drawBlock(66 * 100, 100 * 5.5f);
        }

        void drawBlock(float placeX, float placeY)
        {
            level.Add(new Sprite2(blockTex, new Vector2(placeX, placeY)));
        }

        /// <summary>
        /// Rows of 5, 4, 3 and 2 blocks on the floor, or 10, 8, 6 and 4 for a full pyramid.
        /// </summary>
        void drawPyramid(float placeX, int width, bool top)
        {
            for (int row = 0; row < 4; row++)
                for (int i = 0; i < width - row * (width / 5); i++)
                    drawBlock(placeX + row * 50 + i * 50, top ? 150 + row * 50 : 600 - row * 50);
        }

        public void drawHalfPyramidBottom(float placeX) { drawPyramid(placeX, 5, false); }

        public void drawPyramidBottom(float placeX) { drawPyramid(placeX, 10, false); }

        public void drawHalfPyramidTop(float placeX) { drawPyramid(placeX, 5, true); }

        public void drawPyramidTop(float placeX) { drawPyramid(placeX, 10, true); }

        public void drawLineTop(float placeX, int Length)
        {
            for (int i = 0; i < Length; i++)
                drawBlock(placeX, 150 + (i * 50));
        }

        public void drawLineBottom(float placeX, int Length)
        {
            for (int i = 0; i < Length; i++)
                drawBlock(placeX, 600 - (i * 50));
        }

        public void drawStraightLine(float placeX, int length)
        {
            for (int i = 0; i < length; i++)
                drawBlock(placeX + (i * 50), 400);
        }

        public void drawFullBottomTopLines()
        {
            for (int i = 0; i < 1000; i++)
            {
                drawBlock(i * 50, 100);
                drawBlock(i * 50, 650);
            }
        }

        /// <summary>
        /// The ceiling and the floor, whole for the first 14 blocks, then with
        /// numMissing random holes in each.
        /// </summary>
        public void drawRandomMissingBottomTopLines(int numMissing)
        {
            for (int i = 0; i < 14; i++)
            {
                drawBlock(i * 50, 100);
                drawBlock(i * 50, 650);
            }

            foreach (float y in new[] { 100f, 650f })
            {
                HashSet<int> missing = new HashSet<int>();
                for (int i = 0; i < numMissing; i++)
                    missing.Add(rndGen.Next(0, 999));

                for (int i = 0; i < 1000; i++)
                    if (!missing.Contains(i))
                        drawBlock((7 * 100) + i * 50, y);
            }
        }

        public void draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < level.Count; i++)
                level[i].Draw(spriteBatch);
        }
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
