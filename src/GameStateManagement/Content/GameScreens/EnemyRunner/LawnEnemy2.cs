using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// The runner of Arcade levels 3-4: it wanders like LawnEnemy, but at
    /// each cell it turns away from a wall ahead (it does not look for bombs,
    /// as LawnEnemy3 does).
    /// </summary>
    class LawnEnemy2 : LawnEnemy
    {
        Random rnd = new Random();

        String[] d = { "up", "down", "right", "left" };

        public LawnEnemy2(Texture2D tex, Vector2 loc, PlayerIndex controllerNum) : base(tex, loc, controllerNum)
        {
        }

        /// <summary>
        /// Would a step in this direction stay on the lawn (175-800, 75-700)?
        /// </summary>
        bool Inside(String dir)
        {
            Vector2 next = position;
            if (dir.Equals("up")) next.Y -= 25;
            else if (dir.Equals("down")) next.Y += 25;
            else if (dir.Equals("right")) next.X += 25;
            else next.X -= 25;
            return next.X >= 175 && next.X <= 800 && next.Y >= 75 && next.Y <= 700;
        }

        bool Reverses(String dir)
        {
            return (previousDirection.Equals("up") && dir.Equals("down")) || (previousDirection.Equals("down") && dir.Equals("up"))
                || (previousDirection.Equals("right") && dir.Equals("left")) || (previousDirection.Equals("left") && dir.Equals("right"));
        }

        public override void Update(GameTime gameTime, List<Bomb> blist, List<BombRunner> runners)
        {
            if (!dead && steps == 0 && !Inside(direction))
            {
                int first = rnd.Next(0, 4);
                for (int k = 0; k < 4; k++)
                {
                    String dir = d[(first + k) % 4];
                    if (Inside(dir) && !Reverses(dir))
                    {
                        direction = dir;
                        break;
                    }
                }
            }
            base.Update(gameTime, blist, runners);
        }
    }
}
