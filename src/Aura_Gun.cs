/*
 * Defines a gun whose firing rate, bullet pattern and collision handling change with its level.
 * shoot reads the right trigger on the pad for index each call. When the cooldown counter allows
 * and slot 4 of ammo is positive, it adds bullets to bulletList and matching rotations to
 * rotationList, plays a cue and spends one unit of ammo. list tests bullets against zombies itself
 * at level 2 and defers to Gun at any other level; either way it keeps the lists it was given.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class Aura_Gun : Gun
    {
        #region Constructors
        public Aura_Gun(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex,
            AudioEngine ad, WaveBank w, SoundBank s)
            : base(i, t, a, e, am, allTex, ad, w, s)
        {

        }
        #endregion

        #region Methods
        public override void shoot(float rotation, Vector2 center, GameTime gameTime)
        {
            GamePadState currentState = GamePad.GetState(index);

            // Level 1 fire rate 
            if (level == 1)
            {
                // Level 1 cooldown: after a shot resets the counter to 0, it climbs by one per
                // call and a shot needs it above 10, so the next shot can come on the 11th call at
                // the earliest while the trigger is held.
                if (shootTimer < 11)
                    shootTimer++;

                // Shooting, pull the right trigger
                if (currentState.IsButtonDown(Buttons.RightTrigger) && ammo[4] > 0)
                {
                    if (shootTimer > 10)
                    {
                        eTimer++;
                        eShoot = true;
                        bulletList.Add(new HunterBullet(tex,
                            Vector2.Subtract(center, new Vector2(7, 7)), rotation, 8, 1));

                        soundBank.PlayCue("shoot");

                        // rotationList stays index-aligned with bulletList: every bullet add is
                        // paired with a rotation add, and list removes both at the same index.
                        rotationList.Add(rotation);
                        shootTimer = 0;
                        eShoot = true;

                        ammo[4] -= 1;
                    }

                }
            }
            else
            {

                // Higher-level cooldown: a cap of 8 and a threshold above 7 give one shot every 8
                // calls instead of 11.
                if (shootTimer < 8)
                    shootTimer++;

                // Shooting, pull the right trigger
                if (currentState.IsButtonDown(Buttons.RightTrigger) && ammo[4] > 0)
                {
                    if (shootTimer > 7)
                    {
                        eTimer++;
                        eShoot = true;

                        // Rotation values near 0 or beyond plus or minus 2.5 spread the two
                        // bullets horizontally (x offsets 2 and 16); other angles spread them
                        // vertically. Both offsets straddle the single-shot offset of 7.
                        if (rotation < -2.5 || rotation > 2.5 ||
                            (rotation < .5f && rotation > -.5f))
                        {
                            bulletList.Add(new HunterBullet(tex,
                           Vector2.Subtract(center, new Vector2(2, 7)), rotation, 8, 1));
                            rotationList.Add(rotation);

                            bulletList.Add(new HunterBullet(tex,
                            Vector2.Subtract(center, new Vector2(16, 7)), rotation, 8, 1));
                            rotationList.Add(rotation);
                        }
                        else
                        {
                            bulletList.Add(new HunterBullet(tex,
                           Vector2.Subtract(center, new Vector2(7, 2)), rotation, 8, 1));
                            rotationList.Add(rotation);

                            bulletList.Add(new HunterBullet(tex,
                                Vector2.Subtract(center, new Vector2(7, 16)), rotation, 8, 1));
                            rotationList.Add(rotation);
                        }

                        soundBank.PlayCue("shoot");
                        shootTimer = 0;
                        eShoot = true;
                        ammo[4] -= 1;
                    }

                }
            }

            // Trace from eTimer 0: the firing call sets it to 1 and this block raises it to 2. The
            // next calls raise it to 3, 4, 5 and then 6, which clears eShoot. The flag therefore
            // stays set through the firing call and the three calls after it.
            if (eTimer != 0)
            {
                eTimer++;
                if (eTimer > 5)
                {
                    eShoot = false;
                    eTimer = 0;
                }
            }


            prevPad = currentState;
        }

        public override void list(List<Zombie> zombies, List<Money> moneys)
        {
            if (level == 2)
            {

                // List of all Bullets
                for (int i = 0; i < bulletList.Count; i++)
                {
                    for (int j = 0; j < zombies.Count; j++)
                    {
                        // A bullet within 20 units of a zombie's center deals 2 damage and is
                        // removed with its rotation, so index i then names the next bullet.
                        if (zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < 20)
                        {
                            zombies[j].CurrentHealth -= 2;
                            bulletList.RemoveAt(i);
                            rotationList.RemoveAt(i);
                            soundBank.PlayCue("hit");
                        }
                        // If the zombie is dead, remove
                        if (zombies[j].CurrentHealth < 1)
                        {

                            // Gets a random number, to determine if it drops 
                            // money
                            Random rndGen = new Random();
                            if (rndGen.Next(0, 4) == 2)
                                moneys.Add(new Money(zombies[j].Position, allTexs));

                            // Removal shifts later zombies down; j-- makes the loop revisit this
                            // index so the next zombie is not skipped.
                            zombies.Remove(zombies[j]);
                            j--;

                            // Add money
                            moneyGained += 15;
                        }

                        // Stops the zombie scan once removals have left i past the last bullet, so
                        // bulletList[i] is not read out of range.
                        if (i >= bulletList.Count)
                            break;

                    }
                }
            }
            else
                base.list(zombies, moneys);

            zoms = zombies;
            moneystuff = moneys;
        }



        #endregion
    }
}
