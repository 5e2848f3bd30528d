using System.Collections.Generic;
using Microsoft.Xna.Framework; //used for Vector2
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// A tower
    /// </summary>
    class TWayTower : Tower
    {
        /// <summary>
        /// A list of targets
        /// </summary>
        private List<Enemy> targets = new List<Enemy>();
        /// <summary>
        /// The rotation of each bullet, kept in the same order as the bullet list
        /// </summary>
        List<float> rotationList = new List<float>();
        /// <summary>
        /// Constructor with default values for each field
        /// </summary>
        /// <param name="texture">image</param>
        /// <param name="bulletTexture">bulletImage</param>
        /// <param name="position">position</param>
        public TWayTower(Texture2D texture, Texture2D bulletTexture, Vector2 position)
            : base(texture, bulletTexture, position)
        {
            // Each volley fires three bullets, so one volley can deal up to 12 damage.
            damage = 4;
            cost = 200;
            radius = 100;
            sell = 50;
            powercost = 100;
            rangecost = 100;
            Name = "Elemental Hero";
        }

        /// <summary>
        /// Allows the Tower to update itself
        /// Calls inRange
        /// If the tower has a target, time to fire
        /// If time to fire, shoot the bullet at the target's center
        /// </summary>
        /// <param name="gameTime">Provided by Microsoft's XNA library</param>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The timer keeps growing while there is no target, so the first shot at a new target
            // fires at once.
            bulletTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (bulletTimer >= 1)
            {
                if (target != null)
                {
                    // Subtracting half the bullet size centers the bullet on the tower. The second
                    // and third shots fan out 0.6 radians to each side.
                    Bullet bullet = new Bullet(bulletTexture, Vector2.Subtract(center, new Vector2(bulletTexture.Width / 2, bulletTexture.Height / 2)), rotation, 10, damage);
                    bulletList.Add(bullet);
                    // rotationList must stay in step with bulletList, one entry for each bullet in
                    // the same order.
                    rotationList.Add(rotation);
                    bullet = new Bullet(bulletTexture, Vector2.Subtract(center, new Vector2(bulletTexture.Width / 2, bulletTexture.Height / 2)), rotation + 0.6f, 10, damage);
                    bulletList.Add(bullet);
                    rotationList.Add(rotation + 0.6f);
                    bullet = new Bullet(bulletTexture, Vector2.Subtract(center, new Vector2(bulletTexture.Width / 2, bulletTexture.Height / 2)), rotation - 0.6f, 10, damage);
                    bulletList.Add(bullet);
                    rotationList.Add(rotation - 0.6f);


                    bulletTimer = 0;
                }

            }
            //Update bullets and check for collisions
            for (int i = 0; i < bulletList.Count; i++)
            {
                Bullet bullet = bulletList[i];
                bullet.Update(gameTime);
                // Velocity is recomputed from the stored rotation after the bullet moves, so it
                // applies on the next Update.
                bulletList[i].SetRotation(rotationList[i]);
                if (!IsInRange(bullet.Center))
                    bullet.Kill();
                //If the bullet is close enough to the target, hurt it and kill the bullet
                for (int j = 0; j < targets.Count; j++)
                {
                    // A bullet damages at most one target, because the loop breaks on the first
                    // one within 17 units.
                    if (targets[j] != null)
                        if (Vector2.Distance(bullet.Center, targets[j].Center) < 17)
                        {
                            targets[j].CurrentHealth -= bullet.Damage;
                            bullet.Kill();
                            soundBank.PlayCue("hit");
                            break;
                        }
                }
                for (int k = 0; k < tombStones.Length; k++)
                {
                    // Each tombstone's center is taken as X + 25, Y + 25. A bullet within 33 units
                    // of it is absorbed.
                    if (Vector2.Distance(bullet.Center, new Vector2(tombStones[k].X + 25, tombStones[k].Y + 25)) < 33)
                    {
                        soundBank.PlayCue("hit");
                        bullet.Kill();
                    }
                }
                if (bullet.Position.X < 50 || bullet.Position.Y < 50 || bullet.Position.X + texture.Width > 750 || bullet.Position.Y + texture.Height > 750)
                {
                    soundBank.PlayCue("hit");
                    bullet.Kill();
                }

                if (bullet.IsDead())
                {
                    // Removing from both lists at the same index keeps them aligned. Stepping i
                    // back makes sure the next bullet is not skipped.
                    bulletList.Remove(bullet);
                    rotationList.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Gets the closest enemy
        /// <param name="enemies"> takes in enemies as a parameter </param>
        /// </summary>
        public override void GetClosestEnemy(List<Enemy> enemies)
        {
            // targets holds every enemy in range. target is the single nearest one strictly inside
            // radius.
            targets.Clear();
            foreach (Enemy enemy in enemies)
            {
                if (IsInRange(enemy.Center))
                {
                    targets.Add(enemy);
                }
            }
            target = null;
            float leastDistance = radius;
            foreach (Enemy enemy in enemies)
            {
                if (Vector2.Distance(center, enemy.Center) < leastDistance)
                {
                    leastDistance = Vector2.Distance(center, enemy.Center);
                    target = enemy;
                }
            }
        }
    }
}
