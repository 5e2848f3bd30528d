/*
 * Starts a randomly chosen song from ScreenManager.songs on the XNA media player.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{
    class MusicPlayer
    {
        public static void PlayMusic()
        {
            Random rand = new Random();
            // The exclusive upper bound keeps x a valid index into the list.
            int x = rand.Next(0, ScreenManager.songs.Count);
            MediaPlayer.Play(ScreenManager.songs[x]);
        }
    }
}
