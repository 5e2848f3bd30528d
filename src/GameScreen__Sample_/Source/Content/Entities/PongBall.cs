using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace GameStateManagement
{
    /// <summary>
    /// Holds the sprite, position, movement and collision data of a pong ball.
    /// </summary>
    class PongBall
    {
        // Random number generator for the ball.
        Random rand = new Random();

        public Texture2D Sprite;

        public Vector2 Position = new Vector2(0, 0);
        public Vector2 Origin = new Vector2(0, 0);
        public Rectangle CollisionRectangle = new Rectangle();
        public Vector2 Movement = new Vector2();
        public Color ColorState = new Color();

        /// <summary>
        /// Both axes start at 250, so the ball begins on a diagonal with equal horizontal and
        /// vertical speed.
        /// </summary>
        public Vector2 Velocity = new Vector2(250, 250);
    }
}
