using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// The wave 15 boss: Boss2's chase and shots, with 400 health
    /// (its health bar divides by 400).
    /// </summary>
    class Boss3 : Boss2
    {
        public Boss3(Texture2D t, Texture2D a, Texture2D c, Vector2 loc, AudioEngine audio, WaveBank w, SoundBank s, Texture2D bTex, Texture2D tex2, int wa)
            : base(t, a, c, loc, audio, w, s, bTex, tex2, wa)
        {
            Health = 400;
        }
    }
}
