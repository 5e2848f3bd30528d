/*
 * A falling pickup of one of fourteen types; the type picks its texture, and a fixed per-update
 * velocity moves it down the screen. Construct it with a ContentManager and a start position, call
 * setPowerUpType, then LoadContent, and only then draw or getBoundingRectangle, which read the
 * texture. Each update adds the velocity once, so speed is measured per call, not per second.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class PowerUp
    {
        Texture2D powerUpTexture;

        public ContentManager content;

        public enum PowerUpType {
            EXTRA_EXP,
            EXTRA_LIFE,
            SPEED_BALL,
            SLOW_BALL,
            MULTI_BALL,
            MACHINE_GUN,
            SHOTGUN,
            LASER,
            MAX_CHARGE,
            MAX_SPEED,
            MAX_STRENGTH,
            PADDLE_GROW,
            PADDLE_SHRINK,
            SKIP_LEVEL
        }

        /// <summary>
        /// This field is never initialised, so it holds EXTRA_EXP, the first enum member, until
        /// setPowerUpType is called.
        /// </summary>
        PowerUpType powerUpType;

        Vector2 position;
        Vector2 velocity;
        bool isActive;

        /// <summary>
        /// Starts active with velocity (0, 3), moving 3 units down on each update. setPosition
        /// truncates the start position to whole numbers.
        /// </summary>
        public PowerUp(ContentManager content, Vector2 position)
        {
            this.content = content;
            this.isActive = true;
            this.setPosition(position);
            this.setVelocity(new Vector2(0, 3));
        }

        public void LoadContent()
        {
            // Every PowerUpType member has a branch, and each loads a like-named asset from the
            // "Power Ups" folder. Calling this before setPowerUpType loads the ExtraExp texture.
            if (getPowerUpType() == PowerUpType.MACHINE_GUN)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "MachineGun");
            }
            else if (getPowerUpType() == PowerUpType.SHOTGUN)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "Shotgun");
            }
            else if (getPowerUpType() == PowerUpType.LASER)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "Laser");
            }
            else if (getPowerUpType() == PowerUpType.MULTI_BALL)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "MultiBall");
            }
            else if (getPowerUpType() == PowerUpType.PADDLE_GROW)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "PaddleGrow");
            }
            else if (getPowerUpType() == PowerUpType.PADDLE_SHRINK)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "PaddleShrink");
            }
            else if (getPowerUpType() == PowerUpType.SKIP_LEVEL)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "SkipLevel");
            }
            else if (getPowerUpType() == PowerUpType.SLOW_BALL)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "SlowBall");
            }
            else if (getPowerUpType() == PowerUpType.SPEED_BALL)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "SpeedBall");
            }
            else if (getPowerUpType() == PowerUpType.EXTRA_EXP)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "ExtraExp");
            }
            else if (getPowerUpType() == PowerUpType.EXTRA_LIFE)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "ExtraLife");
            }
            else if (getPowerUpType() == PowerUpType.MAX_CHARGE)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "MaxCharge");
            }
            else if (getPowerUpType() == PowerUpType.MAX_SPEED)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "MaxSpeed");
            }
            else if (getPowerUpType() == PowerUpType.MAX_STRENGTH)
            {
                this.powerUpTexture = content.Load<Texture2D>("Power Ups\\" + "MaxStrength");
            }
        }

        public Rectangle getBoundingRectangle()
        {
             // The size comes from the loaded texture, so LoadContent must have run first. The
             // position is cast to int, which drops any fraction.
             Rectangle boundingRectangle = new Rectangle((int)position.X, (int)position.Y, 
                                                        powerUpTexture.Width, powerUpTexture.Height);
                return boundingRectangle;
        }

        public PowerUpType getPowerUpType()
        {
            return powerUpType;
        }

        public void setPowerUpType(PowerUpType powerUpType)
        {
            this.powerUpType = powerUpType;
        }

        public void setIsActive(bool isActive)
        {
            this.isActive = isActive;
        }

        public bool getIsActive()
        {
            return isActive;
        }

        public Vector2 getPosition()
        {
            return this.position;
        }

        public void setPosition(Vector2 newPosition)
        {
            // Truncates to whole units, so (12.9, 40.5) becomes (12, 40). update adds velocity
            // later without truncating.
            this.position = new Vector2((int)newPosition.X, (int)newPosition.Y);
        }

        public Vector2 getVelocity()
        {
            return this.velocity;
        }

        public void setVelocity(Vector2 velocity)
        {
            this.velocity = velocity;
        }

        public void update(GameTime gameTime)
        {
            // Moves by the velocity on every call, whether active or not. After 10 updates at (0,
            // 3), the power-up is 30 units lower.
            position += velocity;
        }

        public void draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // An inactive power-up keeps moving in update but is not drawn.
            if (isActive)
            {
                spriteBatch.Draw(this.powerUpTexture, new Rectangle((int)position.X, (int)position.Y,
                    powerUpTexture.Width, powerUpTexture.Height), Color.White);
            }
        }
    }
}
