/*
 * A wall sprite that is either vertical or horizontal; the type given at construction decides
 * which texture LoadContent loads. That texture's size becomes both the drawn size and the
 * bounding rectangle. The public content field must be set before LoadContent, and LoadContent
 * must run before getBoundingRectangle or draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class Wall
    {
        Texture2D wallTexture;
        public ContentManager content;
        public Vector2 position;

        public enum wallType{
            VERTICAL,
            HORIZONTAL
        };
        wallType typeOfWall;

        public Wall(wallType typeOfWall)
        {
            this.typeOfWall = typeOfWall;
        }

        public void LoadContent()
        {

            if (typeOfWall == wallType.VERTICAL)
            {
                this.wallTexture = content.Load<Texture2D>("Wall/" + "VerticalWall");
            }

            else
            {
                this.wallTexture = content.Load<Texture2D>("Wall/" + "HorizontalWall");
            }
        }

        public Rectangle getBoundingRectangle()
        {
            Rectangle boundingRectangle = new Rectangle((int)position.X, (int)position.Y,
                                                        wallTexture.Width, wallTexture.Height);
            return boundingRectangle;
        }

        public Vector2 getPosition()
        {
            return this.position;
        }

        public void setPosition(Vector2 newPosition)
        {
            // Truncates to whole pixels, so (10.7, 3.2) becomes (10, 3). Assigning the public
            // position field directly skips this truncation.
            this.position = new Vector2((int)newPosition.X, (int)newPosition.Y);
        }

        public wallType getWallType()
        {
            return this.typeOfWall;
        }

        public void draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(this.wallTexture, new Rectangle((int)position.X, (int)position.Y, 
                wallTexture.Width, wallTexture.Height), Color.White);
        }
    }
}
