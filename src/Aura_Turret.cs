/*
 * Declares a turret that adds nothing to Turret: its only member is a constructor that passes the
 * textures, position, texture array and audio objects to the base class unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    class Aura_Turret : Turret
    {
            
        #region Constructors
        public Aura_Turret(Texture2D texture, Texture2D bulletTexture, Vector2 position, Texture2D[] allTex,
           AudioEngine ad, WaveBank w, SoundBank s) : 
           base(texture, bulletTexture, position, allTex, ad, w, s)
        {
        }
        #endregion
    }
}
