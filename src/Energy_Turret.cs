/*
 * Runs a turret that, while any zombie exists, fires a five-bullet fan every 28th call and then
 * resolves bullet hits. Each volley appends bullets and their angles to bulletList and
 * rotationList in matching order and costs one point of Health, which starts at 30, allowing 30
 * volleys. Bullets that hit are removed along with their angles, and dead zombies are removed with
 * a chance of dropping money. The lists end up in base fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class Energy_Turret : Turret
    {
        public Energy_Turret(Texture2D texture, Texture2D bulletTexture,
            Vector2 position, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            :base(texture, bulletTexture, position, allTex, ad, w, s)
        {
            Health = 30;
        }

        public override void change(List<Zombie> zombies, List<Money> moneys)
        {
            if (zombies.Count > 0)
            {
                // shootTimer counts up to 28, fires on that call and resets, giving one volley per
                // 28 calls.
                if (shootTimer < 28)
                    shootTimer++;
                if (shootTimer > 27)
                {
                    // The fan spreads the aim angle by 0, ±0.3 and ±0.6, and every bullet starts
                    // at center offset by (10, 25).
                    bulletList.Add(new HunterBullet(bulletTex, Vector2.Subtract(center,
                        new Vector2(10, 25)), rotation, 8, 1));

                    bulletList.Add(new HunterBullet(bulletTex, Vector2.Subtract(center,
                        new Vector2(10, 25)), rotation + .3f, 8, 1));

                    bulletList.Add(new HunterBullet(bulletTex, Vector2.Subtract(center,
                        new Vector2(10, 25)), rotation - .3f, 8, 1));

                    bulletList.Add(new HunterBullet(bulletTex, Vector2.Subtract(center,
                        new Vector2(10, 25)), rotation + .6f, 8, 1));

                    bulletList.Add(new HunterBullet(bulletTex, Vector2.Subtract(center,
                        new Vector2(10, 25)), rotation - .6f, 8, 1));

                    soundBank.PlayCue("shoot");

                    // The angles follow the same order as the bullets, so index i in rotationList
                    // belongs to bullet i.
                    rotationList.Add(rotation);
                    rotationList.Add(rotation + .3f);
                    rotationList.Add(rotation - .3f);
                    rotationList.Add(rotation + .6f);
                    rotationList.Add(rotation - .6f);
                    shootTimer = 0;
                    Health--;
                }
            }


            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    if (zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < 20)
                    {
                        zombies[j].CurrentHealth -= 2;
                        // Removing index i from both lists keeps them aligned, and break stops
                        // this bullet from being tested against more zombies.
                        bulletList.RemoveAt(i);
                        rotationList.RemoveAt(i);
                        soundBank.PlayCue("hit");
                        break;
                    }
                    if (zombies[j].CurrentHealth < 1)
                    {
                        Random rand = new Random();
                        // Next(0, 4) returns 0 to 3, so money drops on one kill in four.
                        if (rand.Next(0, 4) == 2)
                            {moneys.Add(new Money(zombies[j].Position, allTexs)); }
                        zombies.Remove(zombies[j]);
                        j--;
                    }
                }
            }
            zList = zombies;
            moneystuff = moneys;
        }
    }
}
