using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// The spirit gun: a shot of spirit energy (ammo[6]) that hits for 2,
    /// two side by side at level 2.
    /// </summary>
    class Spirit_Gun : Gun
    {
        public Spirit_Gun(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            : base(i, t, a, e, am, allTex, ad, w, s)
        {
        }

        public override void shoot(float rotation, Vector2 center, GameTime gameTime)
        {
            GamePadState currentState = GamePad.GetState(index);
            if (shootTimer < 25)
                shootTimer++;
            if (currentState.IsButtonDown(Buttons.RightTrigger) && ammo[6] > 0 && shootTimer > 24)
            {
                bulletList.Add(new HunterBullet(tex, center - new Vector2(7, 7), rotation, 10, 2));
                rotationList.Add(rotation);
                if (level > 1)
                {
                    bulletList.Add(new HunterBullet(tex, center - new Vector2(7, 7), rotation + 0.15f, 10, 2));
                    rotationList.Add(rotation + 0.15f);
                }
                soundBank.PlayCue("shoot");
                ammo[6] -= 1;
                shootTimer = 0;
                eShoot = true;
                eTimer = 1;
            }
            else if (eTimer != 0 && ++eTimer > 5)
            {
                eShoot = false;
                eTimer = 0;
            }
            prevPad = currentState;
        }
    }
}
