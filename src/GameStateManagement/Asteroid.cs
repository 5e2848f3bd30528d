using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    /// <summary>
    /// The Asteroid class is meant to represent the asteroids that can be destroyed along with enemies. Instead of the Enemy base class or the EnemyAI class
    /// this class would have the responsibilites of changing position, and also the ability to collide with bullets.
    /// </summary>
    class Asteroid:Sprite
    {
        /// <summary>
        /// Pixels moved left per update once the asteroid is past X 1000.
        /// </summary>
        int speed;
        /// <summary>
        /// Default hit count; the six-argument constructor replaces it.
        /// </summary>
        int HP = 6;
        /// <summary>
        /// 4 means idle; a hit sets it to 3 and it counts down from there.
        /// </summary>
        int hitTimer = 4;
        Color hitColor=Color.White;
        private SoundBank soundBank;

        public int Health
        {
            get { return HP; }
        }
        /// <summary>
        /// Basic Constructor
        /// </summary>
        /// <param name="tex"></param>
        /// <param name="pos"></param>
        /// <param name="rockSpeed"></param>
        /// <param name="rndGen"></param>
        public Asteroid(Texture2D tex, Vector2 pos, int rockSpeed, Random rndGen,SoundBank sbank)
            : base(tex, pos)
        {
            this.speed = rockSpeed;
            // Random starting angle in the range 0 to 3 radians.
            this.rotation = (float)rndGen.NextDouble()*3;
            this.soundBank = sbank;
        }
        public Asteroid(Texture2D tex, Vector2 pos, int rockSpeed, Random rndGen,int health,SoundBank sbank)
            : base(tex, pos)
        {
            this.speed = rockSpeed;
            this.rotation = (float)rndGen.NextDouble() * 3;
            this.HP = health;
            this.soundBank = sbank;
        }

        /// <summary>
        /// Update method. Handles the movements of the asteroid . The asteroid will enter the screen when
        /// the X position falls to 1000. The bullets are capable of colliding with it and killing it off with
        /// enough hits.
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="bulletList"></param>
        /// <param name="rotateList"></param>
        public  void Update(GameTime gameTime, List<Bullet> bulletList, List<float> rotateList)
        {

            // Until X drops below 1000 the asteroid scrolls in at a fixed 10 per update and
            // ignores bullets.
            if (position.X < 1000)
            {

                rotation -= 0.002f;

                position.X -= speed;
                // After a hit the timer goes 3, 2, 1, 0, so the flash lasts three updates before
                // it resets to 4 and white.
                if (hitTimer < 4)
                    hitTimer--;

                if (hitTimer == 0)
                {
                    hitTimer = 4;
                    hitColor = Color.White;
                }
                for (int x = 0; x < bulletList.Count; ++x)
                {
                    // Hit radius is the two half widths minus 3, e.g. a 64-wide rock and a 28-wide
                    // bullet collide under 32 + 14 - 3 = 43.
                    if (Vector2.Distance(Center, bulletList[x].Center) < texture.Width / 2 + bulletList[x].Texture.Width / 2-3)
                    {
                        hitTimer = 3;
                        // A fully transparent tint hides the rock during the flash.
                        hitColor = new Color(0, 0, 0, 0);
                        HP--;

                        // bulletList and rotateList are parallel, so the same index is removed
                        // from both, and x is stepped back so the bullet shifted into slot x is
                        // not skipped.
                        bulletList.RemoveAt(x);
                        rotateList.RemoveAt(x);
                        soundBank.PlayCue("HitRock");
                        x--;

                    }

                }
            }
            else
            {
                position.X -= 10;
                
            }



            base.Update(gameTime);
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch,hitColor);
        }
        

    }
}
