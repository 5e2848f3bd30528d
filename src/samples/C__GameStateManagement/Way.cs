/*
 * A tower that fires a ring of eight bullets, one along each straight and diagonal direction,
 * every 2.8 seconds while any enemy is in range. GetClosestEnemy rebuilds the in-range target
 * list, and Update advances the timer, fires volleys, and retires bullets that leave range, hit a
 * target, strike a tombstone or cross the play-area bounds.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameStateManagement;

namespace GameStateManagement
{
    class Way : Tower
    {

        /// <summary>
        /// The eight offsets around (0,0), row by row from the top left, with the zero vector left
        /// out.
        /// </summary>
        Vector2[] directions = new Vector2[8];
        /// <summary>
        /// Every enemy inside the radius, not only the closest one.
        /// </summary>
        List<Enemy> targets = new List<Enemy>();
        /// <summary>
        /// Kept index-aligned with bulletList.
        /// </summary>
        List<float> rotationList = new List<float>();
        public Way(Texture2D texture, Texture2D bulletTexture, Vector2 position)
            : base(texture, bulletTexture, position)
        {
            damage = 4;
            cost = 100;
            radius = 100;
            sell = 0;
            powercost = 50;
            rangecost = 50;
            Name = "Dark Spirit Hero";
            directions = new Vector2[] { new Vector2(-1, -1), new Vector2(0, -1), new Vector2(1, -1),
                                         new Vector2(-1, 0 ),                     new Vector2(1, 0 ),
                                         new Vector2(-1, 1 ), new Vector2(0, 1 ), new Vector2(1, 1 )};
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // bulletTimer resets only when a volley fires, so after a quiet spell it is already
            // past 2.8 and the tower fires as soon as a target enters range.
            bulletTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (bulletTimer >= 2.8f && targets.Count != 0)
            {
                for (int i = 0; i < directions.Length; i++)
                {
                    // Offsets the spawn point by half the bullet width on both axes.
                    Bullet newBullet = new Bullet(bulletTexture, 
                        this.center - new Vector2(bulletTexture.Width / 2), directions[i], 10, damage);
                    bulletList.Add(newBullet);
                    rotationList.Add(this.rotation);
                }
                bulletTimer = 0;
            }
            for (int i = 0; i < bulletList.Count; i++)
            {
                Bullet bullet = bulletList[i];
                bullet.Update(gameTime);

                if (!IsInRange(bullet.Center))
                    bullet.Kill();

                for (int j = 0; j < targets.Count; j++)
                {
                    if (targets[j] != null)
                    {
                        float distance = Vector2.Distance(bullet.Center, targets[j].Center);
                        // Closer than 17 pixels counts as a hit; the break means one bullet
                        // damages at most one target.
                        if (distance < 17)
                        {
                            targets[j].CurrentHealth -= bullet.Damage;
                            soundBank.PlayCue("hit");
                            bullet.Kill();
                            break;
                        }
                    }
                } // end for j

                for (int j = 0; j < tombStones.Length; j++)
                {
                    // Each tombstone acts as a circle of radius 33 around a point 25 pixels right
                    // of and below its stored position.
                    float distance = Vector2.Distance(bullet.Center, new Vector2(tombStones[j].X + 25, tombStones[j].Y + 25));
                    if(distance < 33)
                    {
                        soundBank.PlayCue("hit");
                        bullet.Kill();
                    }
                }

                // Kills bullets whose position, extended by the texture's width and height, leaves
                // the 50 to 750 square.
                if (bullet.Position.X < 50 || bullet.Position.Y < 50 || (bullet.Position.X + texture.Width) > 750 ||
                (bullet.Position.Y + texture.Height) > 750)
                {
                    soundBank.PlayCue("hit");
                    bullet.Kill();
                }

                // Several checks may kill a bullet, but it is removed once here; stepping i back
                // keeps the next bullet from being skipped.
                if (bullet.IsDead())
                {
                    bulletList.Remove(bullet);
                    rotationList.RemoveAt(i);
                    i--;
                }
            } // end for i
        }

        public override void GetClosestEnemy(List<Enemy> enemies)
        {
            targets.Clear();
            foreach (Enemy e in enemies)
            {
                if (this.IsInRange(e.Center))
                    targets.Add(e);
            }
        }

        public override bool HasTarget
        {
            get
            {
                // Reports no target even while targets holds enemies.
                return false;
            }
        }
    }
}
