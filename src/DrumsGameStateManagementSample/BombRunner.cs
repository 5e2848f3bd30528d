/*
 * Moves a gamepad-steered runner across a bounded board, cell by cell, and marks it dead on
 * hitting the walls or another runner. Update moves the runner along previousDirection, tests
 * contact and bounds, and then calls Controller. Controller reads the pad and queues a new heading
 * in direction. The queued heading is adopted only when steps is back at zero, so turns snap to a
 * 25-pixel grid. The dead flag stops movement but not input reading.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class BombRunner : Sprite
    {
        private PlayerIndex index;
        /// <summary>
        /// Pixels moved per Update. It must divide 25 evenly, because a cell boundary is detected
        /// by steps equalling exactly 25.
        /// </summary>
        protected int speed = 5;
        /// <summary>
        /// Heading queued by Controller; it becomes previousDirection at the next cell boundary.
        /// </summary>
        protected string direction;
        private GamePadState prevpad;
        /// <summary>
        /// Pixels travelled since the last cell boundary: 0, 5, 10, 15, 20, then back to 0 after
        /// reaching 25.
        /// </summary>
        protected int steps = 0;
        /// <summary>
        /// Heading actually being moved in; Controller refuses any turn that would reverse it.
        /// </summary>
        protected string previousDirection;
        protected bool dead = false;
        protected List<Bomb> bombs;
        protected int totalSpaces = 0;


        public BombRunner(Texture2D tex, Vector2 loc, PlayerIndex controllerNum)
            : base(tex, loc)
        {
            index = controllerNum;
            prevpad = GamePad.GetState(index);
            direction = "right";
            previousDirection = direction;
        }

        public string prevDirection
        {
            get { return previousDirection; }
        }

        public bool isDead
        {
            get { return dead; }
        }

        /// <summary>
        /// With speed 5, a runner crosses one 25-pixel cell in five calls, and totalSpaces counts
        /// each completed cell. blist is only stored; runners is scanned for contact.
        /// </summary>
        public virtual void Update(GameTime gameTime, List<Bomb> blist, List<BombRunner> runners)
        {
            bombs = blist;
            if (!dead)
            {

            // A turn is adopted only at a cell boundary. For example, a turn pressed when steps is
            // 10 waits three more calls, until steps is 0 again.
            if (steps == 0)
                previousDirection = direction;
            if (previousDirection.Equals("right"))
            {
                position.X += speed;
                // Rotation values are in radians, roughly 0, π, 3π/2 and π/2 for right, left, up
                // and down.
                rotation = 0;
            }
            else if (previousDirection.Equals("left"))
            {
                position.X -= speed;
                rotation = (float)3.12;
            }
            else if (previousDirection.Equals("up"))
            {
                position.Y -= speed;
                rotation = (float)4.69;
            }
            else if (previousDirection.Equals("down"))
            {
                position.Y += speed;
                rotation = (float)1.56;
            }
            // Compares 25×25 boxes at the two positions for runners from index 1 onward; index 0
            // is not tested. Any overlap kills this runner.
            for (int i = 1; i < runners.Count; i++)
                if (new Rectangle((int)runners[i].Position.X, (int)runners[i].Position.Y, 25, 25).Intersects(new Rectangle((int)position.X, (int)position.Y, 25, 25)))
                    dead = true;
            steps += speed;

                // Leaving the playfield (x outside 100 to 875, or y outside 75 to 700) clamps the
                // position to that edge and kills the runner.
                if (position.X < 100)
                {
                    position.X = 100;
                    dead = true;
                }
                if (position.X > 875)
                {
                    position.X = 875;
                    dead = true;
                }
                if (position.Y < 75)
                {
                    position.Y = 75;
                    dead = true;
                }
                if (position.Y > 700)
                {
                    position.Y = 700;
                    dead = true;
                }

                if (steps == 25)
                {
                    steps = 0;
                    totalSpaces++;
                } 
            }
            // Input is still read after death, so direction can change, but no movement follows.
            Controller();
        }

        public virtual void Controller()
        {
            GamePadState newPad = GamePad.GetState(index);
            // Checks run up, down, right, left, so when two directions are held the earlier one
            // wins. A direction opposite the current movement is ignored, which blocks an
            // immediate 180° turn.
            if ((newPad.IsButtonDown(Buttons.LeftThumbstickUp) && !previousDirection.Equals("down")) || (newPad.IsButtonDown(Buttons.DPadUp) && !previousDirection.Equals("down")))
                direction = "up";
            else if ((newPad.IsButtonDown(Buttons.LeftThumbstickDown) && !previousDirection.Equals("up")) || (newPad.IsButtonDown(Buttons.DPadDown) && !previousDirection.Equals("up")))
                direction = "down";
            else if ((newPad.IsButtonDown(Buttons.LeftThumbstickRight) && !previousDirection.Equals("left"))  || (newPad.IsButtonDown(Buttons.DPadRight) && !previousDirection.Equals("left")))
                direction = "right";
            else if ((newPad.IsButtonDown(Buttons.LeftThumbstickLeft) && !previousDirection.Equals("right")) || (newPad.IsButtonDown(Buttons.DPadLeft) && !previousDirection.Equals("right")))
                direction = "left";
            prevpad = newPad;
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch, Color.Red);
        }

    }
}
