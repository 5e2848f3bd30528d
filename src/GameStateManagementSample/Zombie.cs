using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;


namespace GameStateManagement
{
    /// <summary>
    /// Tank AI adapted from XNA's AI reusable libraries
    /// </summary>
    class Zombie : Sprite2
    {
        #region Fields
        /// <summary>
        /// AI states, chosen each frame from the distance to the nearest hunter.
        /// </summary>
        protected enum TankAiState
        {
            Chasing,
            Caught,
            Wander
        }

        protected const float TankTurnSpeed = 0.1f;
        protected const float TankChaseDistance = 5000.0f;
        protected const float TankCaughtDistance = 20;
        /// <summary>
        /// Half of this (250) widens or narrows the thresholds for the current state. This stops
        /// the state from flipping back and forth at a boundary.
        /// </summary>
        protected const float TankHysteresis = 500.0f;

        protected Sprite2 legs;
        protected Texture2D legsTex1;
        protected Texture2D legsTex2;
        protected Texture2D tex;
        protected float MaxTankSpeed;

        protected float tankOrientation;
        protected Vector2 tankWanderDirection;

        protected TankAiState tankState = TankAiState.Wander;

        protected Random random = new Random();
        protected int count = 0;
        /// <summary>
        /// The default is 2. The constructor raises it by wave number.
        /// </summary>
        protected int Health = 2;
        #endregion

        protected List<HunterBullet> bulletList = new List<HunterBullet>();
        protected List<float> rotationList = new List<float>();

        #region Constructor

        public Zombie(Texture2D t, Texture2D a, Texture2D c, Vector2 loc, int waveNum)
            : base(t, loc)
        {
            // Later checks override earlier ones. Waves up to 15 get 2, 16+ get 3, 21+ 4, 26+ 6,
            // 31+ 7, 36+ 9 and 41+ 15.
            if (waveNum > 15)
                Health = 3;
            if (waveNum > 20)
                Health = 4;
            if (waveNum > 25)
                Health = 6;
            if (waveNum > 30)
                Health = 7;
            if (waveNum > 35)
                Health = 9;

            if (waveNum > 40)
                Health = 15;

            legs = new Sprite2(a, loc);
            tex = t;
            legsTex1 = a;
            legsTex2 = c;
            // This is a sum of seven values in [0,1), so the speed lies in [0,7) and clusters near
            // 3.5.
            MaxTankSpeed = (float)random.NextDouble() + (float)random.NextDouble() 
                           + (float)random.NextDouble() + (float)random.NextDouble() 
                           + (float)random.NextDouble() + (float)random.NextDouble()
                           + (float)random.NextDouble();
        }

        #endregion

        #region Properties
        /// <summary>
        /// This writes Health directly. Towers subtract from it, and the value is not clamped, so
        /// it can go below zero.
        /// </summary>
        public int CurrentHealth
        {
            get { return Health; }
            set { Health = value; }
        }

        public float CurrentSpeed
        {
            get { return MaxTankSpeed; }
        }

        /// <summary>
        /// blist and rlist must stay parallel. Replacing one without the other breaks the index
        /// pairing in Update.
        /// </summary>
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
        #endregion


        /// <summary>
        /// Updates position of sprite based on sprite update
        /// Changes texture for the legs to the next one.
        /// Decides what behavior the tank will have: caught, chasing, or wandering
        /// Gets the position of the tank and computes the distance from the player.
        /// if the distance is too far, the tank will just wander randomly.
        /// If the distance is moderate, the tank will chase after the player
        /// If the distance is close, the tank will be caught, thus not moving
        ///  The distances were hand-tweaked until the tank seemed smart.
        /// We did have to add hysteresis to remove jerky movements.
        /// 
        /// Also checks whether another zombie closer to the target blocks the way
        /// </summary>
        /// <param name="gameTime"></param>
        public virtual void Update(GameTime gameTime, List<Hunter> p, List<Zombie> zombies, int selfNum)
        {
            if (p.Count > 0)
            {
                // count 11 to 20 shows legsTex2, and 21 resets to legsTex1, giving a 21-frame walk
                // cycle.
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

                legs.Position = position;
                legs.Update(gameTime);

                // From Wander, chasing starts within 4750. From Chasing, it falls back to Wander
                // beyond 5250. Caught holds until beyond 270. From Chasing the caught limit is
                // -230, so Chasing never switches straight to Caught.
                float tankChaseDistance = TankChaseDistance;
                float tankCaughtDistance = TankCaughtDistance;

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

                // p is non-empty here. The nearest hunter becomes the target, and on a tie the
                // lower index stays.
                float targetDistance = Vector2.Distance(this.Position, p[0].Position);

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
                    // The 1.4 rad offset lines the sprite up with its heading.
                    rotation = tankOrientation + 1.4f;
                    legs.Rotation = rotation;

                    speed = MaxTankSpeed;
                }
                else if (tankState == TankAiState.Wander)
                {
                    Wander(this.Position, ref tankWanderDirection, ref tankOrientation, TankTurnSpeed);
                    // Wandering moves at a quarter of full speed.
                    speed = 0.25f * MaxTankSpeed;
                }
                else
                {
                    // Caught keeps its orientation and does not move.
                    speed = 0;
                }

                // Move the tank forward according to its current orientation.
                // Making a vector out of the orientation lets us use it for
                // headings in vector calculations.  Try implementing this without
                // the Heading vector and you'll see that the code is much harder
                // to read without it!
                Vector2 Heading = new Vector2((float)Math.Cos(tankOrientation), (float)Math.Sin(tankOrientation));
                
                // If the next step would bring the centre within 30 of a zombie nearer the target,
                // the zombie moves +Y by speed instead. selfNum is this zombie's own index and is
                // skipped, as are null entries.
                bool yes = false;
                for (int i = 0; i < zombies.Count; i++)
                {
                    if (selfNum == i)
                        continue;
                    if (zombies[i] != null)
                    {
                        if (Vector2.Distance(Center + Heading * speed, zombies[i].Center) < 30f)
                        {
                            if(Vector2.Distance(zombies[i].Position, p[foc].Position) < targetDistance)
                                yes = true;
                        }

                    }
                }
                if(!yes)
                    position += Heading * speed;
                else
                {
                    position += new Vector2(0f, speed);
                }

            }
        }

        /// <summary>
        /// Gets a small change in the direction of the wander
        /// Gets the heading and normalizes it, turns to face it with a random number generator
        /// </summary>
        /// <param name="position"></param>
        /// <param name="wanderDirection"></param>
        /// <param name="orientation"></param>
        /// <param name="turnSpeed"></param>
        public void Wander(Vector2 position, ref Vector2 wanderDirection, ref float orientation, float turnSpeed)
        {
            // Each axis drifts by up to ±0.25 per frame, and the sum is then normalized.
            wanderDirection.X += MathHelper.Lerp(-0.25f, 0.25f,
                                                 (float)random.NextDouble());
            wanderDirection.Y += MathHelper.Lerp(-0.25f, 0.25f,
                                                 (float)random.NextDouble());

            // Normalizing a zero vector would give NaN and spoil the orientation.
            if (wanderDirection != Vector2.Zero)
            {
                wanderDirection.Normalize();
            }

            // Wandering turns at 0.15 times turnSpeed, which is 0.015 rad per frame with
            // TankTurnSpeed.
            orientation = TurnToFace(position, position + wanderDirection,
                                      orientation, 0.15f * turnSpeed);
        }

        /// <summary>
        /// Turns to face the position of an object
        /// </summary>
        /// <param name="position"></param>
        /// <param name="faceThis"></param>
        /// <param name="currentAngle"></param>
        /// <param name="turnSpeed"></param>
        /// <returns></returns>
        public static float TurnToFace(Vector2 position, Vector2 faceThis,
                                       float currentAngle, float turnSpeed)
        {
            // consider this diagram:
            //         /| <-- face vector
            //      h /\theta
            //       /___\
            //         x    <-- desired vector
            // We want to find theta, then add or subtract it from
            // currentAngle.  theta = arcsin(x/h) by definition of sine.
            // We can get 'x' and 'h' using a bit of vector math.

            // first, find the desired heading...
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;
            // Atan2 returns an angle in [-π, π].
            float desiredAngle = (float)Math.Atan2(y, x);

            // Wrapping makes the turn take the short way. With current 3.0 and desired -3.0, the
            // difference -6.0 wraps to about +0.28.
            float difference = WrapAngle(desiredAngle - currentAngle);

            // Each call turns by at most turnSpeed radians.
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            return WrapAngle(currentAngle + difference);
        }

        /// <summary>
        /// gets the angle within one full rotation
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static float WrapAngle(float radians)
        {
            // This loops until the value is in [-π, π], so any number of full turns is removed.
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }

        /// <summary>
        /// draws the tank
        /// </summary>
        /// <param name="spriteBatch"></param>
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            // Legs are drawn first, so the body appears over them.
            legs.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }

    }
}
