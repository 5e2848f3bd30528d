using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// The Gravity Runner: it stands still while its level's blocks scroll
    /// at it, falls to the floor or, with gravity flipped by its pad's A, to
    /// the ceiling, and dies when a block runs into it or it falls off the
    /// screen. On the title it runs by itself and cannot die.
    /// </summary>
    class runner
    {
        const int Size = 50;
        const int Width = 30;     // narrow enough to cross a block's column while falling 50 px (levels 7 and 8)
        const float FallSpeed = 10;

        Texture2D texture;
        Level1 level;
        PlayerIndex index;
        SoundBank soundBank;
        Vector2 position = new Vector2(200, 600);
        bool gravityUp = false;
        bool dead = false;
        bool wasOnTitle = true;   // the A that leaves the title is no flip
        GamePadState previousState;

        public runner(Texture2D texture, Level1 level, PlayerIndex index, SoundBank soundBank)
        {
            this.texture = texture;
            this.level = level;
            this.index = index;
            this.soundBank = soundBank;
            previousState = GamePad.GetState(index);
        }

        public Level1 LVL { set { level = value; } }
        public PlayerIndex pIndex { set { index = value; } }
        public bool Dead { get { return dead; } }
        public Vector2 Position { get { return position; } set { position = value; } }
        public float Y { get { return position.Y; } set { position.Y = value; } }

        public void Update(GameTime gameTime, bool onTitle)
        {
            GamePadState state = GamePad.GetState(index);
            if (!onTitle && !wasOnTitle && state.IsButtonDown(Buttons.A) && previousState.IsButtonUp(Buttons.A))
                gravityUp = !gravityUp;
            previousState = state;
            wasOnTitle = onTitle;

            if (level.blocks.Count == 0)    // a new level lays its blocks in its first update
                return;
            float step = gravityUp ? -FallSpeed : FallSpeed;
            position.Y += step;
            Rectangle bounds = new Rectangle((int)position.X, (int)position.Y, Width, Size);
            foreach (Sprite2 block in level.blocks)
            {
                Rectangle b = new Rectangle((int)block.X, (int)block.Y, Level1.BlockSize, Level1.BlockSize);
                if (!bounds.Intersects(b))
                    continue;
                // Where it was before this step (a 10-pixel nudge off a surface allowed):
                // at or over the block's face on the side it falls to, it stands on it.
                if (!gravityUp && bounds.Bottom - step <= b.Top + FallSpeed)
                    position.Y = b.Top - Size;
                else if (gravityUp && bounds.Top - step >= b.Bottom - FallSpeed)
                    position.Y = b.Bottom;
                else if (!onTitle)                         // met from the side
                    dead = true;
                bounds.Y = (int)position.Y;
            }
            if (!onTitle && (position.Y < -Size || position.Y > 800))
                dead = true;
        }

        public void draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, new Rectangle((int)position.X, (int)position.Y, Width, Size),
                             null, Color.White, 0, Vector2.Zero, gravityUp ? SpriteEffects.FlipVertically : SpriteEffects.None, 0);
        }
    }
}
