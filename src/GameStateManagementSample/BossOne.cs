/*
 * Drives a boss enemy that reuses the Zombie chase-and-wander steering but alternates between
 * walking and a stationary firing burst. Each Update advances a frame counter. Below the threshold
 * shootNum the boss animates its legs and moves; from shootNum on it stands still. Past shootNum
 * it switches to the firing texture, fires three bullets a few frames apart, then picks a new
 * random threshold and restarts the count. Bullets and their fixed headings live in the inherited
 * parallel lists bulletList and rotationList, which Update advances and Draw renders beneath the
 * body.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// Generic Boss (well, not really)
    /// </summary>
    class Boss1 : Zombie
    {
        AudioEngine audioBank;
        WaveBank waveBank;
        SoundBank soundBank;
        Texture2D bulletTex;
        Texture2D regularTex;
        Texture2D shootTex;
        /// <summary>
        /// Frames since the last burst ended; compared against shootNum to choose walking, pausing
        /// or firing.
        /// </summary>
        int shootCount = 0;
        /// <summary>
        /// Walk-phase length in frames; starts at 100 and is redrawn from 75 to 199 after every
        /// burst.
        /// </summary>
        int shootNum = 100;

        public Boss1(Texture2D t, Texture2D a, Texture2D c, Vector2 loc, AudioEngine audio, WaveBank w, SoundBank s, 
            Texture2D bTex, Texture2D tex2, int waveNum)
            : base(t, a, c, loc, waveNum)
        {
            legs = new Sprite2(a, loc);
            bulletTex = bTex;
            tex = t;
            // The first texture doubles as the firing pose, while regularTex (tex2) is the walking
            // look.
            shootTex = t;
            legsTex1 = a;
            legsTex2 = c;
            // Sum of seven values in [0,1), so the speed lies between 0 and 7 and clusters near
            // 3.5.
            MaxTankSpeed = (float)random.NextDouble() + (float)random.NextDouble()
               + (float)random.NextDouble() + (float)random.NextDouble()
               + (float)random.NextDouble() + (float)random.NextDouble()
               + (float)random.NextDouble();
            Health = 1;

            audioBank = audio;
            waveBank = w;
            soundBank = s;
            // This later assignment leaves the boss with 40 health whatever wave-based value the
            // Zombie constructor chose.
            Health = 40;
            regularTex = tex2;
        }

        /// <summary>
        /// updates position of boss and records when he shoots
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="p"></param>
        /// <param name="zombies"></param>
        /// <param name="selfNum"></param>
        public override void Update(GameTime gameTime, List<Hunter> p, List<Zombie> zombies, int selfNum)
        {
            shootCount++;
            // Bullets keep flying even when no hunters remain. Each is re-given the rotation it
            // was fired with, matched by index in rotationList.
            for (int i = 0; i < bulletList.Count; i++)
            {
                bulletList[i].SetRotation(rotationList[i]);
                bulletList[i].Update(gameTime);
            }
            if (p.Count > 0)
            {
                legs.Position = position;
                legs.Update(gameTime);

                // Worked cycle with shootNum 100: counts 1 to 99 walk, 100 stands still, and 101
                // on shows the firing texture. Shots leave at 115, 118 and 121, and at 131 the
                // count resets.
                if (shootCount > shootNum)
                    texture = shootTex;
                else if (shootCount > 0)
                    texture = regularTex;

                // Each shot uses the current rotation, which can keep turning toward the target
                // while Chasing because the steering code below still runs during the pause.
                if (shootCount == shootNum + 15)
                {
                    soundBank.PlayCue("shoot");
                    bulletList.Add(new HunterBullet(bulletTex, center - new Vector2(10, 10), rotation, 5, 1));
                    rotationList.Add(rotation);
                }

                if (shootCount == shootNum + 18)
                {
                    soundBank.PlayCue("shoot");
                    bulletList.Add(new HunterBullet(bulletTex, center - new Vector2(10, 10), rotation, 5, 1));
                    rotationList.Add(rotation);
                }

                if (shootCount == shootNum + 21)
                {
                    soundBank.PlayCue("shoot");
                    bulletList.Add(new HunterBullet(bulletTex, center - new Vector2(10, 10), rotation, 5, 1));
                    rotationList.Add(rotation);
                }

                // Reaching shootNum + 31 ends the burst; Random.Next excludes 200, so the next
                // walk lasts 75 to 199 frames.
                if (shootCount > shootNum + 30)
                {
                    texture = regularTex;
                    shootNum = random.Next(75, 200);
                    shootCount = 0;
                }

                // Leg frames alternate: counts 11 to 20 show legsTex2, and the 21st call switches
                // back to legsTex1 and restarts the count.
                if (shootCount < shootNum)
                {
                    count++;

                    if (count > 20)
                    {
                        legs.Texture = legsTex1;
                        count = 0;
                    }
                    else if (count > 10)
                    {
                        legs.Texture = legsTex2;
                    }
                }



                // Hysteresis of 500 shifts the thresholds by 250. A wandering boss starts chasing
                // inside 4750, a chasing one keeps chasing out to 5250, and a caught one stays
                // caught until beyond 270. While Chasing, the caught limit becomes -230, so no
                // distance can fall under it from that state.
                float tankChaseDistance = TankChaseDistance;
                float tankCaughtDistance = 20;

                // Calculate the tank's current chase distance, including hysteresis
                if (tankState == TankAiState.Wander)
                {
                    tankChaseDistance -= TankHysteresis / 2.0f;
                }
                else if (tankState == TankAiState.Chasing)
                {
                    tankChaseDistance += TankHysteresis / 2.0f;
                    tankCaughtDistance -= TankHysteresis / 2.0f;
                }
                else if (tankState == TankAiState.Caught)
                {
                    tankCaughtDistance += TankHysteresis / 2.0f;
                }

                float targetDistance = Vector2.Distance(this.Position, p[0].Position);

                // Picks the nearest hunter; ties keep the earlier index, and foc stays 0 when
                // there is one hunter.
                int foc = 0;
                for (int i = 0; i < p.Count - 1; i++)
                {
                    if (targetDistance > Vector2.Distance(this.Position, p[i + 1].Position))
                    {
                        targetDistance = Vector2.Distance(this.Position, p[i + 1].Position);
                        foc = i + 1;
                    }
                }


                // Update our state
                if (targetDistance > tankChaseDistance)
                {
                    tankState = TankAiState.Wander;
                }
                else if (targetDistance > tankCaughtDistance)
                {
                    tankState = TankAiState.Chasing;
                }
                else
                {
                    tankState = TankAiState.Caught;
                }


                // Perform stateful behaviors
                float speed;

                if (tankState == TankAiState.Chasing)
                {
                    tankOrientation = TurnToFace(
                        this.Position, p[foc].Position, tankOrientation, TankTurnSpeed);
                    // The sprite rotation is offset 1.4 radians from the movement heading, and the
                    // legs share it.
                    rotation = tankOrientation + 1.4f;
                    legs.Rotation = rotation;

                    speed = MaxTankSpeed;
                }
                else if (tankState == TankAiState.Wander)
                {
                    Wander(this.Position, ref tankWanderDirection, ref tankOrientation, TankTurnSpeed);

                    speed = 0.25f * MaxTankSpeed;
                }
                else
                {
                    speed = 0;
                }

                // Move the tank forward according to its current orientation.
                // Making a vector out of the orientation lets us use it for
                // headings in vector calculations.  Try implementing this without
                // the Heading vector and you'll see that the code is much harder
                // to read without it!
                Vector2 Heading = new Vector2((float)Math.Cos(tankOrientation), (float)Math.Sin(tankOrientation));
                
                // Movement happens only in the walk phase, so the boss stands still from shootNum
                // until the reset.
                if (shootCount < shootNum)
                {
                    bool yes = false;
                    for (int i = 0; i < zombies.Count; i++)
                    {
                        if (selfNum == i)
                            continue;
                        if (zombies[i] != null)
                        {
                            // Another zombie within 30 of the next step's center blocks only if it
                            // is nearer the focused hunter than this boss. selfNum skips the
                            // boss's own slot, and null slots are ignored.
                            if (Vector2.Distance(Center + Heading * speed, zombies[i].Center) < 30f)
                            {
                                if (Vector2.Distance(zombies[i].Position, p[foc].Position) < targetDistance)
                                    yes = true;
                            }

                        }
                    }
                    if (!yes)
                        position += Heading * speed;
                    else
                    {
                        // When blocked, the boss moves straight down (positive Y) at the same
                        // speed instead of along its heading.
                        position += new Vector2(0f, speed);
                    }
                }
            }
        }

        /// <summary>
        /// draws bullets then calls tank draw
        /// </summary>
        /// <param name="spriteBatch"></param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Bullets are drawn first so the legs and body are layered over them; base.Draw is
            // Zombie.Draw, which draws the legs and body.
            foreach (HunterBullet b in bulletList)
            {
                b.Draw(spriteBatch);
            }
            legs.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }

    }
}
