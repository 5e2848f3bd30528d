/*
 * A bullet variant that adds 0.2 to its rotation on every update and moves by its own velocity
 * before handing off to Bullet.Update. Each of its three constructors passes through to a Bullet
 * constructor and then reassigns speed and damage. SetRotation rebuilds the velocity from speed
 * alone, so the angle it is given replaces any earlier direction.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    //same thing as a regular bullet except its rotation spin is different and can be uniquely set.
    class BulletSpin:Bullet
    {
        public BulletSpin(Texture2D texture,Vector2 position,float rotation, int speed,int damage)
            :base(texture,position,rotation,speed,damage)
        {
            this.rotation = rotation;
            this.damage = damage;
            this.speed = speed;
        
        }
        public BulletSpin(Texture2D texture, Vector2 position, Vector2 velocity, int speed, int damage)
            : base(texture, position,velocity, speed, damage)
        {
            rotation=rotation;
            this.damage = damage;
            this.speed = speed;
            // The given direction is scaled by speed, so a direction of (1, 0) with speed 10 moves
            // the bullet by (10, 0) on each update.
            this.velocity = velocity*speed;

        }
        public BulletSpin(Texture2D texture,Vector2 position,float rotation, int speed,int damage,int hp)
            :base(texture,position,speed,damage,hp)
        {
            this.rotation = rotation;
            this.damage = damage;
            this.speed = speed;
            this.hp = hp;
        }

        public override void SetRotation(float value)
        {
                // Rotates (0, -speed) about Z by value; with value 0 and speed 10 the velocity is
                // (0, -10).
                velocity = Vector2.Transform(new Vector2(0, -speed), Matrix.CreateRotationZ(value));
        }
        public override void Update(GameTime gameTime)
        {
            rotation += 0.2f;
            age++;
            position += velocity;
            base.Update(gameTime);

        }

    }
}
