/*
 * Holds static values shared across the game: an EasyStorage asynchronous save device and four
 * public, reassignable name strings that any code can read or change.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;
using GameStateManagement;
#endregion

namespace GameStateManagement
{
    public class Global
    {
        /// <summary>
        /// Static fields default to null, so this stays null until assigned.
        /// </summary>
        public static IAsyncSaveDevice SaveDevice;
        public static string Options = "Options";
        public static string Challenges = "Challenges";
        public static string HighScore = "HighScore";
        public static string containerName = "ArcadeofNeon";

    }
}
