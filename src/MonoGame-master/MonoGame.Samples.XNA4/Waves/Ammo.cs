/*
 * Models one projectile: it picks a bullet or laser texture from its weapon type, moves by its
 * velocity on each update, and is drawn only while active. setWeaponType must be called before
 * LoadContent, because LoadContent reads the weapon type to choose the texture.
 * getBoundingRectangle, getAmmoDimensions and draw all read that texture, so they need LoadContent
 * to have run first. pauseBall and resumeBall save and then restore the velocity, so the
 * projectile stays in place while paused.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace GameStateManagement {
        class Ammo {
            
                public ContentManager content;
                Texture2D ammoTexture;
                public Vector2 position;
                public Vector2 previousPosition;
                public Vector2 velocity;
                public Vector2 pauseVelocity;
                /// <summary>
                /// Holds the enum's default (zero) value until setWeaponType assigns one, and
                /// LoadContent picks the texture from whatever it holds at that moment.
                /// </summary>
                Player.WeaponTypes weaponType;
                bool isActive;
                /// <summary>
                /// Starts at 8; within this class it is only read and written through
                /// getLaserStrength and setLaserStrength.
                /// </summary>
                int laserStrength = 8;

                public Ammo(ContentManager content) {
                        this.content = content;
                        // New projectiles start active, so draw shows them as soon as their
                        // texture is loaded.
                        this.setIsActive(true);
                }

                public void LoadContent() {

                        // Machine gun and shotgun share the bullet texture; every other weapon
                        // type falls through to the laser texture.
                        if (weaponType == Player.WeaponTypes.MACHINE_GUN || weaponType == Player.WeaponTypes.SHOTGUN) {
                                ammoTexture = content.Load<Texture2D>("Ammunition/bullet");
                        }
                        else {
                                ammoTexture = content.Load<Texture2D>("Ammunition/Laser");
                        }


                }


                public Rectangle getBoundingRectangle() {

                        // Position is truncated to whole pixels and the size comes from the
                        // texture, so the box matches the area draw fills.
                        Rectangle rectangle = new Rectangle((int)position.X, (int)position.Y, ammoTexture.Width, ammoTexture.Height);
                        return rectangle;
                }

                public Vector2 getPosition() {
                        return this.position;
                }

                public void setPosition(Vector2 newPosition) {
                        // Truncates toward zero, so (3.7, -2.9) becomes (3, -2); the public
                        // position field and update can still hold fractional values.
                        position = new Vector2((int)newPosition.X, (int)newPosition.Y);
                }

                public Vector2 getPreviousPosition() {
                        return this.previousPosition;
                }

                public void setPreviousPosition(Vector2 newPosition) {
                        previousPosition = new Vector2((int)newPosition.X, (int)newPosition.Y);
                }

                public Vector2 getVelocity() {
                        return this.velocity;
                }

                public void setVelocity(Vector2 velocity) {
                        this.velocity = velocity;

                }

                public Vector2 getAmmoDimensions() {
                        Vector2 dimensions = new Vector2(ammoTexture.Width, ammoTexture.Height);
                        return dimensions;
                }

                public void setIsActive(bool isActive) {
                        this.isActive = isActive;


                }

                public bool getIsActive() {
                        return this.isActive;
                }
        
                public void setWeaponType(Player.WeaponTypes weaponType) {
                        this.weaponType = weaponType;
                }

                public Player.WeaponTypes getWeaponType() {
                        return this.weaponType;
                }

                public int getLaserStrength() {
                        return laserStrength;
                }

                public void setLaserStrength(int laserStrength) {
                        this.laserStrength = laserStrength;
                }
                public void pauseBall()
                {
                    // Saves the current velocity before zeroing it; calling this twice before
                    // resumeBall would save the zero velocity, and resuming would leave the
                    // projectile stopped.
                    pauseVelocity = velocity;
                    velocity.X = 0;
                    velocity.Y = 0;
                }
                public void resumeBall()
                {
                    velocity = pauseVelocity;
                }

                public void update(GameTime gameTime) {
                        



                                // Records where the projectile was before this step, then moves it
                                // by one whole velocity per call, not scaled by elapsed time;
                                // velocity (4, 0) moves 4 units per update.
                                this.previousPosition = position;
                                position = position + velocity;
                        
                }

                public void draw(GameTime gameTime, SpriteBatch spriteBatch) {

                        // Inactive projectiles are still moved by update but are skipped here.
                        if (isActive) {
                                spriteBatch.Draw(ammoTexture, new Rectangle((int)this.position.X, (int)this.position.Y, (int)ammoTexture.Width, (int)ammoTexture.Height), Color.White);
                        }
                }

        }
}
