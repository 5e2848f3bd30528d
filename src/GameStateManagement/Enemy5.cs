/*
 * Runs a timed script. Ticks below 60 move 8 left, and ticks 60 to 119 move 6 right. From 120 to
 * 419, Y alternates between +2 and -2 in 20-tick bands. From 420 on, Y falls by 6 per tick. Single
 * shots fire on six listed ticks.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Enemy5:Enemy1
    {
        public Enemy5(Texture2D tex, Vector2 pos, bool doesShoot, Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex,pos,doesShoot,bulletTex,healthPower,sounds)
        {
			HP = healthPower;
        }

        public override void movement()
        {
            timer++;
            if (timer < 60) // from 0->59
            {
                position.X -= 8;
            }
            else if(timer >= 60 && timer<120)
            {
                // Sixty ticks left at 8 and sixty ticks right at 6 leave a net shift of 480 - 360
                // = 120 units left before the weave begins.
                position.X += 6;
            }
            else if (timer >= 120 && timer < 140)
            {
                // Each band moves Y by 20 × 2 = 40. The weave has eight +2 bands (starting 120,
                // 160 ... 400) and seven -2 bands, so Y ends 40 higher than where the weave began.
                position.Y += 2;
            }
            else if (timer >= 140 && timer < 160)
            {
                position.Y -= 2;
            }

            else if (timer >= 160 && timer < 180)
            {
                position.Y += 2;
            }
            else if (timer >= 180 && timer < 200)
            {
                position.Y -= 2;
            }
            else if (timer >= 200 && timer < 220)
            {
                position.Y += 2;
            }
            else if (timer >= 220 && timer < 240)
            {
                position.Y -= 2;
            }
            else if (timer >= 240 && timer < 260)
            {
                position.Y += 2;
            }
            else if (timer >= 260 && timer < 280)
            {
                position.Y -= 2;
            }
            else if (timer >= 280 && timer < 300)
            {
                position.Y += 2;
            }
            else if (timer >= 300 && timer < 320)
            {
                position.Y -= 2;
            }
            else if (timer >= 320 && timer < 340)
            {
                position.Y += 2;
            }
            else if (timer >= 340 && timer < 360)
            {
                position.Y -= 2;
            }
            else if (timer >= 360 && timer < 380)
            {
                position.Y += 2;
            }
            else if (timer >= 380 && timer < 400)
            {
                position.Y -= 2;
            }
            else if (timer >= 400 && timer < 420)
            {
                position.Y += 2;
            }
            else if (timer >= 420 )
            {
                // This last leg has no upper bound, so Y keeps falling by 6 on every later tick.
                position.Y -=6;
            }

            // Tick 100 falls in the rightward leg and the rest fall in the weave. Because 300 is
            // absent, the gap from 250 to 350 is twice the other gaps.
            if (timer == 100 || timer== 150 || timer==200 || timer==250  || timer==350 || timer==400)
                shoot();

        }
        public override void shoot()
        {
            if (doeShoot)
            {

                enemyBulletList.Add(new Bullet(bulletTexture, Vector2.Subtract(Center, new Vector2(14, 14)), tankOrientation + 1.6f, 10, 1));
                rotationList.Add(tankOrientation + 1.6f);
                soundBank.PlayCue("Shoot");
            }
        }



    }
}
