using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace GameStateManagement
{
    /// <summary>
    /// A shot of the zombie hunters' guns, turrets and bosses: it flies along
    /// its rotation at its speed and hurts what it hits by its damage.
    /// </summary>
    class HunterBullet : Sprite2
    {
        private int damage;
        private int speed;

        public int Damage { get { return damage; } }

        public HunterBullet(Texture2D texture, Vector2 position, float rotation, int speed, int damage)
            : base(texture, position)
        {
            this.damage = damage;
            this.speed = speed;
            SetRotation(rotation);
        }

        /// <summary>
        /// Points the bullet, and its velocity, along the rotation.
        /// </summary>
        public void SetRotation(float value)
        {
            rotation = value;
            velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
        }

        public override void Update(GameTime gameTime)
        {
            position += velocity;
            base.Update(gameTime);
        }
    }
}
