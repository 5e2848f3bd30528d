/*
 * Builds a zombie whose top speed is random and whose health rises in steps with the wave number.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GameStateManagement;

namespace GameStateManagement
{
    class FastZombie : Zombie
    {
        
        /// <summary>
        /// Constructor for Fast Zombie.
        /// </summary>
        /// <param name="t">Zombie auto texture.</param>
        /// <param name="a">Leg texture one.</param>
        /// <param name="c">Leg texture two.</param>
        /// <param name="loc">Position.</param>
        public FastZombie(Texture2D t, Texture2D a, Texture2D c, Vector2 loc, int waveNum)
            : base(t, a, c, loc, waveNum)
        {
            // Sets this zombie's own legs sprite and textures from the constructor arguments.
            legs = new Sprite2(a, loc);
            tex = t;
            legsTex1 = a;
            legsTex2 = c;
            // Summing twelve NextDouble values gives a speed from 0 to under 12 that clusters
            // around 6.
            MaxTankSpeed =  (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble()
                + (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble()
                + (float)random.NextDouble() + (float)random.NextDouble();
            // Each later test overrides the one before: wave 22 passes the 15 and 20 tests and
            // gets 3, and any wave above 40 gets 10.
            Health = 1;
            if(waveNum > 15)
                Health = 2;
            if (waveNum > 20)
                Health = 3;
            if (waveNum > 25)
                Health = 4;
            if (waveNum > 30)
                Health = 5;
            if (waveNum > 35)
                Health = 6;
            if (waveNum > 40)
                Health = 10;
        }

    }
}
