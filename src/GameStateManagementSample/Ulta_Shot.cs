/*
 * A gun whose bullets split on impact. shoot fires a bullet when the right trigger is held, the
 * cooldown has run out, and three ammo slots each hold at least 8. list resolves hits against
 * zombies: a hit deals damage, removes the bullet and spawns two or four fragments at angles
 * around its heading. The fragments join bulletList only after the scan. Zombies that drop below 1
 * health are removed, may drop money, and add 15 to moneyGained.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;

namespace GameStateManagement
{
    class Ulta_Shot:Gun
    {
        Texture2D[] alltexs;
        /// <summary>
        /// Gets one true per fired bullet, appended alongside rotationList.
        /// </summary>
        List<bool> firstHunterBullet = new List<bool>();

        public Ulta_Shot(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s):base(i,t,a,e,am,allTex,ad,w,s)
        {
            alltexs = allTex;
        }

        public override void shoot(float r, Vector2 c, GameTime gameTime)
        {
            GamePadState currentState = GamePad.GetState(index);

            if (level == 1)
            {
                // shootTimer counts up to 33 and a shot needs more than 32, so at level 1 shots
                // are at least 33 frames apart.
                if (shootTimer < 33)
                    shootTimer++;
                if (currentState.IsButtonDown(Buttons.RightTrigger))
                    if (ammo[4] > 7 && ammo[2] > 7 && ammo[6] > 7)
                    {
                        if (shootTimer > 32)
                        {
                            // eTimer starts at 1 here and is raised again below, so eShoot stays
                            // true on the firing frame and three more. It clears when eTimer
                            // reaches 6.
                            eTimer++;
                            eShoot = true;
                            bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c, new Vector2(7, 7)), r, 8, 1));
                            soundBank.PlayCue("shoot");
                            firstHunterBullet.Add(true); rotationList.Add(r);
                            shootTimer = 0;
                            eShoot = true; ammo[2] -= 8; ammo[4] -= 8; ammo[6] -= 8; 
                        }
                    }
            }
            else
            {
                // At any other level the cap is 22, so shots are at least 22 frames apart.
                if (shootTimer < 22)
                    shootTimer++;
                if (currentState.IsButtonDown(Buttons.RightTrigger))
                    if (ammo[4] > 7 && ammo[2] > 7 && ammo[6] > 7)
                    {
                        if (shootTimer > 21)
                        {
                            eTimer++;
                            eShoot = true;
                            bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c, new Vector2(7, 7)), r, 8, 1));
                            soundBank.PlayCue("shoot");
                            firstHunterBullet.Add(true); rotationList.Add(r);
                            shootTimer = 0;
                            eShoot = true; ammo[2] -= 8; ammo[4] -= 8; ammo[6] -= 8; 
                        }
                    }
            }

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
            // Fragments are collected here and appended after the loops, so bullets that start at
            // a hit point are not checked again in this pass.
            List<HunterBullet> spawnedBullets = new List<HunterBullet>();
            List<float> spawnedRotations = new List<float>();
            for (int j = 0; j < bulletList.Count; j++)
            {
                for (int i = 0; i < zombies.Count; i++)
                {
                    // A hit is any bullet center within 20 px of a zombie center.
                    if (zombies[i] != null && Vector2.Distance(bulletList[j].Center, zombies[i].Center) < 20)
                    {
                        // The heading and position are copied because the bullet is removed below.
                        float temp = rotationList[j];
                        Vector2 temploc = bulletList[j].Center;

                        // Damage is 1 at level 1 and 3 at any other level.
                        if (level == 1)
                        {
                            zombies[i].CurrentHealth -= 1;
                            soundBank.PlayCue("hit");
                        }
                        else
                        {
                            zombies[i].CurrentHealth -= 3;
                            soundBank.PlayCue("hit");
                        }
                        // Two fragments always split off at +1 and -1 radians. When lvl is 2, two
                        // more split off at +0.5 and -0.5 with another texture; for example,
                        // heading 0 gives fragments at 1, -1, 0.5 and -0.5.
                        spawnedBullets.Add(new HunterBullet(alltexs[26], Vector2.Subtract(temploc, new Vector2(7, 7)), temp + 1f, 14, 1));
                        spawnedRotations.Add(temp + 1f);
                        spawnedBullets.Add(new HunterBullet(alltexs[26], Vector2.Subtract(temploc, new Vector2(7, 7)), temp - 1f, 14, 1));
                        spawnedRotations.Add(temp - 1);

                        if (lvl == 2)
                        {
                            spawnedBullets.Add(new HunterBullet(alltexs[7], Vector2.Subtract(temploc, new Vector2(7, 7)), temp + .5f, 14, 1));
                            spawnedRotations.Add(temp + .5f);
                            spawnedBullets.Add(new HunterBullet(alltexs[7], Vector2.Subtract(temploc, new Vector2(7, 7)), temp - .5f, 14, 1));
                            spawnedRotations.Add(temp - .5f);
                        }

                        // The bullet and its angle are removed together to keep the two lists
                        // aligned.
                        bulletList.RemoveAt(j);
                        rotationList.RemoveAt(j);
                    }

                    // rand.Next(0, 4) yields 0 to 3, so money drops one time in four.
                    if (zombies[i].CurrentHealth < 1)
                    {
                        Random rand = new Random();
                        if (rand.Next(0, 4) == 2)
                            moneys.Add(new Money(zombies[i].Position, allTexs));
                        zombies.Remove(zombies[i]);
                        // The i-- keeps the scan on the zombie that slid into this slot.
                        i--;
                        moneyGained += 15;
                    }
                    // Stops the inner loop once j is past the end of bulletList, so bulletList[j]
                    // is never read out of range.
                    if (j >= bulletList.Count)
                        break;
                }
            }
            bulletList.AddRange(spawnedBullets);
            rotationList.AddRange(spawnedRotations);
            // The updated lists are stored in the base fields zoms and moneystuff.
            zoms = zombies; moneystuff = moneys;
        }
    }
}
