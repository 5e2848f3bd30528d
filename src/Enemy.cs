/*
 * Moves an enemy along a queue of waypoints, turning it toward its next point, animating its legs
 * with two textures and applying a timed speed multiplier. SetWaypoints fills the queue and places
 * the enemy on the first point. Each Update steps toward the head of the queue by speed units,
 * snaps onto the point and dequeues it when within 1 unit, and marks the enemy dead when health
 * drops to 0 or the queue empties. Draw shows legs and body only while alive.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Enemy: Sprite
    {
        protected float startHealth;
        protected float currentHealth;
        protected int bountyGiven;
        private Queue<Vector2> waypoints = new Queue<Vector2>();

        /// <summary>
        /// Multiplier on speed; 0 means no change, and Update resets it to 0 once its duration has
        /// run out.
        /// </summary>
        private float speedModifier;
        private float modifierDuration;
        /// <summary>
        /// Seconds the multiplier has been applied, added only on updates that move the enemy while
        /// a nonzero multiplier is active.
        /// </summary>
        private float modiferCurrentTime;

        private float maxHealth;

        private Texture2D legs1, legs2;
        private Sprite legs;

        //leg animation
        private int legTimer = 0;

        public float SpeedModifier
        {
            get { return speedModifier; }
            set { speedModifier = value; }
        }

        public float ModifierDuration
        {
            get { return modifierDuration; }
            set 
            { 
                // Setting a duration restarts the elapsed time, so a new effect runs its full
                // length.
                modifierDuration = value;
                modiferCurrentTime = 0;
            }
        }

        public void SetWaypoints(Queue<Vector2> waypoints)
        {
            foreach (Vector2 v in waypoints)
                this.waypoints.Enqueue(v);

            // The first waypoint becomes the start position and leaves the queue; an empty queue
            // makes Dequeue throw.
            position = this.waypoints.Dequeue();
        }

        public float CurrentHealth
        {
            get { return currentHealth; }
            set { currentHealth = value; }
        }

        public float maxHP
        {
            get { return maxHealth; }
        }

        public float DistanceToDestination
        {
            // Valid only while waypoints remain, since Peek on an empty queue throws.
            get { return Vector2.Distance(position, waypoints.Peek()); }
        }

        protected bool alive = true;
        public bool IsDead
        {
            get { return !alive; }
        }

        public int BountyGiven
        {
            get { return bountyGiven; }
            set { bountyGiven = value; }
        }

        protected float speed = 0.5f;

        public Enemy(Texture2D texture, Vector2 position, float health,
                     int bountyGiven, float speed, Texture2D L1, Texture2D L2)
            : base(texture, position)
        {
            this.startHealth = health;
            currentHealth = startHealth;
            this.bountyGiven = bountyGiven;
            this.speed = speed;
            maxHealth = health;

            legs1 = L1;
            legs2 = L2;
            legs = new Sprite(legs1, position);
        }

        public int StartHP
        {
            get { return (int)startHealth; }
            set { startHealth = value; }
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            legs.Update(gameTime);
            legs.Position = position;

            //leg animation
            legTimer++;
            // The cycle lasts 31 updates: counts 1 to 16 and 30 show legs1, 17 to 29 show legs2,
            // and 31 resets to 0 without changing the texture.
            if (legTimer > 16 && legTimer < 30)
            {
                legs.tex = legs2;
            }
            else if (legTimer > 30)
            {
                legTimer = 0;
            }
            else
                legs.tex = legs1;

            // Health at or below zero only clears alive; the movement below still runs this
            // update.
            if (currentHealth <= 0)
                alive = false;

            if (waypoints.Count > 0)
            {
                // X differences are checked before Y, so a diagonal target takes its facing from
                // the horizontal direction.
                if (position.X < waypoints.Peek().X)
                {
                    rotation = 1.56f;
                    legs.rotate = 1.56f;
                }
                else if (position.X > waypoints.Peek().X)
                {
                    rotation = 4.68f;
                    legs.rotate = 4.68f;
                }
                else if (position.Y < waypoints.Peek().Y)
                {
                    rotation = 3.12f;
                    legs.rotate = 3.12f;
                }
                else if (position.Y > waypoints.Peek().Y)
                {
                    rotation = 0;
                    legs.rotate = 0;
                }

                // Within 1 unit the enemy snaps exactly onto the point, so small overshoots do not
                // build up across waypoints.
                if (DistanceToDestination < 1)
                {
                    position = waypoints.Peek();
                    waypoints.Dequeue();
                }
                else
                {
                    Vector2 direction = waypoints.Peek() - position;
                    direction.Normalize();

                    float newSpeed = speed;

                    if (modiferCurrentTime > modifierDuration)
                    {
                        speedModifier = 0;
                        modiferCurrentTime = 0;
                    }

                    // Example: speed 0.5, modifier 0.5 and duration 2 give 0.25 units per update
                    // until about 2 seconds have been added, after which the next update resets
                    // the modifier to 0.
                    if (speedModifier != 0 && modiferCurrentTime <= modifierDuration)
                    {
                        newSpeed *= speedModifier;
                        modiferCurrentTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    }

                    // Movement is a fixed step per update and is not scaled by elapsed time.
                    velocity = Vector2.Multiply(direction, newSpeed);
                    position += velocity;
                }
            }
            else
            {
                //reached the end of the level
                alive = false;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            if (alive == true)
            {
                // Legs are drawn first so the body texture covers them.
                legs.Draw(spriteBatch);
                base.Draw(spriteBatch);
            }
        }
    }
}
