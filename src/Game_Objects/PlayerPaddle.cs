/*
 * Holds a paddle's position, sprite, tint and state flags, and turns gamepad input into vertical
 * movement and tint changes. Move compares the left thumbstick with the sensitivity and speed
 * values in OptionsMenuScreen. It keeps the paddle inside the vertical bounds that ViewportSizer
 * computes, then rebuilds CollisionRectangle. ChangeColor switches the tint on a fresh face-button
 * press by comparing the current and previous pad states.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    public class PlayerPaddle
    {
        public Vector2 Position = new Vector2();

        public Texture2D Sprite;

        public Vector2 Origin = new Vector2();
        public Vector2 Movement = new Vector2();

        public Rectangle CollisionRectangle = new Rectangle();

        public Color ColorState = new Color();

        public bool Alive = true;
        public bool KillStreak = false;
        public bool NearDeath = false;

        public void ChangeColor(GamePadState gamePadState, GamePadState previousGamePadState)
        {
            // Each button counts only on the frame it goes down. If several go down together the
            // later checks win, so Y beats X, B and A.
            if (gamePadState.IsButtonDown(Buttons.A) && !previousGamePadState.IsButtonDown(Buttons.A))
            {
                ColorState = Color.Green;
            }
            if (gamePadState.IsButtonDown(Buttons.B) && !previousGamePadState.IsButtonDown(Buttons.B))
            {
                ColorState = Color.Red;
            }
            if (gamePadState.IsButtonDown(Buttons.X) && !previousGamePadState.IsButtonDown(Buttons.X))
            {
                ColorState = Color.Blue;
            }
            if (gamePadState.IsButtonDown(Buttons.Y) && !previousGamePadState.IsButtonDown(Buttons.Y))
            {
                ColorState = Color.Yellow;
            }
        }

        /// <summary>
        /// Calculates movement values based on player input
        /// </summary>
        /// <param name="gamePadState">used to figure out if the players thumbstick is pushed in a direction</param>
        public void Move(GamePadState gamePadState)
        {
            float YPostion;

            // Movement keeps the raw stick vector. Stick Y is positive when pushed up, so it is
            // subtracted from screen Y, which grows downward.
            Movement = gamePadState.ThumbSticks.Left;

            if (Movement.Y > 0)
            {
                // This is a dead zone: with Sensitivity 3 the stick must pass 0.7 before the
                // paddle moves, and a higher sensitivity lowers the threshold.
                if (Movement.Y > (1 - Convert.ToDouble(OptionsMenuScreen.Sensitivity / 10.0f)))
                {
                    YPostion = Position.Y - Movement.Y * OptionsMenuScreen.MovementSpeed;

                    // The sprite may go 12 pixels past yminpos or ymaxpos, which keeps the
                    // collision box, inset 12 pixels, inside the bounds. Returning here also skips
                    // the rectangle rebuild at the end.
                    if (YPostion < ViewportSizer.yminpos - 12)
                    {
                        return;
                    }

                    Position.Y -= Movement.Y * OptionsMenuScreen.MovementSpeed;
                }
            }

            if (Movement.Y < 0 )
            {
                if (Movement.Y < (-1 + Convert.ToDouble(OptionsMenuScreen.Sensitivity / 10.0f)))
                {
                    YPostion = Position.Y - Movement.Y * OptionsMenuScreen.MovementSpeed;

                    if (YPostion > ViewportSizer.ymaxpos - (Sprite.Height - 12))
                    {
                        return;
                    }

                    Position.Y -= Movement.Y * OptionsMenuScreen.MovementSpeed;
                }
            }

            // The box is inset 12 pixels on each side, so it is 24 pixels narrower and shorter
            // than the sprite.
            CollisionRectangle = new Rectangle((int)Position.X + 12, (int)Position.Y + 12, Sprite.Width - 24, Sprite.Height - 24);
        }





    }
}
