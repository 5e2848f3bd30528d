/*
 * An Enemy1 variant that moves 8 units left and raises Y by 1 on every tick. It fires one bullet
 * when its timer equals 40 without pausing its movement. It also adds the bullet's angle to
 * rotationList so the two lists stay the same length.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Enemy3:Enemy1
    {
        public Enemy3(Texture2D tex, Vector2 pos, bool doesShoot, Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex,pos,doesShoot,bulletTex,healthPower,sounds)
        {
			HP = healthPower;
        }

        public override void movement()
        {
            timer++;
            if (timer == 40)
                shoot();
            position.X -= 8;
            position.Y += 1;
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
