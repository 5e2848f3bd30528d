using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace GameStateManagement
{
    /// <summary>
    /// Holds the sprite, position and collision data of a paddle.
    /// </summary>
    class EnemyPaddle
    {
        // Random number generator for the paddle.
        Random rand = new Random();

        // Initialize the texture for the paddles.
        public Texture2D Sprite;

        //Initialize the position, origin, and collision rectangle for the paddles.
        public Vector2 Position = new Vector2(0, 0);
        /// <summary>
        /// The collision rectangle starts at zero size at the origin and stays that way until the
        /// owner assigns a real one.
        /// </summary>
        public Vector2 Origin = new Vector2(0, 0);
        public Rectangle CollisionRectangle = new Rectangle();

    }
}
