/*
 * Builds a zombie with its own leg sprite and two alternating leg textures. Its top speed is the
 * sum of three random values, giving a range of [0, 3), and its health rises with the wave number.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class SlowZombie : Zombie
    {
        public SlowZombie(Texture2D t, Texture2D a, Texture2D c, Vector2 loc, int waveNum)
            : base(t, a, c, loc, waveNum)
        {
            legs = new Sprite2(a, loc);
            tex = t; legsTex1 = a; legsTex2 = c;
            MaxTankSpeed = (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble();
            // The checks overwrite each other in order, so wave 16 gets 4 health and wave 41 or
            // above gets 20.
            Health = 3;
            if (waveNum > 15) Health = 4;
            if (waveNum > 20) Health = 6;
            if (waveNum > 25) Health = 8;
            if (waveNum > 30) Health = 10;
            if (waveNum > 35) Health = 13;
            if (waveNum > 40) Health = 20;
        }
    }
}
