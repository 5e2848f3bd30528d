/*
 * Drives a boss zombie that alternates between walking after the nearest hunter and standing still
 * to fire a burst of bullets. Each Update advances shootCount. Below shootNum the boss animates
 * its legs and moves. After that it switches to its firing texture and fires one bullet per frame,
 * then draws a new random shootNum and restarts the cycle. Bullets and their stored angles in
 * rotationList advance every frame, even when no hunters remain. Movement uses a three-state chase
 * machine with hysteresis, and the boss sidesteps when another zombie blocks the way.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class Boss2 : Boss1
    {
        private AudioEngine audioBank;
        private WaveBank waveBank;
        private SoundBank soundBank;
        private Texture2D bulletTex, regularTex, shootTex;

        /// <summary>
        /// Frame counter for the walk and shoot cycle; it is reset to 0 at the end of each burst.
        /// </summary>
        private int shootCount = 0;
        /// <summary>
        /// Frames of walking before a burst: it starts at 100 and is redrawn from 75 to 199 after
        /// each burst.
        /// </summary>
        private int shootNum = 100;

        public Boss2(Texture2D t, Texture2D a, Texture2D c, Vector2 loc, AudioEngine audio, WaveBank w, SoundBank s, Texture2D bTex, Texture2D tex2, int wa)
            : base(t, a, c, loc, audio, w, s, bTex, tex2, wa)
        {
            legs = new Sprite2(a, loc);
            // shootTex and tex take the first texture and regularTex comes from tex2 below, so t
            // is the firing look and tex2 the walking look.
            bulletTex = bTex; tex = t; shootTex = t;
            legsTex1 = a; legsTex2 = c;
            // This is the sum of three values in [0, 1), so the speed lies in [0, 3) and clusters
            // near 1.5.
            MaxTankSpeed = (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble();
            Health = 1;

            audioBank = audio;
            waveBank = w;
            soundBank = s;
            // This later assignment is the one that holds, so the boss starts with 100 health.
            Health = 100;
            regularTex = tex2;
        }

        public override void Update(GameTime gameTime, List<Hunter> p, List<Zombie> zombies, int selfNum)
        {
            shootCount++;
            // Each bullet's angle is reapplied from the matching rotationList entry before it
            // moves, so both lists must stay the same length and order.
            for (int i = 0; i < bulletList.Count; i++)
            {
                bulletList[i].SetRotation(rotationList[i]);
                bulletList[i].Update(gameTime);
            }

            if (p.Count > 0)
            {
                legs.Position = position;
                legs.Update(gameTime);

                // With the default shootNum of 100, frames 1 to 100 show the walking texture and
                // frames from 101 show the firing texture. shootCount is at least 1 here, so the
                // else branch covers every frame up to shootNum.
                if (shootCount > shootNum) texture = shootTex;
                else if (shootCount > 0) texture = regularTex;

                // Fires one bullet per frame from shootNum+16 through shootNum+41, which is 26
                // bullets per burst. Each bullet follows the current rotation and starts 10 px up
                // and left of the center.
                if (shootCount > shootNum + 15)
                {
                    soundBank.PlayCue("shoot");
                    bulletList.Add(new HunterBullet(bulletTex, Vector2.Subtract(center, new Vector2(10, 10)), rotation, 5, 1));
                    rotationList.Add(rotation);
                }

                // On the frame of the last bullet, the walking texture returns and a new walking
                // length is drawn.
                if (shootCount > shootNum + 40)
                {
                    texture = regularTex;
                    shootNum = random.Next(75, 200); shootCount = 0;
                }

                // The legs change texture each time count passes 10 and 20, which gives a 20-frame
                // step loop; they freeze during the pause and burst.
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


                float tankChaseDistance = TankChaseDistance;
                float Catch = 20;

                // This is hysteresis. A wandering boss must come 250 px inside TankChaseDistance
                // to start chasing, and a chasing one keeps chasing until it is 250 px beyond it.
                // Catch drops to -230 while chasing, so a distance can't go straight to Caught;
                // once caught, Catch grows to 270.
                if (tankState == TankAiState.Wander)
                {
                    tankChaseDistance -= 250;
                }
                else if (tankState == TankAiState.Chasing)
                {
                    tankChaseDistance += 250;
                    Catch -= 250;
                }
                else if (tankState == TankAiState.Caught)
                {
                    Catch += 250;
                }

                // A linear scan for the nearest hunter. snum ends as that hunter's index and
                // tempDistance as its distance; on a tie, the earlier hunter is kept.
                float tempDistance = Vector2.Distance(Position, p[0].Position);
                        int snum = 0;
                        for (int i = 0; i < p.Count - 1; i++)
                            if (tempDistance > Vector2.Distance(Position, p[i + 1].Position))
                            {
                                tempDistance = Vector2.Distance(Position, p[i + 1].Position);
                                snum = i + 1;
                            }

                        if (tempDistance > tankChaseDistance)
                            tankState = TankAiState.Wander;
                        else if (tempDistance > Catch)
                            tankState = TankAiState.Chasing;
                        else
                            tankState = TankAiState.Caught;


                float speed;

                // While chasing during the pause and burst, the boss neither turns nor moves.
                if (tankState == TankAiState.Chasing)
                {
                    if (shootCount < shootNum)
                    {
                        tankOrientation = TurnToFace(Position, p[snum].Position,
                            tankOrientation, TankTurnSpeed);
                        // The rotation used for the legs and for firing is the heading plus 1.4
                        // radians.
                        rotation = tankOrientation + 1.4f;
                        legs.Rotation = rotation;
                        speed = MaxTankSpeed;
                    }
                    else speed = 0;
                }
                else if (tankState == TankAiState.Wander)
                {
                    // Wander turns the heading, and the boss moves at a quarter of full speed.
                    Wander(Position, ref tankWanderDirection, ref tankOrientation, TankTurnSpeed); speed = 0.25f * MaxTankSpeed;
                    
                }
                else
                {
                    speed = 0;
                }

                Vector2 tankVelocity = new Vector2(
                        (float)Math.Cos(tankOrientation),
                        (float)Math.Sin(tankOrientation));
                // Position changes only while walking; during the pause and burst the boss stays
                // put whatever its state.
                if (shootCount < shootNum)
                {
                    // The boss is blocked if its next center would be within 30 px of another
                    // zombie that is nearer the target hunter than the boss is. The zombie at
                    // index selfNum is skipped.
                    bool yes = false;
                    for (int i = 0; i < zombies.Count; i++)
                        if (selfNum != i)
                            if (zombies[i] != null && Vector2.Distance(Center + tankVelocity * speed, zombies[i].Center) < 30)
                                if (Vector2.Distance(zombies[i].Position, p[snum].Position) < tempDistance)
                                    yes = true;

                    if (!yes)
                        position += tankVelocity * speed;
                    else
                    {
                        // When blocked, the boss steps straight down by speed instead of along its
                        // heading.
                        position += new Vector2(0, speed);
                    }
                }
            }
        }
    }
}
