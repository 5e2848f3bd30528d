/*
 * Fires aura ammo as HunterBullets: while the right trigger is held and ammo is left, each volley
 * goes into bulletList, with each bullet's angle at the same index of rotationList.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// The aura beam: while the trigger is held, a fast stream of aura
    /// (ammo[4]) that hits for 1 a shot, three wide at level 2.
    /// </summary>
    class Aura_Beam : Gun
    {
        public Aura_Beam(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            : base(i, t, a, e, am, allTex, ad, w, s)
        {
        }

        public override void shoot(float rotation, Vector2 center, GameTime gameTime)
        {
            GamePadState currentState = GamePad.GetState(index);
            // The timer stops at 5 and is reset after a volley, so volleys come at most once every
            // fifth call.
            if (shootTimer < 5)
                shootTimer++;
            eShoot = currentState.IsButtonDown(Buttons.RightTrigger) && ammo[4] > 0;
            if (eShoot && shootTimer > 4)
            {
                // From level 2, k runs from -1 to 1, giving three bullets 0.1 radians apart, still
                // for one ammo.
                int width = level > 1 ? 1 : 0;
                for (int k = -width; k <= width; k++)
                {
                    bulletList.Add(new HunterBullet(tex, center - new Vector2(10, 10), rotation + k * 0.1f, 12, 1));
                    rotationList.Add(rotation + k * 0.1f);
                }
                soundBank.PlayCue("shoot");
                ammo[4] -= 1;
                shootTimer = 0;
            }
            prevPad = currentState;
        }
    }
}
