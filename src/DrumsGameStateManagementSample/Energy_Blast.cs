/*
 * A spread-firing gun. Each volley fires three bullets at level 1, or five at any other level,
 * fanned around the aim angle, and costs two units of ammo[2]. It reuses Gun's parallel bullet and
 * rotation lists and its E flash timer. Its list method resolves hits the same way as Gun.list,
 * except that every bullet deals a fixed 2 damage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace GameStateManagement
{
    class Energy_Blast : Gun
    {
        public Energy_Blast(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            : base(i, t, a, e, am, allTex, ad, w, s)
        {
            
        }
        /// <summary>
        /// r is the aim angle and c the point bullets spawn from, offset by (10, 25).
        /// </summary>
        public override void shoot(float r, Vector2 c, GameTime gameTime)
        {

            GamePadState newPad = GamePad.GetState(index);
            // ********************* Energy First Level ********************* //
            if (level == 1)
            {
                // Level 1 fires once shootTimer passes 35, so holding the trigger gives one volley
                // every 36 calls; the other level uses 28.
                if (shootTimer < 36)
                    shootTimer++;

                // ammo[2] - 1 > 0 needs at least 2 rounds, matching the 2 deducted. For example, 3
                // rounds fires once and leaves 1, which can no longer fire.
                if (newPad.IsButtonDown(Buttons.RightTrigger) && ammo[2] -1 > 0)
                {
                    if (shootTimer > 35)
                    {
                        eTimer++;
                        eShoot = true;
                        // Bullets and their angles are appended in the same order, keeping
                        // bulletList and rotationList index-aligned for Gun.doStuff.
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r, 8, 1));
                        // Side bullets fan out 0.6 radians either side of the aim.
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r + 0.6f, 8, 1));
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r - 0.6f, 8, 1));
                        soundBank.PlayCue("shoot");
                        rotationList.Add(r);
                        rotationList.Add(r + 0.6f);
                        rotationList.Add(r - 0.6f);
                        shootTimer = 0;
                        eShoot = true;
                        ammo[2] -= 2; 

                    }
                }
            }

            // ********************* Energy Second Level ********************* //
            else
            {
                if (shootTimer < 28)
                    shootTimer++;
                if (newPad.IsButtonDown(Buttons.RightTrigger) && ammo[2] - 1 > 0)
                {
                    if (shootTimer > 27)
                    {
                        eTimer++;
                        eShoot = true;
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r, 8, 1));
                        // This level adds an inner pair at ±0.3 radians between the centre and
                        // outer bullets.
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r + 0.3f, 8, 1));
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r - 0.3f, 8, 1));
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r + 0.6f, 8, 1));
                        bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 25), r - 0.6f, 8, 1));
                        soundBank.PlayCue("shoot");
                        rotationList.Add(r);
                        rotationList.Add(r + 0.3f);
                        rotationList.Add(r - 0.3f);
                        rotationList.Add(r + 0.6f);
                        rotationList.Add(r - 0.6f);
                        shootTimer = 0;
                        eShoot = true;
                        ammo[2] -= 2;

                        

                    }
                }
            }
            // Flash timer: firing leaves eTimer at 2 after this block, and four calls later it
            // passes 5, so E goes false and the timer resets.
            if (eTimer != 0)
            {
                eTimer++;
                if (eTimer > 5)
                {
                    eShoot = false;
                    eTimer = 0;
                }
            }
            prevPad = newPad;
        }

        public override void list(List<Zombie> zombies, List<Money> moneys)
        {
            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    //Gets the zombie's position from the list, and uses 
                    // in the collision detecter below
                    if (zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < 20)
                    {
                        // Each hit removes 2 health, whatever damage the bullet itself carries.
                        zombies[j].CurrentHealth -= 2;
                        // The bullet and its angle are removed at the same index, so the two lists
                        // stay aligned.
                        bulletList.RemoveAt(i);
                        rotationList.RemoveAt(i);
                        soundBank.PlayCue("hit");

                    }
                    if (zombies[j].CurrentHealth < 1)
                    {
                        Random random = new Random();
                        // Next(0, 4) returns 0 to 3, so a kill drops money one time in four.
                        int rand = random.Next(0, 4);

                        if (rand == 2)
                            moneys.Add(new Money(zombies[j].Position, allTexs));
                        zombies.Remove(zombies[j]);
                        // j-- stops the next zombie, now shifted into slot j, from being skipped.
                        j--;
                        moneyGained += 15; 
                    }
                    // Stops the zombie loop once the bullet just removed was the last one, so
                    // bulletList[i] is not read past the end.
                    if (i >= bulletList.Count)
                        break;

                }

            }

            zoms = zombies;
            moneystuff = moneys;

        }
    }
}
