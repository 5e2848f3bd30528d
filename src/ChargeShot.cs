/*
 * Runs a gun that fires one bullet every third call to shoot and resolves hits in list, where
 * bullets stay in play after striking. shoot counts calls in shootTimer and keeps the eShoot flag
 * raised through eTimer for a few calls after each shot. list damages every zombie near any
 * bullet, removes dead ones, may drop money, and keeps the two lists in base fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;



namespace GameStateManagement
{
    class ChargeShot : Gun
    {
        
        public ChargeShot(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            : base(i, t, a, e, am, allTex, ad, w, s)
        {
            
        }


        public override void shoot(float r, Vector2 c, GameTime gameTime)
        {
            GamePadState pad = GamePad.GetState(index);

            // shootTimer climbs 1, 2, 3, and the third call fires and resets it to 0, so steady
            // calls give one bullet per three calls.
            if (shootTimer < 3)
                shootTimer++;

            if (shootTimer > 2)
            {
                soundBank.PlayCue("shoot");
                eTimer++;
                eShoot = true;
                // The bullet spawns at c moved 71 units left and up; its angle r goes into
                // rotationList at the same index.
                bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c, new Vector2(71, 71)), r, 10, 1));
                rotationList.Add(r);
                shootTimer = 0;
                eShoot = true;
            }

            // eTimer reaches 2 on the firing call and rises on each later call; eShoot clears once
            // it passes 5.
            if (eTimer != 0)
            {
                eTimer++;

                if (eTimer > 5)
                {
                    eShoot = false;
                    eTimer = 0;
                }
            }

            prevPad = pad;

        }

        public override void list(List<Zombie> zombies, List<Money> moneys)
        {
            // Bullets are never removed here, so one bullet takes 2 health from every zombie
            // within 80 units on every call.
            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    if (zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < 80)
                    {
                        zombies[j].CurrentHealth -= 2;
                        soundBank.PlayCue("hit");
                    }
                    if (zombies[j].CurrentHealth < 1)
                    {
                        Random rand = new Random();
                        // Next(0, 4) returns 0 to 3, so money drops on one kill in four.
                        if (rand.Next(0, 4) == 2)
                            { moneys.Add(new Money(zombies[j].Position, allTexs)); }
                        zombies.Remove(zombies[j]);
                        // Stepping j back keeps the zombie that shifted into the removed slot from
                        // being skipped.
                        j--;
                        moneyGained += 5;
                    }
                    if (i >= bulletList.Count)
                    {

                        break;
                    }
                }
            }
            zoms = zombies;
            moneystuff = moneys;

        }
    }
}
