/*
 * A breakable brick whose starting health fixes its level, experience value and score, and whose
 * current health picks which of five textures is drawn. Callers assign the public content field,
 * then call LoadContent before draw or getBoundingRectangle. setHealth lowers health and
 * deactivates the brick at zero or below, after which draw shows nothing. Level, experience and
 * points keep their starting values however much health is lost.
 */
using System;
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
    class Brick
    {
        /// <summary>
        /// Texture for the starting health, used only to size the bounding rectangle. The five
        /// fields below are the per-health textures that draw chooses from.
        /// </summary>
        Texture2D brickTexture;
        Texture2D brickTexture1;
        Texture2D brickTexture2;
        Texture2D brickTexture3;
        Texture2D brickTexture4;
        Texture2D brickTexture5;

        public ContentManager content;

        public Vector2 position;
        private bool isActive;
        private int health;
        private String color;
        private int experiencePoints;
        private int points;
        private int brickLevel;
        public bool hasItem;

        public Brick(Vector2 position, int hp, String color)
        {
            this.position = position;
            this.color = color;
            this.health = hp;
            this.hasItem = false;
            
            //If the health is greater than 0 we know the brick is still active
            if (hp > 0)
            {
                isActive = true;
            }
            else
            {
                isActive = false;
            }

            // Level and experience both copy the starting health, so hp 3 gives level 3 and 3
            // experience points.
            this.brickLevel = this.health;
            this.experiencePoints = this.health;

            // Score per level is 1→10, 2→25, 3→50, 4→100 and 5→250. Any other level leaves points
            // at 0.
            if (this.brickLevel == 1)
            {
                points = 10;
            }

            if (this.brickLevel == 2)
            {
                points = 25;
            }
            if (this.brickLevel == 3)
            {
                points = 50;
            }

            if (this.brickLevel == 4)
            {
                points = 100;
            }

            if (this.brickLevel == 5)
            {
                points = 250;
            }
        }

        public void LoadContent()
        {
            // Asset names join the color and a level number with no separator, so color "Red" with
            // health 3 gives "Brick/Redlevel3". A texture for each of levels 1 to 5 must exist for
            // the color.
            this.brickTexture = content.Load<Texture2D>("Brick/" + this.color + "level" + this.health);

            this.brickTexture1 = content.Load<Texture2D>("Brick/" + this.color + "level" + 1);
            this.brickTexture2 = content.Load<Texture2D>("Brick/" + this.color + "level" + 2);
            this.brickTexture3 = content.Load<Texture2D>("Brick/" + this.color + "level" + 3);
            this.brickTexture4 = content.Load<Texture2D>("Brick/" + this.color + "level" + 4);
            this.brickTexture5 = content.Load<Texture2D>("Brick/" + this.color + "level" + 5);
        }

        public Vector2 getPosition()
        {
            return this.position;
        }

        public void setHealth(int health)
        {
            this.health = health;

            // Only lowering health to zero or below changes isActive. Raising health again does
            // not reactivate the brick.
            if (health <= 0)
            {
                this.setIsActive(false);
            }
        }

        public int getHealth()
        {
            return this.health;
        }

        public int getPoints()
        {
            return this.points;
        }

        public void setIsActive(bool isActive)
        {
            this.isActive = isActive;
        }

        public bool getIsActive()
        {
            return this.isActive;
        }

        public int getBrickLevel()
        {
            return this.brickLevel;
        }

        public int getExperiencePoints()
        {
            return this.experiencePoints;
        }

        public Rectangle getBoundingRectangle()
        {
            // The size comes from the starting-health texture, so the rectangle stays the same as
            // health drops.
            Rectangle boundingRectangle = new Rectangle((int)position.X, (int)position.Y,
                                                        brickTexture.Width, brickTexture.Height);
            return boundingRectangle;
        }

        public void draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // The texture follows current health, so a level-3 brick set to health 2 draws its
            // level-2 texture. Health outside 1–5 draws nothing, even while the brick is active.
            if (isActive)
            {
                if (this.health == 1)
                {
                    spriteBatch.Draw(this.brickTexture1, new Rectangle((int)position.X, (int)position.Y,
                        brickTexture1.Width, brickTexture1.Height), Color.White);
                }

                else if (this.health == 2)
                {
                    spriteBatch.Draw(this.brickTexture2, new Rectangle((int)position.X, (int)position.Y,
                        brickTexture2.Width, brickTexture2.Height), Color.White);
                }

                else if (this.health == 3)
                {
                    spriteBatch.Draw(this.brickTexture3, new Rectangle((int)position.X, (int)position.Y,
                        brickTexture3.Width, brickTexture3.Height), Color.White);
                }

                else if (this.health == 4)
                {
                    spriteBatch.Draw(this.brickTexture4, new Rectangle((int)position.X, (int)position.Y,
                        brickTexture4.Width, brickTexture4.Height), Color.White);
                }

                else if (this.health == 5)
                {
                    spriteBatch.Draw(this.brickTexture5, new Rectangle((int)position.X, (int)position.Y,
                        brickTexture5.Width, brickTexture5.Height), Color.White);
                }


            }
        }
    }
}
