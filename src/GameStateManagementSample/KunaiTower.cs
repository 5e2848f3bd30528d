/*
 * Turns a Tower into a shooter that fires a bullet at its current target once its shot timer
 * reaches 0.75, then resets the timer. Each bullet moves along the rotation saved at firing. Every
 * update checks each bullet against range, the target, tombstones and the field edges, and removes
 * dead bullets from both parallel lists together.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    /// <summary>
    /// Hero tower that fires bullets at its target; bullets stop at
    /// tombstones and at the edges of the field
    /// </summary>
    class KunaiTower : Tower
    {
        
        /// <summary>
        /// Heading of each bullet at firing, matched by index to bulletList.
        /// </summary>
        private List<float> rotationList = new List<float>();

        public KunaiTower(Texture2D texture, Texture2D bulletTexture, Vector2 position)
            : base(texture, bulletTexture, position)
        {
            damage = 4;
            cost = 75;
            radius = 100;
            sell = 0;
            powercost = 60;
            rangecost = 60;
            Name = "Aura Hero";
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            if (bulletTimer >= .75f && target != null)
            {
                // The spawn point centers the bullet on the tower, using half the bullet width for
                // both axes.
                Bullet newBullet = new Bullet(bulletTexture, center - new Vector2(bulletTexture.Width / 2), rotation, 10, damage);
                bulletList.Add(newBullet);
                rotationList.Add(rotation);
                bulletTimer = 0f;
            }

            for (int i = 0; i < bulletList.Count; i++)
            {
                Bullet bullet = bulletList[i];
                bullet.SetRotation(rotationList[i]);
                bullet.Update(gameTime);

                if (!IsInRange(bullet.Center))
                    bullet.Kill();

                // A hit within 17 applies damage once, because the killed bullet is removed in
                // this same pass.
                if (target != null && Vector2.Distance(bullet.Center, target.Center) < 17)
                {
                    target.CurrentHealth -= bullet.Damage;
                    soundBank.PlayCue("hit");
                    bullet.Kill();
                }

                for (int z = 0; z < tombStones.Length; z++)
                {
                    // Tombstones stop bullets within 33 of the point offset 25 from their corner.
                    if (Vector2.Distance(bullet.Center, new Vector2(tombStones[z].X + 25, tombStones[z].Y + 25)) < 50 - 17)
                    {
                        soundBank.PlayCue("hit");
                        bullet.Kill();
                    }
                }

                // Bullets outside the 50 to 750 field are killed; the far edges use this tower's
                // texture size.
                if (bullet.Position.X < 50 || bullet.Position.Y < 50 || bullet.Position.X + texture.Width > 750 ||
                    bullet.Position.Y + texture.Height > 750)
                {
                    soundBank.PlayCue("hit");
                    bullet.Kill();
                }

                if (bullet.IsDead())
                {
                    // Removing from both lists keeps indices aligned, and i-- revisits the slot
                    // the next bullet moved into.
                    bulletList.Remove(bullet);
                    rotationList.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
