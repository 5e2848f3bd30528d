/*
 * Fires a fan of thirteen bullets when the gamepad right trigger is held. When level is 2 it also
 * handles those bullets hitting zombies itself; otherwise it hands that work to the base Gun.
 * shoot runs once per call: it advances a cooldown, spawns bullets and their angles into two
 * parallel lists, takes ammo from slot 6 and keeps the eShoot flag up for a few calls. list then
 * removes bullets that come within 20 units of a zombie and damages that zombie. Dead zombies are
 * removed, sometimes leaving money, and the zombie and money lists it was given are stored.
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
    class Spirit_Bomb : Gun
    {
        //constructor
        public Spirit_Bomb(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            : base(i, t, a, e, am, allTex, ad, w, s)
        {
        }

        //shoot function
        public override void shoot(float r, Vector2 c, GameTime gameTime)
        {

            //update shoot timer
            if (shootTimer <36)
                shootTimer++;

            //get input to shoot
            GamePadState currentPad = GamePad.GetState(index);

            // The ammo test needs ammo[6] of at least 4: with 4, 4-3=1 passes; with 3 it fails.
            if ((currentPad.IsButtonDown(Buttons.RightTrigger)) && (ammo[6]-3)>0)
            {
                //Now to see if time has passed befor next shot check shootTimer agaisnt a max limit
                if (shootTimer > 35)//also change this to edit firing rate
                {
                    //new bullet
                    eTimer++;
                    eShoot = true;
                    // All thirteen bullets start at c shifted by (-10,-25), with angles r, r±0.5,
                    // r±1 and so on out to r±3.
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r+0.5f, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r-0.5f, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r+1, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r-1, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r+1.5f, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r-1.5f, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r+2, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r-2, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r+2.5f, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r-2.5f, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r+3, 5, 1));
                    bulletList.Add(new HunterBullet(tex, Vector2.Subtract(c,new Vector2(10,25)), r-3, 5, 1));
                    soundBank.PlayCue("shoot");
                    // The angles are added in the same order as the bullets, so index i in
                    // rotationList always belongs to bulletList[i].
                    rotationList.Add(r);
                    rotationList.Add(r+0.5f);
                    rotationList.Add(r-0.5f);
                    rotationList.Add(r+1);
                    rotationList.Add(r-1);
                    rotationList.Add(r+1.5f);
                    rotationList.Add(r-1.5f);
                    rotationList.Add(r+2);
                    rotationList.Add(r-2);
                    rotationList.Add(r+2.5f);
                    rotationList.Add(r-2.5f);
                    rotationList.Add(r+3);
                    rotationList.Add(r-3);

                    // The timer restarts at 0 and is capped at 36, so the next shot waits until it
                    // is above 35 again, which takes 36 calls.
                    shootTimer = 0;
                    eShoot = true;
                    // A volley costs 3 ammo when lvl is 2 and 4 otherwise, so with ammo[6] at 4
                    // the non-level-2 cost leaves 0.
                    if (lvl == 2)
                    {
                        ammo[6] -= 3;
                    }
                    else
                    {
                        ammo[6] -= 4;
                    }

                }
            }
            // Firing set eTimer to 1, and this makes it 2. Later calls raise it to 6, and then
            // eShoot is cleared.
            if (eTimer != 0)
            {
                eTimer++;
            }
            if (eTimer > 5)
            {
                eShoot = false;
                eTimer = 0;
            }
            prevPad = currentPad;
        }

        //update the bullet list
        public override void list(List<Zombie> zombies, List<Money> moneys)
        {
            
            // Only level 2 uses this custom hit handling; other levels use the base list.
            if (level == 2)
            {
                for (int bullets = 0; bullets < bulletList.Count; bullets++)
                {
                    for (int zomb = 0; zomb < zombies.Count; zomb++)
                    {
                        if (zombies[zomb] != null)
                        {
                            // See if the bullet is colliding with a zombie...
                            if (Vector2.Distance(bulletList[bullets].Center, zombies[zomb].Center) < 20)
                            {
                                // Each hit costs the zombie 2 health.
                                zombies[zomb].CurrentHealth -= 2;
                                //If it is, then destroy it!
                                bulletList.RemoveAt(bullets);
                                // The rotation is removed at the same index so the two lists stay
                                // paired.
                                rotationList.RemoveAt(bullets);

                                soundBank.PlayCue("hit");
                            }
                        }

                        // This check for zombies below 0 health must remain seperate
                        // to the one above, else we may get an index out of bounds
                        // exception.
                        if (zombies[zomb].CurrentHealth < 1)
                        {
                            Random rand = new Random();

                            // Next(0, 4) returns 0 to 3, so money drops on about one death in
                            // four.
                            int randomNumber = rand.Next(0, 4);
                            if (randomNumber == 2)
                                moneys.Add(new Money(zombies[zomb].Position, allTexs));
                            zombies.Remove(zombies[zomb]);
                            // Stepping back re-checks this index, which now holds the next zombie
                            // after the removal.
                            zomb--;
                            moneyGained += 30;
                        }
                        // A removed bullet can leave the index past the end, so the inner loop
                        // stops before indexing bulletList again.
                        if (bullets >= bulletList.Count)
                            break;
                    }
                }
            }
            else
                base.list(zombies, moneys);
            // The lists passed in are stored by reference, not copied.
            zoms = zombies;
            moneystuff = moneys;
        }
        
    }
}
