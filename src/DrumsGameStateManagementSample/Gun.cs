/*
 * A base gun that fires single bullets on the right trigger, moves them, and resolves their hits
 * against zombies. shoot spawns bullets; doStuff aims the attached sprite and advances bullets
 * using the GameTime that shoot stored; list applies hits, removes dead zombies and records money;
 * Draw renders bullets and updates the audio engine. bulletList and rotationList are parallel
 * lists, where entry i of one belongs to entry i of the other, so every add and remove must touch
 * both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
namespace GameStateManagement
{
    class Gun : Sprite2
    {
        protected PlayerIndex index;
        protected Texture2D tex;
        protected Texture2D texPerson;
        /// <summary>
        /// Parallel to rotationList; index i of both lists describes the same bullet.
        /// </summary>
        protected List<HunterBullet> bulletList = new List<HunterBullet>();
        protected List<float> rotationList = new List<float>();
        protected GamePadState prevPad;
        /// <summary>
        /// Counts calls since the last shot, capped at 36; a shot happens only once it exceeds 35.
        /// </summary>
        protected int shootTimer = 0;
        protected Sprite2 sprite;
        protected GameTime gameTime;
        /// <summary>
        /// The caller's array itself, so spending here changes the caller's counts. Energy_Blast
        /// spends slot 2.
        /// </summary>
        protected int[] ammo;
        /// <summary>
        /// Set on a shot and cleared by the eTimer countdown; exposed as E.
        /// </summary>
        protected bool eShoot = false;
        protected int eTimer = 0;
        protected List<Zombie> zoms;
        protected Texture2D[] allTexs;
        protected List<Money> moneystuff;
        /// <summary>
        /// Money earned from kills since the last updateMoney call, 15 per kill.
        /// </summary>
        protected int moneyGained = 0;
        /// <summary>
        /// Read by Energy_Blast: 1 gives three-bullet volleys, and any other value gives five.
        /// </summary>
        protected int level = 1;
        protected AudioEngine audioEngine;
        protected WaveBank waveBank;
        protected SoundBank soundBank;

        /// <summary>
        /// The gun sprite is placed at (100, 50) with texture t, which is also the bullet texture;
        /// a is only returned by getImage.
        /// </summary>
        public Gun(PlayerIndex i, Texture2D t, Texture2D a, Sprite2 e, int[] am, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            :base(t, new Vector2(100, 50))
        {
            audioEngine = ad;
            waveBank = w;
            soundBank = s;
            index = i;
            tex = t;
            texPerson = a;
            prevPad = GamePad.GetState(index); 
            sprite = e;
            ammo = am;
            allTexs = allTex;
        }
        public Texture2D getImage
        {
            get { return texPerson; }
        }

        public List<Zombie> getZombies
        {
            get { return zoms; }
        }

        public List<Money> getMoneys
        {
            get { return moneystuff; }
        }   

        public bool E
        {
            get { return eShoot; }
        }

        public Sprite2 e
        {
            get { return sprite; }
            set { sprite = value; }

        }

        public int lvl
        {
            get { return level; }
            set { level = value; }

        }

        public List<HunterBullet> blist
        {
            get { return bulletList; }
            set { bulletList = value; }
        }

        public List<float> rlist
        {
            get { return rotationList; }
            set { rotationList = value; }
        }

        public virtual void shoot(float r, Vector2 c, GameTime g)
        {
            // Stored for doStuff, which passes it to each bullet's Update.
            gameTime = g;
            if(shootTimer < 36)
            shootTimer++;
            GamePadState newPad = GamePad.GetState(index); 
            // No ammo is checked here; holding the trigger fires once every 36 calls.
            if (newPad.IsButtonDown(Buttons.RightTrigger))
            {
                if (shootTimer > 35)
                {
                    eTimer++;
                    eShoot = true;
                    bulletList.Add(new HunterBullet(tex, c - new Vector2(10, 10), r, 8, 1));
                    soundBank.PlayCue("shoot");
                    rotationList.Add(r);
                    
                    shootTimer = 0;
                    eShoot = true;

                    

                }

            }
            if (eTimer != 0)
            {
                eTimer++;
                if (eTimer > 5)
                {
                    eShoot = false;
                    eTimer = 0;
                }
            }
            prevPad = newPad;
        }

        public virtual void doStuff(float r, Vector2 c, Vector2 o)
        {
            // e is the sprite given to the constructor, so this aims and places that sprite rather
            // than the gun itself.
            e.Rotation = r; 
            e.Center = c;
            e.Origin = o;


            for (int i = 0; i < bulletList.Count; i++)
            {
                HunterBullet b = bulletList[i];
                // Each bullet gets its stored angle again before moving, which relies on the two
                // lists staying aligned.
                b.SetRotation(rotationList[i]);
                b.Update(gameTime);

            }
        }

        public virtual void list(List<Zombie> zombies, List<Money> moneys)
        {
            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    //Gets the zombie's position from the list, and uses 
                    // in the collision detecter below
                    if(zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < 20)
                    {
                        zombies[j].CurrentHealth -= bulletList[i].Damage;
                        bulletList.RemoveAt(i);
                        rotationList.RemoveAt(i);
                        soundBank.PlayCue("hit");

                    }
                    // Any zombie at 0 or less health is removed and counted here, whether or not
                    // this bullet hit it.
                    if (zombies[j].CurrentHealth < 1)
                    {
                        Random random = new Random(); 
                        int rand = random.Next(0, 4); 

                        if (rand == 2)
                            moneys.Add(new Money(zombies[j].Position, allTexs));
                        zombies.Remove(zombies[j]);
                        j--;
                        moneyGained += 15; 
                    }
                    if (i >= bulletList.Count)
                        break;

                }

            }

            // The possibly shortened lists are kept for getZombies and getMoneys.
            zoms = zombies;
            moneystuff = moneys;
        }

        /// <summary>
        /// Returns the money earned since the last call and resets it, so each kill is paid once.
        /// For example, two kills return 30, and an immediate second call returns 0.
        /// </summary>
        public int updateMoney()
        {
            int oldMoney = moneyGained;
            moneyGained = 0;
            return oldMoney; 
        }

        public int[] updateAmmo
        {
            get { return ammo; }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // XACT's AudioEngine needs regular Update calls, and it gets one per Draw here.
            audioEngine.Update();
            for (int i = 0; i < bulletList.Count; i++)
            {
                HunterBullet b = bulletList[i];
                b.Draw(spriteBatch);
            }
        }
    }
}
