/*
 * A sprite that moves by a constant per-call velocity and bounces inside a fixed area. Move adds
 * the speed to the position, reverses each axis that crossed a bound, then runs the base update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class Ball : Sprite
    {
        Vector2 speed = Vector2.Zero;
        int num = 0;

        public Ball(Texture2D tex, Vector2 pos, Vector2 speed, int num)
            : base(tex, pos)
        {
            this.speed = speed;
            this.num = num;
        }

        public Vector2 Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public void Move(GameTime gameTime, Ball[] balls)
        {
            position += speed;

            // The left and top bounds let the sprite drift 150 pixels off screen. The right and
            // bottom bounds test its far edge, using texture width or height, against 1150 and
            // 950.
            if (position.X < -150 || position.X + texture.Width > 1150)
                speed = new Vector2(-speed.X, speed.Y);

            if (position.Y < -150 || position.Y + texture.Height > 950)
                speed = new Vector2(speed.X, -speed.Y);

            base.Update(gameTime);
        }
    }
}
