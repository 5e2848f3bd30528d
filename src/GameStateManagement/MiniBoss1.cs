/*
 * A mini-boss that overrides Enemy1's movement and shot. It first slides in from the right, then
 * patrols up and down in repeating timer cycles that pause it for a four-shot burst, and after
 * 1000 patrol calls it flies off up and to the left. Each shot adds a spinning bullet and its
 * rotation to the inherited bullet lists and plays a cue.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    class MiniBoss1 : Enemy1
    {
        private int atk = 0;
        Random rndGen = new Random();
        private bool up =false;
        private bool begin = true;

        private int leave = 0;

        public MiniBoss1(Texture2D tex, Vector2 pos, bool doesShoot, Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower, sounds)
        {
            HP = healthPower;
        }


        public override void movement()
        {
            timer++;

            // Entry phase: the boss moves left 4 pixels per call until the timer passes 50, then
            // the timer restarts for the patrol cycle.
            if (begin)
            {
                position.X -= 4;
                if (timer > 50)
                {
                    timer = 0;
                    begin = false;
                }
            }
            else
            {
                leave++;
                if (leave < 1000)
                {
                    // The boss patrols between Y 150 and 625 minus its height, 4 pixels per call.
                    // It holds still from timer 90 to 110 when heading down, and from 90 to 125
                    // when heading up. This pause covers the burst.
                    if ((!up && timer < 90) || (!up && timer > 110 && atk != 1))
                    {
                        position.Y += 4;
                        if (position.Y > 625 - texture.Height)
                            up = true;
                    }
                    else if ((up && timer < 90) || (up && timer > 125 && atk != 1))
                    {
                        position.Y -= 4;
                        if (position.Y < 150)
                            up = false;
                    }

                    // Four shots land 3 timer ticks apart, at 103, 106, 109 and 112. The cycle
                    // restarts after 150.
                    if (timer == 103)
                    {
                        shoot();
                    }
                    else if (timer == 106)
                    {
                        shoot();
                    }
                    else if (timer == 109)
                    {
                        shoot();
                    }
                    else if (timer == 112)
                    {
                        shoot();
                    }

                    if (timer > 150)
                    {
                        timer = 0;
                        atk = 0;
                    }
                }
                else
                {
                    // Once leave reaches 1000, the patrol stops and the boss retreats up and to
                    // the left every call.
                    position -=( new  Vector2(3, 6));
                }
            }
        }

        public override void shoot()
        {
            if (doeShoot)
            {
                // The bullet spawns centred on the boss and is aimed at its orientation plus 1.6.
                // A matching rotation entry keeps the two lists index-aligned.
                enemyBulletList.Add(new BulletSpin(bulletTexture, Vector2.Subtract(Center, new Vector2(14, 14)), tankOrientation + 1.6f, 10, 1));
                rotationList.Add(tankOrientation + 1.6f);

                soundBank.PlayCue("Shoot");
            }
        }
    }
}
