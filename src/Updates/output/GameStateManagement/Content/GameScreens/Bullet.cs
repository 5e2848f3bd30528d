using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// The bullets fired from the towers
    /// </summary>
    class Bullet : Sprite
    {
        #region Fields
        /// <summary>
        /// How much damage this bullet does
        /// </summary>
        protected int damage;
        /// <summary>
        /// For how long this bullet has been on the screen
        /// </summary>
        protected int age;
        /// <summary>
        /// The speed of the bullet
        /// </summary>
        protected int speed;
        /// <summary>
        /// How many hits the bullet takes
        /// </summary>
        protected int hp;
        #endregion
        #region Properties
        /// <summary>
        /// Read-only access to damage
        /// </summary>
        public int Damage { get { return damage; } }
        /// <summary>
        /// Read-only access to speed
        /// </summary>
        public int Speed { get { return speed; } }
        #endregion
        /// <summary>
        /// If the age is larger than 100, it's dead, IE it needs to be removed
        /// </summary>
        public bool IsDead()
        {
            // age counts Update calls, so a bullet is dead after its 101st update.
            return age > 100;
        }
        #region Constructors
        /// <summary>
        /// A Bullet constructor that utilizes rotation instead of velocity
        /// </summary>
        /// <param name="texture">Image</param>
        /// <param name="position">Start Position</param>
        /// <param name="rotation">Rotation</param>
        /// <param name="speed">Speed</param>
        /// <param name="damage">Damage per hit</param>
        public Bullet(Texture2D texture, Vector2 position, float rotation, int speed, int damage)
            : base(texture, position)
        {
            this.rotation = rotation;
            this.damage = damage;
            this.speed = speed;
        }
        /// <summary>
        /// A bullet constructor that uses velocity instead of rotation
        /// </summary>
        /// <param name="texture">Image</param>
        /// <param name="position">Start position</param>
        /// <param name="velocity">Velocity</param>
        /// <param name="speed">Speed</param>
        /// <param name="damage">Damage per hit</param>
        public Bullet(Texture2D texture, Vector2 position, Vector2 velocity, int speed, int damage)
            : base(texture, position)
        {
            this.rotation = rotation;
            this.damage = damage;
            this.speed = speed;
            this.velocity = velocity * (float)speed; //Multiplying our original velocity by the speed increases the velocity's magnitude, but doesn't change its rotation
        }
        /// <summary>
        /// A bullet that takes hp hits, whose direction is set later
        /// </summary>
        public Bullet(Texture2D texture, Vector2 position, int speed, int damage, int hp)
            : base(texture, position)
        {
            this.damage = damage;
            this.speed = speed;
            this.hp = hp;
        }
        #endregion
        /// <summary>
        /// Sets age to above the limit so that it will be removed
        /// </summary>
        public void Kill()
        {
            // 200 is above the limit of 100, so IsDead is true at once, whatever the age.
            age = 200;
        }

        /// <summary>
        /// Sets the rotation equal to a specific value
        /// </summary>
        /// <param name="value">Value</param>
        public virtual void SetRotation(float value)
        {
            rotation = value;
            // At rotation 0 the bullet moves up the screen (negative Y). For example, speed 10 at
            // rotation pi/2 gives velocity (10, 0), which moves right.
            velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(rotation));
        }
        /// <summary>
        /// Update on bullets, which mostly deal with age and position
        /// </summary>
        /// <param name="gameTime">xna gametime</param>
        public override void Update(GameTime gameTime)
        {
            // Age increases once per update, whether or not the bullet moved.
            age++;
            position += velocity;
            base.Update(gameTime);
        }


    }
}
