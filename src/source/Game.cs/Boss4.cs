/*
 * Runs a boss enemy that slides in from the right, bobs up and down, and fires one of three bullet
 * patterns each cycle while a rotating shield soaks up player shots. Update moves the shield and
 * the boss's own bullets, tests player bullets against the shield or, once it is gone, the hull,
 * and then calls movement, which calls shoot at set points in its frame counter. enemyBulletList
 * and rotationList are parallel lists and must always be added to and removed from together. The
 * player's bulletList and rotateList are kept in step the same way.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    //Introducing a shield and shooting different bullets for different times
    class Boss4 : Enemy1
    {
        private Texture2D bTex2, shieldBulletTex;
        Sprite shield;
       /// <summary>
       /// Selects the volley shoot fires: 0 is a fixed five-bullet fan, 1 is a three-bullet burst
       /// repeated over several frames, 3 is used whenever the shield is still up.
       /// </summary>
       private int atk = 0;
        private Random rndGen = new Random();
        private bool up = false, begin = true, gotAttack = false;
        /// <summary>
        /// Each player bullet that touches the shield takes one point, so the shield absorbs 250
        /// hits before the hull can be damaged.
        /// </summary>
        private int shieldHP = 250;
        private bool charge = false;
        /// <summary>
        /// Frame countdown and tint for the shield's hit flash, working the same way as the base
        /// hitTimer and hitColor used for the hull.
        /// </summary>
        private int hitTimers = 4;
        private Color hitColors = Color.White;
        private int timers = 0;  private bool soundDone = false;

       public Boss4(Texture2D tex, Vector2 pos, bool doesShoot, Texture2D bulletTex, int healthPower, Texture2D bulletTex2, Texture2D shieldTex, Texture2D ShieldBulletTex, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower, sounds)
        {
            HP = healthPower;
           bTex2 = bulletTex2;
           // Shifts the shield left and up by the size difference between the two textures, e.g. a
           // 300-wide shield over a 200-wide boss starts 100 pixels to the left.
           shield = new Sprite(shieldTex, new Vector2(position.X - (shieldTex.Width - texture.Width), position.Y - (shieldTex.Height - texture.Height)));
           shieldBulletTex = ShieldBulletTex;
        }

        public override void Update(GameTime gameTime, List<Bullet> bulletList, Vector2 playPos, List<float> rotateList)
        {
            // Spins the shield by 0.2 radians every frame.
            shield.Rotation += .2f;
            shield.Position = new Vector2(position.X - (shield.Texture.Width - texture.Width), position.Y - (shield.Texture.Height - texture.Height));
            shield.Update(gameTime);
            for (int i = 0; i < enemyBulletList.Count; i++)
            {
                Bullet enemyBullet = enemyBulletList[i];
                // The value at the same index in rotationList is applied again every frame.
                enemyBullet.SetRotation(rotationList[i]);
                enemyBullet.Update(gameTime);
                // Bullets leaving past the left, top or bottom edge are dropped; there is no
                // right-edge test.
                if (enemyBullet.X < 0 || enemyBullet.Y < 0 || enemyBullet.Y > 800)
                {
                    enemyBulletList.RemoveAt(i);
                    rotationList.RemoveAt(i);
                    // Steps back so the element that shifted into slot i is not skipped.
                    i--;
                }
            }
            tankOrientation = TurnToFace(Position, playPos, tankOrientation, 2.0f);
            countShoot++;
            // Until the boss is left of x = 1000 it only slides in at 10 pixels per frame, with no
            // collisions or attacks.
            if (position.X < 1000)
            {
                // A hit sets the timer to 3; it then counts 3, 2, 1, 0, and at 0 the tint is reset
                // to white, so a flash lasts three frames.
                if (hitTimer < 4)
                    hitTimer--;
                if (hitTimer == 0)
                {
                    hitTimer = 4;
                    hitColor = Color.White;
                }
                if (hitTimers < 4)
                    hitTimers--;
                if (hitTimers == 0)
                {
                    hitTimers = 4;
                    hitColors = Color.White;
                }
                if (shieldHP > 0)
                {
                    for (int i = 0; i < bulletList.Count; i++)
                    {
                        // Circle test around the boss Center using half the shield width plus half
                        // the bullet width.
                        if (Vector2.Distance(Center, bulletList[i].Center) < shield.Texture.Width / 2 + bulletList[i].Texture.Width / 2)
                        {
                            hitTimers = 3;
                            // A fully transparent tint blanks the shield for the flash frames.
                            hitColors = new Color(0, 0, 0, 0);
                            shieldHP--;
                            soundBank.PlayCue("HitShip");
                            bulletList.RemoveAt(i);
                            rotateList.RemoveAt(i);
                            i--;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < bulletList.Count; i++)
                    {
                        // With the shield down, hits use a radius 15 pixels smaller than half the
                        // boss texture, measured from the shield's center.
                        if (Vector2.Distance(shield.Center, bulletList[i].Center) < texture.Width / 2 - 15)
                        {
                            hitTimer = 3;
                            hitColor = new Color(0, 0, 0, 0);
                            HP--;
                            soundBank.PlayCue("HitRock");
                            bulletList.RemoveAt(i);
                            rotateList.RemoveAt(i);
                            i--;
                        }
                    }
                }
                movement();
            }
            else
                position.X -= 10;
            base.Update(gameTime);
        }
        public override void movement()
        {
            timer++;
            // Opening phase: moves left 4 pixels per frame until timer passes 50, about 204
            // pixels, then starts the repeating cycle.
            if (begin)
            {
                position.X -= 4;
                if (timer > 50)
                {
                    timer = 0;
                    begin = false;
                }
            }
            else
            {
                // For the first 89 frames of each cycle the boss bobs vertically at 4 pixels per
                // frame, turning at y = 150 and at 625 minus its height.
                if (!up && timer < 90)
                {
                    position.Y += 4;
                    if (position.Y > 625 - texture.Height)
                        up = true;
                }
                else if (up && timer < 90)
                {
                    position.Y -= 4;
                    if (position.Y < 150)
                        up = false;
                }
                // Pattern 0 or 3 fires a single volley at timer 100; pattern 1 keeps atk at 1, so
                // it fires on every frame from 100 to 109, ten volleys.
                if ((timer == 100 || atk == 1))
                {
                    // gotAttack makes the pattern be chosen only once per cycle.
                    if (!gotAttack)
                    {
                        // Next(0, 2) returns 0 or 1; while the shield holds, this is overridden
                        // with 3.
                        atk = rndGen.Next(0, 2);
                        if (shieldHP > 0)
                            atk = 3;
                        gotAttack = true;
                    }
                    if (timer < 110)
                    {
                        shoot();
                    }
                }
                // A cycle lasts 151 frames; resetting soundDone lets the next pattern-1 burst play
                // its sound again.
                if (timer > 150)
                {
                    timer = 0;
                    atk = 0;
                    gotAttack = false;
                    soundDone = false;
                }
            }
        }
        public override void shoot()
        {
            if (atk == 3)
            {
                enemyBulletList.Add(new BulletSpin(shieldBulletTex, Vector2.Subtract(Center, new Vector2(150, 18)), tankOrientation + 1.6f, 8, 1));
                rotationList.Add(tankOrientation + 1.4f);
                enemyBulletList.Add(new BulletSpin(shieldBulletTex, Vector2.Subtract(Center, new Vector2(150, 18)), tankOrientation + 2.0f, 8, 1));
                rotationList.Add(tankOrientation + 2.2f);
                enemyBulletList.Add(new BulletSpin(shieldBulletTex, Vector2.Subtract(Center, new Vector2(150, 18)), tankOrientation + 1.2f, 8, 1));
                rotationList.Add(tankOrientation + 1.8f);     
                soundBank.PlayCue("Boss2Shot2");    
                soundBank.PlayCue("Boss2Shot2");
            }
            else if (atk == 0)
            {
                enemyBulletList.Add(new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(155, 23)), (tankOrientation) + 1.6f, 5, 1));
                // Rotations here are fixed values 4.28 to 5.08 in steps of 0.2, so this fan
                // ignores where the boss is facing.
                rotationList.Add(4.68f);
                enemyBulletList.Add(new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(155, 23)), (tankOrientation) + 1.6f, 5, 1));
                rotationList.Add(4.48f);
                enemyBulletList.Add(new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(155, 23)), (tankOrientation) + 1.6f, 5, 1));
                rotationList.Add(4.28f);
                enemyBulletList.Add(new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(155, 23)), (tankOrientation) + 1.6f, 5, 1));
                rotationList.Add(4.88f);
                enemyBulletList.Add(new BulletSpin(bTex2, Vector2.Subtract(Center, new Vector2(155, 23)), (tankOrientation) + 1.6f, 5, 1));
                rotationList.Add(5.08f);
                soundBank.PlayCue("Boss1Shot");
                soundBank.PlayCue("Boss1Shot");     
                soundBank.PlayCue("Boss1Shot");     
            }
            else if (atk == 1)
            {
                enemyBulletList.Add(new BulletSpin(bulletTexture, Vector2.Subtract(Center, new Vector2(155, 22)), tankOrientation + 1.6f, 8, 1));
                rotationList.Add(tankOrientation + 1.6f);
                enemyBulletList.Add(new BulletSpin(bulletTexture, Vector2.Subtract(Center, new Vector2(155, 22)), tankOrientation + 1.6f, 8, 1));
                rotationList.Add(tankOrientation + 1.7f);
                enemyBulletList.Add(new BulletSpin(bulletTexture, Vector2.Subtract(Center, new Vector2(155, 22)), tankOrientation + 1.6f, 8, 1));
                rotationList.Add(tankOrientation + 1.8f);
                // Pattern 1 fires every frame for ten frames, so soundDone plays its cue only on
                // the first volley.
                if (!soundDone)
                {
                    soundBank.PlayCue("Boss1Shot2");
                    soundBank.PlayCue("Boss1Shot2");                    
                    soundDone = true;
                }

            }
           
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Bullets are drawn first, then the shield, then the boss on top.
            for (int i = 0; i < enemyBulletList.Count; i++)
            {
                enemyBulletList[i].Draw(spriteBatch);
            }
            if (shieldHP > 0)
                shield.Draw(spriteBatch, hitColors);
            base.Draw(spriteBatch, hitColor);
        }
       
    }
}
