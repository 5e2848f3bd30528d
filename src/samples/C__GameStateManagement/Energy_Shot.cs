/*
 * Fires the energy gun from the right trigger and resolves its bullets against zombies. shoot runs
 * once per update: it counts a cooldown, adds bullets to bulletList with matching entries in
 * rotationList, spends ammo[2] and raises eShoot for a few calls. list then tests each bullet
 * against each zombie, applies damage, removes spent bullets with their rotations, removes dead
 * zombies with a chance of dropping money, and keeps both lists in zoms and moneystuff.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    class Energy_Shot : Gun
    {
        /// <summary>
        /// Constructor for Energy Shot.
        /// </summary>
        /// <param name="e">Sprite for the head.</param>
        /// <param name="am">Integer array to store ammo.</param>
        /// <param name="i">PlayerIndex i.e. Player one being controller one.</param>
        /// <param name="allTex">All textures which include blank, pistol, shotgun, and minigun</param>
        public Energy_Shot(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ae, WaveBank wav, SoundBank sou)
            : base(i, t, a, e, am, allTex, ae, wav, sou)
        {
        }

        public override void shoot(float rotation, Vector2 center, GameTime gameTime)
        {
            GamePadState currentGameState = GamePad.GetState(index);
            // Level 1 fires one bullet after a 30-call cooldown; other levels fire a pair after 20
            // calls, and the pair costs the same single unit of ammo[2].
            if (level == 1)
            {
                // The timer stops at its cap, so a press after a long pause fires at once; each
                // shot resets it to 0.
                if (shootTimer < 30)
                    shootTimer++;

                if (currentGameState.IsButtonDown(Buttons.RightTrigger) && ammo[2] > 0)
                {
                    if (shootTimer > 29)
                    {
                        eTimer++;
                        eShoot = true;
                        bulletList.Add(new HunterBullet(tex, center - new Vector2(7, 7), rotation, 8, 1));
                        soundBank.PlayCue("shoot");
                        rotationList.Add(rotation);
                        shootTimer = 0;
                        eShoot = true;
                        ammo[2] += -1;
                    }
                }
            }
            else
            {
                if (shootTimer < 20)
                    shootTimer++;

                if (currentGameState.IsButtonDown(Buttons.RightTrigger) && ammo[2] > 0)
                {
                    if (shootTimer > 19)
                    {
                        eTimer++;
                        eShoot = true;
                        // When rotation is within 0.5 of zero or beyond 2.5 either way, the pair
                        // is spread 14 pixels apart on X; otherwise it is spread on Y.
                        if (rotation < -2.5f || rotation > 2.5 || (rotation < 0.5f && rotation > -0.5f))
                        {
                            bulletList.Add(new HunterBullet(tex, center - new Vector2(2, 7), rotation, 8, 1));
                            rotationList.Add(rotation);
                            bulletList.Add(new HunterBullet(tex, center - new Vector2(16, 7), rotation, 8, 1));
                            rotationList.Add(rotation);
                        }
                        else
                        {
                            bulletList.Add(new HunterBullet(tex, center - new Vector2(7, 2), rotation, 8, 1));
                            rotationList.Add(rotation);
                            bulletList.Add(new HunterBullet(tex, center - new Vector2(7, 16), rotation, 8, 1));
                            rotationList.Add(rotation);
                        }
                        soundBank.PlayCue("shoot");
                        shootTimer = 0;
                        eShoot = true;
                        ammo[2] += -1;
                    }
                }
            } // End Double Shot
            // A shot leaves eTimer at 2 here, and later calls raise it to 3, 4 and 5; the fourth
            // call after the shot reaches 6, which clears eShoot and resets the timer.
            if (eTimer != 0)
            {
                eTimer++;
                if (eTimer > 5)
                {
                    eShoot = false;
                    eTimer = 0;
                }
            }
            prevPad = currentGameState;
        }

        public override void list(List<Zombie> zombies, List<Money> moneys)
        {
            // bulletList and rotationList share indexes, so every removal takes the same index
            // from both.
            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    if (zombies[j] != null)
                    {
                        float distance = Vector2.Distance(bulletList[i].Center, zombies[j].Center);
                        if (distance < 20)
                        {
                            zombies[j].CurrentHealth -= 3;
                            bulletList.RemoveAt(i);
                            rotationList.RemoveAt(i);
                            soundBank.PlayCue("hit");
                        }
                    }
                    // Next(0, 4) returns 0 to 3, so about one kill in four drops money; stepping j
                    // back keeps the zombie that shifts into this slot from being skipped.
                    if (zombies[j].CurrentHealth < 1)
                    {
                        Random rndMoney = new Random();
                        if (rndMoney.Next(0, 4) == 2)
                            moneys.Add(new Money(zombies[j].Position, allTexs));
                        zombies.Remove(zombies[j]);
                        --j;
                        moneyGained += 15;
                    }
                    // A hit removes the bullet at i, so this stops the inner loop once i is past
                    // the end of the list.
                    if (i >= bulletList.Count)
                        break;
                } // end for j
            } // end for i
            // Stores the caller's list references, not copies.
            zoms = zombies;
            moneystuff = moneys;
        }
    }
}
