/*
 * Moves an enemy around a bounded field in straight runs. Each update moves it by speed along its
 * committed heading and adds that distance to steps; every 25 units counts as one space. The enemy
 * dies if it leaves the field. Controller picks a new random heading once the planned number of
 * spaces is done, and it never picks a reversal. Draw tints the enemy with a color chosen at
 * construction.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class LawnEnemy : BombRunner
    {

        /// <summary>
        /// Set to 0 or 1 once in the constructor; Draw uses it to pick the tint.
        /// </summary>
        int color;

        /// <summary>
        /// Number of spaces to travel before Controller picks a new heading. After each accepted
        /// turn it is re-rolled to a value from 1 to 5.
        /// </summary>
        int numSpaces = 1;

        Random rnd = new Random();
        
        String[] d = new String[4];

        public LawnEnemy(Texture2D tex, Vector2 loc, PlayerIndex controllerNum) : base(tex, loc, controllerNum)
        {
            d[0] = "up";
            d[1] = "down";
            d[2] = "right";
            d[3] = "left";
            // Next's upper bound is exclusive, so the starting heading is only "up" or "down".
            direction = d[rnd.Next(0, 2)];
            previousDirection = direction;
            color = rnd.Next(0, 2);
        }

        public override void Update(GameTime gameTime, List<Bomb> blist, List<BombRunner> runners)
        {
            bombs = blist;
            if (!dead)
            {
                // A new heading takes effect only at a space boundary, so a turn chosen by
                // Controller waits until steps is back at 0.
                if (steps == 0)
                {
                    previousDirection = direction;
                }

                if (previousDirection.Equals("right"))
                {
                    position.X += speed;
                    rotation = 0f;
                }
                else if (previousDirection.Equals("left"))
                {
                    position.X -= speed;
                    // These rotations are in radians: about a half turn here, then three quarters
                    // and a quarter turn below, so the sprite faces its heading.
                    rotation = 3.12f;
                }
                else if (previousDirection.Equals("up"))
                {
                    position.Y -= speed;
                    rotation = 4.69f;
                }
                else if (previousDirection.Equals("down"))
                {
                    position.Y += speed;
                    rotation = 1.56f;
                }
                steps = steps + speed;
                // Leaving the field (X 175–800, Y 75–700) clamps the position to that edge and
                // kills the enemy.
                if (position.X < 175)
                {
                    position.X = 175;
                    dead = true;
                }
                if (position.X > 800)
                {
                    position.X = 800;
                    dead = true;
                }
                if (position.Y < 75)
                {
                    position.Y = 75;
                    dead = true;
                }
                if (position.Y > 700)
                {
                    position.Y = 700;
                    dead = true;
                }

                // One space is 25 units of travel; at speed 5 that takes 5 updates.
                if (steps == 25)
                {
                    steps = 0;
                    totalSpaces++;
                }
            }
            // Called whether or not the enemy is dead.
            Controller();
        }

        public override void Controller()
        {
            if(numSpaces == totalSpaces)
            {
                // The count is lowered before the roll, so a rejected reversal leaves it one
                // short. For example, with numSpaces 3, totalSpaces reaches 3 and drops to 2.
                // After one more space it is 3 again and the roll is retried.
                totalSpaces--;
                String dir = d[rnd.Next(0, 4)];
                // Rejects only the heading opposite previousDirection; the same or a perpendicular
                // heading is accepted.
                if (!((previousDirection.Equals("up") && dir.Equals("down")) || (previousDirection.Equals("down") && dir.Equals("up")) || (previousDirection.Equals("right") && dir.Equals("left")) || (previousDirection.Equals("left") && dir.Equals("right"))))
                {
                    direction = dir;
                    totalSpaces = 0;
                    numSpaces = rnd.Next(1, 6);
                }

            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (color == 0)
                base.Draw(spriteBatch, Color.Orange); else
            base.Draw(spriteBatch, Color.Yellow);
        }


    }
}
