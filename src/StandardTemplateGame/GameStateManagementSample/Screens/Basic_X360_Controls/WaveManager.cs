using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// Runs the Orb Towers waves one after another: between two waves the
    /// controlling pad's X starts the next one.
    /// </summary>
    class WaveManager
    {
        int numberOfWaves;
        Wave currentWave;
        Player player;
        Level level;
        Texture2D[] enemyTextures;
        Texture2D healthTexture;
        int controller = 1;
        GamePadState previousState;

        public WaveManager(Player player, Level level, int numberOfWaves, Texture2D[] enemyTextures, Texture2D healthTexture)
        {
            this.player = player;
            this.level = level;
            this.numberOfWaves = numberOfWaves;
            this.enemyTextures = enemyTextures;
            this.healthTexture = healthTexture;
        }

        /// <summary>
        /// The number of the current wave, 0 before the first.
        /// </summary>
        public int Round { get; set; }

        public bool RoundOver
        {
            get { return currentWave == null || currentWave.RoundOver; }
        }

        public List<Enemy> Enemies
        {
            get { return currentWave == null ? new List<Enemy>() : currentWave.Enemies; }
        }

        public int getController
        {
            set { controller = value; }
        }

        public void Update(GameTime gameTime)
        {
            GamePadState state = GamePad.GetState((PlayerIndex)(controller - 1));
            if (currentWave != null)
                currentWave.Update(gameTime);
            if (RoundOver && Round < numberOfWaves &&
                state.IsButtonDown(Buttons.X) && previousState.IsButtonUp(Buttons.X))
            {
                Round++;
                currentWave = new Wave(Round, 5 + Round * 2, player, level, enemyTextures, healthTexture);
                currentWave.Start();
            }
            previousState = state;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (currentWave != null)
                currentWave.Draw(spriteBatch);
        }
    }
}
