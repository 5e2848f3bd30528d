/*
 * An Enemy1 variant on a timed path. It moves 6 units left on each tick while its timer is below
 * 50. When the timer equals 51 it fires a three-bullet volley. On every other tick it drifts 2
 * left while Y grows by 6. Each volley adds one rotationList entry per bullet, so that list grows
 * in step with enemyBulletList.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Enemy10:Enemy1
    {
        public Enemy10(Texture2D tex, Vector2 pos, bool doesShoot, Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower, sounds)
        {
			HP = healthPower;
        }

        public override void movement()
        {
            timer++;
            if (timer < 50) // from 0->49
            {
                position.X -= 6;
            }
            else if(timer==51)
            {
              // Tick 51 only fires, so the ship holds still for that frame; tick 50 has already
              // fallen to the drift branch.
              shoot();
            }
            else
            {
                position -= new Vector2(2, -6);
            }
        }
        public override void shoot()
        {
            if (doeShoot)
            {

                enemyBulletList.Add(new Bullet(bulletTexture, Vector2.Subtract(Center, new Vector2(14, 14)), tankOrientation + 1.6f, 10, 1));
                rotationList.Add(4.48f);
                soundBank.PlayCue("Shoot");

                enemyBulletList.Add(new Bullet(bulletTexture, Vector2.Subtract(Center, new Vector2(14, 14)), tankOrientation + 1.6f, 10, 1));
                rotationList.Add(4.68f);
                soundBank.PlayCue("Shoot");

                enemyBulletList.Add(new Bullet(bulletTexture, Vector2.Subtract(Center, new Vector2(14, 14)), tankOrientation + 1.6f, 10, 1));
                rotationList.Add(4.88f);
                soundBank.PlayCue("Shoot");

            }
        }



    }
}
