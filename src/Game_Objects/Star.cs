/*
 * A collectable star that gets a random tint and a spawn point on one edge of the play area, then
 * moves across at a speed that grows with the score. The caller sets Sprite, calls SetColor and
 * spawn, then calls Move on each update. Move reads Sprite's size, so Sprite must be set before it
 * runs. Each star owns its own Random instance.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Star
    {
        Random rand = new Random();

        public Vector2 Position = new Vector2();
        public Vector2 Origin = new Vector2();
        public Vector2 Movement = new Vector2();

        public Texture2D Sprite;

        public Rectangle CollisionRectangle = new Rectangle();

        public Color ColorState = new Color();

        public float Rotation = 0f;

        public Vector2 Velocity = new Vector2();

        /// <summary>
        /// Randomly assigns a color from a predetermined list
        /// </summary>
        /// <param name="ColorAmount">number of possible colors</param>
        public void SetColor(int ColorAmount)
        {
            // Next's upper bound is exclusive, so SetColor(5) yields 1 to 4 and picks Green, Red,
            // Blue or Yellow.
            switch (rand.Next(1, ColorAmount))
            {
                case 1: ColorState = Color.Green;
                    break;
                case 2: ColorState = Color.Red;
                    break;
                case 3: ColorState = Color.Blue;
                    break;
                case 4: ColorState = Color.Yellow;
                    break;
                case 5: ColorState = Color.Purple;
                    break;
                default: throw new Exception("Randomly generated value for enemy color was out of range");
            }
        }

        /// <summary>
        /// Moves the star and updates its collision rectangle.
        /// </summary>
        public void Move()
        {
            //moves it by its velocity
            Position += Velocity;

            //updates its rectangle with the new position
            CollisionRectangle = new Rectangle((int)Position.X + 15, (int)Position.Y + 15, Sprite.Width - 30, Sprite.Height - 30);
        }

        /// <summary>
        /// Picks one of four edges with rand.Next(1, 5), and the star crosses straight from that
        /// edge. Speed is 2 or 3 pixels per update plus score / 3000 in integer division, so at
        /// Score 7500 it is 4 or 5.
        /// </summary>
        public void spawn(int score)
        {
            switch (rand.Next(1, 5))
            {
                case 4:
                    // Enters at the left bound, with Y from 75 up to, but not including, ymaxpos -
                    // 75.
                    Position = new Vector2((float)ViewportSizer.xminpos, rand.Next(75, ViewportSizer.ymaxpos - 75));
                    Velocity = new Vector2(rand.Next(2, 4) + System.Convert.ToInt16(score / 3000), 0);
                   
                    break;

                case 3:
                    Position = new Vector2((float)ViewportSizer.xmaxpos, rand.Next(75, ViewportSizer.ymaxpos - 75));
                    // Next(-4, -2) gives -4 or -3, and the score bonus is then subtracted, so the
                    // star moves left at the same speeds as in the left-edge case.
                    Velocity = new Vector2(rand.Next(-4, -2) - System.Convert.ToInt16(score / 3000), 0);
                   
                    break;

                case 1:
                    // Enters at the top edge and moves down, with X from 75 up to, but not
                    // including, xmaxpos - 75.
                    Position = new Vector2(rand.Next(75, ViewportSizer.xmaxpos - 75), (float)ViewportSizer.yminpos);
                    Velocity = new Vector2(0, rand.Next(2, 4) + System.Convert.ToInt16(score / 3000));
                   
                    break;

                case 2:
                    Position = new Vector2(rand.Next(75, ViewportSizer.xmaxpos - 75), (float)ViewportSizer.ymaxpos);
                    // Enters at the bottom edge and moves up.
                    Velocity = new Vector2(0, rand.Next(-4, -2) - System.Convert.ToInt16(score / 3000));
                    break;

                // Next(1, 5) returns only 1 to 4, so this branch is not reached.
                default: throw new Exception("Randomly generated value for enemy spawn was out of range");
            }
        }





    }
}
