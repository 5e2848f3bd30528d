using Microsoft.Xna.Framework;

namespace GameStateManagement
{
    /// <summary>
    /// A ball of the Finish maze game: its sprite rectangle (the source
    /// rectangle, whose size is also the collision size), where it is,
    /// how it moves, and whether its player steers it.
    /// </summary>
    public class GameObject
    {
        public Rectangle Sprite;
        public Vector2 Position;
        public Vector2 Velocity;
        public bool Isincontrol;

        public GameObject(Rectangle sprite)
        {
            Sprite = sprite;
        }
    }
}
