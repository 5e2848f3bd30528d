using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace GameStateManagement
{
    /// <summary>
    /// The sprite of Lawn Runner, Orb Towers and the shooter: Sprite2 under the
    /// name these callers use, with the two setters they write.
    /// </summary>
    class Sprite : Sprite2
    {
        public Sprite(Texture2D tex, Vector2 pos)
            : base(tex, pos)
        {
        }

        public Texture2D tex
        {
            get { return texture; }
            set { texture = value; }
        }

        public float rotate
        {
            get { return rotation; }
            set { rotation = value; }
        }
    }
}
