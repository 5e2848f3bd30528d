/*
 * A player-controlled ship. Each Update advances its exhaust fire, its shield shots and its fired
 * bullets, reads the gamepad when no scripted phase is active, keeps the ship inside the play area
 * and picks a tilt frame. Shooting adds a volley chosen by the status string, and keeps bulletList
 * and rotationList index-aligned. Draw renders the shots, then the fire and the ship. The ship is
 * dimmed while hit-invincible and hidden on the last life at zero health.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    class PlayerShip : Sprite
    {
        PlayerIndex index;
        /// <summary>
        /// Holds the pad state from the previous Controller call, used to detect a release of A. It
        /// is only refreshed while Controller runs.
        /// </summary>
        GamePadState prevpad;
        /// <summary>
        /// Textures are read by index: 0 normal shot, 1 idle frame, 2-4 rising tilt, 5-7 falling
        /// tilt, 8 partner ship and spin shot, 9 tri shot, 11 fire, 12 outer quad shot.
        /// </summary>
        Texture2D[] allTexs;

        private int score = 0;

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

        public bool LevelOne
        {
            get { return levelone; }
            set { levelone = value; }
        }

        public bool DoneMoving
        {
            get { return doneMoving; }
            set { doneMoving = value; }
        }
        public int Lives
        {
            get { return lives; }
            set { lives = value; }
        }

        public bool Boss1
        {
            get { return boss1; }
            set { boss1 = value; }
        }

        public bool Boss2
        {
            get { return boss2; }
            set { boss2 = value; }
        }

        public bool Boss3
        {
            get { return boss3; }
            set { boss3 = value; }
        }

        public int Boss1Ammo
        {
            get { return boss1Ammo; }
            set { boss1Ammo = value; }
        }

        public int Boss2Ammo
        {
            get { return boss2Ammo; }
            set { boss2Ammo = value; }
        }

        public int Boss3Ammo
        {
            get { return boss3Ammo; }
            set { boss3Ammo = value; }
        }

        

        public bool OnlyStar
        {
            get { return onlyStar; }
            set { onlyStar = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }
        public bool Hit
        {
            get { return hitInvincible; }
            set { hitInvincible = value; }
        }
        
        public bool Begin
        {
            get { return begin; }
            set { begin = value; }
        }

        public bool End
        {
            get { return end; }
            set { end = value; }
        }

        public string BaseStatus
        {
            get { return baseStatus; }
            set { baseStatus = value; }
        }

        public PartnerShip Lain
        {
            get { return lainShip; }
            set { lainShip = value; }
        }

        public PartnerShip Trey
        {
            get { return treyShip; }
            set { treyShip = value; }
        }

        public List<Bullet> BulletList
        {
            get { return bulletList; }
            set { bulletList = value; }
        }

        public List<Bullet> ShieldAmmo
        {
            get { return shieldAmmo; }
            set { shieldAmmo = value; }
        }

        public List<float> RotationList
        {
            get { return rotationList; }
            set { rotationList = value; }
        }

        public PlayerIndex ControllerNum
        {
            get { return index; }
            set { index = value; }
        }

        private int speed = 4;
        private int health = 6;

        private List<Bullet> bulletList = new List<Bullet>();
        private List<float> rotationList = new List<float>();
        private List<Bullet> shieldAmmo = new List<Bullet>();
        private int shootSpeed = 0;

        /// <summary>
        /// Tilt counters range from 0 to 12. At most one is nonzero at a time, because input in one
        /// direction first unwinds the other counter.
        /// </summary>
        private int animationTimerUp = 0;
        private int animationTimerDown = 0;
      
        /// <summary>
        /// Selects the volley in shootBullet. Only normal, dual, tri, quad and super fire anything.
        /// </summary>
        private string status = "normal";

        private bool hitInvincible = false;
        private int hitTimer = 0;

        private bool begin = false;
        private string baseStatus = "normal";

        private bool onlyStar = true;

        private bool levelone = true;

        private int cost = 500;

        private bool boss1 = false;
        private bool boss2 = false;
        private bool boss3 = false;

        private int boss1Ammo = 40;
        private int boss2Ammo = 25;
        private int boss3Ammo = 5;

        private int lives = 1;

        private bool end = false;

        private bool doneMoving = false;

        /// <summary>
        /// Holding X fires when autofireCount hits 1 and wraps the count at 11, so the ship fires
        /// one volley every 11 updates.
        /// </summary>
        private int shootingRate = 11;
        private int autofireCount = 0;

        PartnerShip lainShip;
        PartnerShip treyShip;
        SoundBank soundBank;

        Fire fire;

        /// <summary>
        /// tex must hold at least 13 textures, because indices up to 12 are read. The ship starts
        /// on idle frame 1, and prevpad is seeded so the first Controller call sees no false
        /// release of A.
        /// </summary>
        public PlayerShip(Texture2D[] tex, Vector2 pos, PlayerIndex playerIndex, SoundBank sounds)
            : base(tex[1], pos)
        {
            index = playerIndex;
            prevpad = GamePad.GetState(index);
            allTexs = tex;
            soundBank = sounds;

            // The partners start behind the player: one 300 pixels back and 50 lower, the other
            // 700 back and 50 higher.
            lainShip = new PartnerShip(allTexs[8], new Vector2(pos.X - 300, pos.Y + 50), allTexs[1],allTexs[1], allTexs[1], soundBank);
            treyShip = new PartnerShip(allTexs[8], new Vector2(pos.X - 700, pos.Y - 50), allTexs[1], allTexs[1], allTexs[1], soundBank);

            fire = new Fire(allTexs[11]);
        }

        public override void Update(GameTime gameTime)
        {
            onlyStar = true;

            fire.Update(gameTime);

            // Shield shots with Speed 0 are pinned in front of the ship each frame, with the slot
            // chosen by Damage. Damage 1 sits at Center+(43,23), 2 at Center+(68,-12) and 3 at
            // Center+(43,-47). Moving shield shots are not removed here.
            for (int i = 0; i < shieldAmmo.Count; i++)
            {
                shieldAmmo[i].SetRotation(1.56f);
                shieldAmmo[i].Update(gameTime);

                if (shieldAmmo[i].Speed == 0)
                {
                    if (shieldAmmo[i].Damage == 1)
                        shieldAmmo[i].Position = Vector2.Subtract(Center, new Vector2(-43, -23));
                    else if (shieldAmmo[i].Damage == 2)
                        shieldAmmo[i].Position = Vector2.Subtract(Center, new Vector2(-68, 12));
                    else if (shieldAmmo[i].Damage == 3) 
                        shieldAmmo[i].Position = Vector2.Subtract(Center, new Vector2(-43, 47));
                }
            }

            // Invincibility lasts 15 updates. hitTimer counts while the flag is set, and both
            // reset when it reaches 15.
            if (hitInvincible) hitTimer++;
            if (hitTimer == 15) { hitInvincible = false; hitTimer = 0; }

            shootSpeed++;

            // Each bullet takes its rotation from the same index in rotationList. A bullet past X
            // 1000 leaves both lists together, and i-- revisits the slot the next bullet shifted
            // into.
            for (int i = 0; i < bulletList.Count; i++)
            {
                bulletList[i].SetRotation(rotationList[i]);
                bulletList[i].Update(gameTime);

                if (bulletList[i].X > 1000 )
                {
                    bulletList.RemoveAt(i);
                    rotationList.RemoveAt(i);
                    i--;
                }
            }

            // An axis that leaves the area is reverted to this position, so the ship stops short
            // of the edge rather than being clamped to it. For example, X 648 moving right by 4
            // gives 652, which is over 650, so X stays 648.
            Vector2 oldPos = position;

            // Input is ignored during the begin and end phases and once doneMoving is set.
            if ((!begin  && !doneMoving) && !end)
                Controller();

            if (position.Y < 115)
            {
                position.Y = oldPos.Y;
            }

            if (position.Y > 685 - texture.Height)
            {
                position.Y = oldPos.Y;
            }

            // The left limit is lifted while begin is set and the right limit while end is set, so
            // positions past those edges are kept during those phases.
            if (position.X < 100 && !begin)
            {
                position.X = oldPos.X;
            }

            if (position.X > 650  && !end)
            {
                position.X = oldPos.X;
            }

            // Outside level one, end drives the ship right 4 pixels per update until it reaches X
            // 1500.
            if (end && position.X < 1500 && !levelone)
            {
                position.X += speed;
                texture = allTexs[1];
            }

            texAnimation();
            base.Update(gameTime);
        }
        /// <summary>
        /// Reads the pad once per call. Holding X gives autofire, and only while X is not held does
        /// releasing A fire a single volley. Each axis moves 4 pixels per update, and vertical
        /// input also steps the tilt counters.
        /// </summary>
        public void Controller()
        {
            GamePadState pad = GamePad.GetState(index);

            if (pad.IsButtonDown(Buttons.X))
            {
                autofireCount++;
                if (autofireCount == 1)
                {
                    shootBullet();
                    shootSpeed = 0;
                }
                if (autofireCount >= shootingRate)
                    autofireCount = 0;
                
            }
            else
            {
                // Fires on the update where A goes from down to up, so holding A fires nothing
                // until it is released.
                if (pad.IsButtonUp(Buttons.A) && prevpad.IsButtonDown(Buttons.A))
                {
                    shootBullet();
                    shootSpeed = 0;
                }
            }

            if (pad.IsButtonDown(Buttons.LeftThumbstickUp))
            {
                position.Y -= speed;
                // Pressing up first unwinds any falling tilt before building rising tilt, so a
                // reversal passes through the idle frame. The counter is capped at 12.
                if (animationTimerDown == 0)
                    animationTimerUp++;
                else
                    animationTimerDown--;

                if (animationTimerUp > 12) animationTimerUp = 12;
            }
            else if (pad.IsButtonDown(Buttons.LeftThumbstickDown))
            {
                position.Y += speed;

                if (animationTimerUp == 0)
                    animationTimerDown++;
                else
                    animationTimerUp--;

                if (animationTimerDown > 12) animationTimerDown = 12;
            }
            else
            {
                // With no vertical input, both counters decay by one per update back to 0.
                if (animationTimerUp > 0)
                    animationTimerUp--;

                if (animationTimerDown > 0)
                    animationTimerDown--;
            }

            if (pad.IsButtonDown(Buttons.LeftThumbstickRight))
            {
                position.X += speed;
            }
            else if (pad.IsButtonDown(Buttons.LeftThumbstickLeft))
            {
                position.X -= speed;
            }

            prevpad = pad;
        }
        /// <summary>
        /// Adds one volley for the current status. Each bullet added gets exactly one rotation
        /// entry, which keeps the two lists aligned for Update.
        /// </summary>
        public void shootBullet()

        {
             if (status.Equals("normal"))
             {
                 bulletList.Add(new Bullet(allTexs[0], Vector2.Subtract(Center, new Vector2(-20, 12)), 1.56f, 10, 1));
                 rotationList.Add(1.56f);

                 soundBank.PlayCue("Shoot");
             }
             else if (status.Equals("dual"))
             {
                 // Two spin shots start 14 pixels left of the center, one 20 pixels above it and
                 // one 50 above.
                 bulletList.Add(new BulletSpin(allTexs[8], Vector2.Subtract(Center, new Vector2(14, 20)), 1.56f, 10, 1));
                 bulletList.Add(new BulletSpin(allTexs[8], Vector2.Subtract(Center, new Vector2(14, 50)), 1.56f, 10, 1));
                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);

                 soundBank.PlayCue("Boss1Shot");
                 soundBank.PlayCue("Boss1Shot");
             }

             else if (status.Equals("tri"))
             {  
                 // Three shots start from one point, with the angles 1.36, 1.56 and 1.76 passed to
                 // their constructors.
                 bulletList.Add(new Bullet(allTexs[9], Vector2.Subtract(Center, new Vector2(7, 54)), 1.36f, 17, 1));
                 rotationList.Add(1.26f);

                 bulletList.Add(new Bullet(allTexs[9], Vector2.Subtract(Center, new Vector2(7, 54)), 1.56f, 17, 1));
                 rotationList.Add(1.56f);

                 bulletList.Add(new Bullet(allTexs[9], Vector2.Subtract(Center, new Vector2(7, 54)), 1.76f, 17, 1));
                 rotationList.Add(1.76f);

                 soundBank.PlayCue("Boss1Shot");
                 soundBank.PlayCue("Boss1Shot");
             }

             else if (status.Equals("quad"))
             {
                 bulletList.Add(new BulletSpin(allTexs[8], Vector2.Subtract(Center, new Vector2(14, 20)), 1.56f, 10, 1));
                 bulletList.Add(new BulletSpin(allTexs[8], Vector2.Subtract(Center, new Vector2(14, 50)), 1.56f, 10, 1));
                 // The quad volley is the dual pair plus two outer shots from texture 12. Both
                 // start 14 pixels ahead of the center, one 5 below it and one 75 above.
                 bulletList.Add(new BulletSpin(allTexs[12], Vector2.Subtract(Center, new Vector2(-14, -5)), 1.56f, 10, 1));
                 bulletList.Add(new BulletSpin(allTexs[12], Vector2.Subtract(Center, new Vector2(-14, 75)), 1.56f, 10, 1));

                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);

                 soundBank.PlayCue("Boss1Shot");
                 soundBank.PlayCue("Boss1Shot");
             }

             else if (status.Equals("super"))
             {
                 bulletList.Add(new BulletSpin(allTexs[8], Vector2.Subtract(Center, new Vector2(14, 20)), 1.56f, 10, 1));
                 bulletList.Add(new BulletSpin(allTexs[8], Vector2.Subtract(Center, new Vector2(14, 50)), 1.56f, 10, 1));
                 bulletList.Add(new BulletSpin(allTexs[12], Vector2.Subtract(Center, new Vector2(-14, -5)), 1.56f, 10, 1));
                 bulletList.Add(new BulletSpin(allTexs[12], Vector2.Subtract(Center, new Vector2(-14, 75)), 1.56f, 10, 1));

                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);
                 rotationList.Add(1.56f);

                 // Super adds the two angled tri shots to the quad volley, without the straight
                 // middle one.
                 bulletList.Add(new Bullet(allTexs[9], Vector2.Subtract(Center, new Vector2(7, 54)), 1.36f, 17, 1));
                 rotationList.Add(1.26f);

                 bulletList.Add(new Bullet(allTexs[9], Vector2.Subtract(Center, new Vector2(7, 54)), 1.76f, 17, 1));
                 rotationList.Add(1.76f);

                 soundBank.PlayCue("Boss1Shot");
                 soundBank.PlayCue("Boss1Shot");
             }


            

        }

        /// <summary>
        /// Maps the tilt counters to frames, checking the rising counter first: 4-6 picks the first
        /// tilt frame, 7-9 the second and 10-12 full tilt, otherwise idle frame 1. Holding up from
        /// rest shows frame 2 on the fourth update and frame 4 from the tenth.
        /// </summary>
        public void texAnimation()
        {
            if (animationTimerUp > 3 && animationTimerUp < 7)
            {
                texture = allTexs[2];
            }
            else if ( animationTimerUp > 6 && animationTimerUp < 10)
            {
                texture = allTexs[3];
            }
            else if (animationTimerUp > 9)
            {
                texture = allTexs[4];
            }
            else
            {
                if (animationTimerDown > 3 && animationTimerDown < 7)
                {
                    texture = allTexs[5];
                }
                else if (animationTimerDown > 6 && animationTimerDown < 10)
                {
                    texture = allTexs[6];
                }
                else if (animationTimerDown > 9)
                {
                    texture = allTexs[7];
                }
                else
                {
                    texture = allTexs[1];
                }
            }
        }

        /// <summary>
        /// Bullets and shield shots are drawn before the fire and the ship. On the last life with
        /// health below 1, only the shots are drawn.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < bulletList.Count; i++)
                bulletList[i].Draw(spriteBatch);

            for (int i = 0; i < shieldAmmo.Count; i++)
                shieldAmmo[i].Draw(spriteBatch);

           
            
            if (hitInvincible)
            {
                if (lives == 1 && health < 1)
                {
                }
                else
                {
                    fire.Draw(spriteBatch, position);
                    // A gray, partly transparent tint dims the ship while it is invincible.
                    base.Draw(spriteBatch, new Color(100, 100, 100, 100));
                }
            }
            else
            {
                if (lives == 1 && health < 1)
                {
                }
                else
                {
                    fire.Draw(spriteBatch, position);
                    base.Draw(spriteBatch);
                }
            }
        }
    }
}
