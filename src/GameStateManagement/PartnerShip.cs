using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    /// <summary>
    /// This class represents a partner ship that would be located in front of the ship and can
    /// shoot like it.It would last for a certain amount of hits before dying off.
    /// It would be movable like the ship and be able to shoot using shootbullet method.
    /// </summary>
    class PartnerShip:Sprite
    {
        private Texture2D bulletTex;
        private Texture2D bTex2;
        private Fire fire;
        /// <summary>
        /// shootBullet fires only while this is above zero.
        /// </summary>
        private int health = 6;
        /// <summary>
        /// Parallel lists: every bullet is added together with its rotation at the same index, so
        /// anything removing one entry must remove the other.
        /// </summary>
        private List<Bullet> bulletList=new List<Bullet>();
        private List<float> rotationList=new List<float>();
        //"normal","dual","tri"
        private string status = "normal";
        private bool hitInvincible = false;
        /// <summary>
        /// Counts updates only while hitInvincible is true.
        /// </summary>
        private int hitTimer = 0;
        private string baseStatus = "normal";//used to update the base. whenever game updates, it updates the base with the status.
        private int cost = 4000;
        private SoundBank soundBank;
        

        public int Health
        {
            get { return health; }
            set { health = value; }
        }
        public int Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        public bool Hit
        {
            get { return hitInvincible; }
            set { hitInvincible = value; }
        }

        /// <summary>
        /// Compared with Equals, case-sensitive; any value other than the three listed makes
        /// shootBullet fire nothing.
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string BaseStatus
        {
            get { return baseStatus; }
            set { baseStatus = value; }
        }
        /// <summary>
        /// Replacing this list without also replacing RotationList breaks the index pairing.
        /// </summary>
        public List<Bullet> BulletList
        {
            get { return bulletList; }
            set { bulletList = value; }
        }
        public List<float> RotationList
        {
            get { return rotationList; }
            set { rotationList = value; }
        }
        /// <summary>
        /// basic constructor
        /// </summary>
        /// <param name="tex"></param>
        /// <param name="pos"></param>
        public PartnerShip(Texture2D tex, Vector2 pos, Texture2D bTex,Texture2D bulletTex2,Texture2D fireTex,SoundBank sBank):base(tex,pos)
        {
            this.bulletTex = bTex;
            this.bTex2 = bulletTex2;
            this.fire = new Fire(fireTex);
            this.soundBank = sBank;
            

        }

        public override void Update(GameTime gameTime)
        {
            fire.Update(gameTime);

            //checks for when the ship is hit and what to do if it has been hit. Will be made invincible for .5 seconds
            //everytime it is hit.
            if (hitInvincible)
                hitTimer++;
            // Invincibility lasts 15 updates, which equals 0.5 seconds only at 30 updates per
            // second.
            if (hitTimer == 15)
            {
                hitInvincible = false;
                hitTimer = 0;
            }
 
            base.Update(gameTime);
        }

        /// <summary>
        /// Makes bullets. If the status of the ship is normal it will simply create a regular bullet,
        /// otherwise it will use whatever shooting pattern is contained within the status string.
        /// </summary>
        public void shootBullet()
        {
            // Nothing is fired at zero or negative health.
            if (health > 0)
            {
                if (status.Equals("normal"))
                {
                    // Offset (14, 12) centres a single bullet on the ship.
                    bulletList.Add(new Bullet(bulletTex, Vector2.Subtract(Center, new Vector2(14, 12)), 1.56f, 10, 1));
                    rotationList.Add(1.56f);
                    soundBank.PlayCue("Shoot");
                }
                else if (status.Equals("dual"))
                {
                    // Offsets 0 and 24 place the two bullets 12 either side of the single-shot
                    // position.
                    bulletList.Add(new Bullet(bulletTex, Vector2.Subtract(Center, new Vector2(14, 0)), 1.56f, 10, 1));
                    bulletList.Add(new Bullet(bulletTex, Vector2.Subtract(Center, new Vector2(14, 24)), 1.56f, 10, 1));
                    rotationList.Add(1.56f);
                    rotationList.Add(1.56f);
                    soundBank.PlayCue("Shoot");
                    soundBank.PlayCue("Shoot");
                }
                else if (status.Equals("tri"))
                {
                    // Three spinning bullets from one point at 1.56, 1.26 and 1.76 radians, a
                    // spread of 0.30 on one side and 0.20 on the other.
                    bulletList.Add((Bullet)new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(14, 24)), 1.56f, 10, 1));
                    bulletList.Add((Bullet)new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(14, 24)), 1.26f, 10, 1));
                    bulletList.Add((Bullet)new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(14, 24)), 1.76f, 10, 1));
                    rotationList.Add(1.56f);
                    rotationList.Add(1.26f);
                    rotationList.Add(1.76f);
                    soundBank.PlayCue("Boss1Shot");
                    soundBank.PlayCue("Boss1Shot");
                }
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // While invincible the ship is drawn with a dim, semi-transparent tint.
            if (hitInvincible)
            {
                fire.Draw(spriteBatch, position);
                base.Draw(spriteBatch, new Color(100, 100, 100, 100));

            }

            else
            {
                fire.Draw(spriteBatch, position);
                base.Draw(spriteBatch);
            
            }
        }
    }
}
