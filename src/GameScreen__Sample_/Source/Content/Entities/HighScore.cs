/*
 * Keeps the best score in one static field and moves it to and from a storage container through
 * Global.SaveDevice, stored as a single text line. Loading runs only when the file already exists,
 * and saving starts only when the device reports ready.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using EasyStorage;
using System.IO;

namespace GameStateManagement
{
    class HighScore
    {
        public static int Score = 0;

        public static void LoadHighScore()
        {
            if(Global.SaveDevice.FileExists(Global.containerName, Global.HighScore))
                Global.SaveDevice.Load(Global.containerName, Global.HighScore, (stream) =>
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        // Reads only the first line, so the file must begin with a whole integer
                        // or int.Parse throws.
                        Score = int.Parse(sr.ReadLine());
                    }
                });
        }

        public static void SaveHighScore()
        {
            // When the device isn't ready, nothing is written and the score lives only in memory.
            if (Global.SaveDevice.IsReady)
                Global.SaveDevice.SaveAsync(Global.containerName, Global.HighScore, (stream) =>
            {
                using (StreamWriter sw = new StreamWriter(stream))
                {
                    sw.WriteLine(Score);
                }
            });

        }
    }
}
