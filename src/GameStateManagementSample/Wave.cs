/*
 * Runs one round. After Start, Update calls AddEnemy every 2 seconds to place enemies at the first
 * waypoint, advances every live enemy, and settles money when one dies. enemiesSpawned counts
 * spawns against numOfEnemies; once it passes that target, Update stops spawning and clamps it
 * back. RoundOver relies on that clamp along with an empty enemies list. The wave number picks the
 * mix: scaled plain enemies, other variants on set waves, single bosses on waves 4, 9 and 14, and
 * three strong enemies on wave 19. Draw renders each enemy with a gray bar under a red one sized
 * to its remaining health.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;

namespace GameStateManagement
{
    class Wave
    {
        //Variables for the wave
        private int numOfEnemies;
        private int waveNumber;
        private float spawnTimer = 0;

        /// <summary>
        /// This can run past numOfEnemies, because some waves add more than one per call; Update
        /// clamps it.
        /// </summary>
        private int enemiesSpawned = 0;
        /// <summary>
        /// Set by Update when an enemy dies with health left.
        /// </summary>
        private bool enemyAtEnd;
        private bool spawningEnemies;

        private Level level;
        private Texture2D[] enemyTextures;
        private Player player;

        private Texture2D healthTexture;

        //Getter for different variables
        public bool RoundOver { get { return enemies.Count == 0 && enemiesSpawned == numOfEnemies; } }
        public int RoundNumber { get { return waveNumber; } set { waveNumber = value; } }
        public bool EnemyAtEnd { get { return enemyAtEnd; } set { enemyAtEnd = value; } }
        /// <summary>
        /// Returns the same list instance as the public enemies field, so callers change the
        /// round's enemies directly.
        /// </summary>
        public List<Enemy> Enemies
        {
            get
            {
                return enemies;
            }
        }
        public List<Enemy> enemies = new List<Enemy>();

        public Wave(int waveNumber, int numOfEnemies, Player player, Level level, Texture2D[] enemyTexture, Texture2D healthTexture)
        {
            this.waveNumber = waveNumber;
            this.numOfEnemies = numOfEnemies;
            this.player = player;
            this.level = level;
            this.enemyTextures = enemyTexture;
            this.healthTexture = healthTexture;
        }

        //Adds enemy to enemies list based on wavenumber and alters stat
        private void AddEnemy()
        {
            // enemy2 and enemy3 start as defaults and are added to the list only on the waves
            // checked near the end.
            Enemy enemy;
            Enemy enemy2 = new Enemy(enemyTextures[1], level.Waypoints.Peek(), (waveNumber * 4 + 15) * .75f, 10, 2, enemyTextures[3], enemyTextures[4]);
            Enemy enemy3 = new Enemy(enemyTextures[1], level.Waypoints.Peek(), (waveNumber * 4 + 15) * .75f, 10, 2, enemyTextures[3], enemyTextures[4]);
            // Waves 5 and 6 use texture 1 and 0.75 times the base value of waveNumber*4+15, with 2
            // as the fifth argument. For example, (5*4+15)*0.75 = 26.25.
            if (waveNumber == 5 || waveNumber == 6)
            {
                enemy = new Enemy(enemyTextures[1], level.Waypoints.Peek(), (waveNumber * 4 + 15) * .75f, 10, 2, enemyTextures[3], enemyTextures[4]);
            }
            else if (waveNumber == 10 || waveNumber == 11)
            {
                // Waves 10 and 11 use texture 2 and twice the base value, with 0.5 as the fifth
                // argument. For example, (10*4+15)*2 = 110.
                enemy = new Enemy(enemyTextures[2], level.Waypoints.Peek(), (waveNumber * 4 + 15) * 2, 10, .5f, enemyTextures[5], enemyTextures[6]);
            }
            else if (waveNumber == 4)//make single strong slow boss
            {
                enemy = new Enemy(enemyTextures[0], level.Waypoints.Peek(), 200, 200, 1, enemyTextures[3], enemyTextures[4]);
                // Boss waves spawn once. Spawning stops and enemiesSpawned jumps to 1000 and then
                // 1001 below, so Update clamps it to numOfEnemies when that is lower. RoundOver
                // can then come true once the boss is gone.
                spawningEnemies = false;
                enemiesSpawned = 1000;
            }
            else if (waveNumber == 9)//make single strong medium boss
            {
                enemy = new Enemy(enemyTextures[1], level.Waypoints.Peek(), 400, 400, 2, enemyTextures[3], enemyTextures[4]);
                spawningEnemies = false;
                enemiesSpawned = 1000;
            }
            else if (waveNumber == 14)//make single really strong slowest boss
            {
                enemy = new Enemy(enemyTextures[2], level.Waypoints.Peek(), 1000, 800, .5f, enemyTextures[5], enemyTextures[6]);
                spawningEnemies = false;
                enemiesSpawned = 1000;
            }
            else
            {
                // All other waves use texture 0 at the base value; for example, wave 3 gives
                // 3*4+15 = 27.
                enemy = new Enemy(enemyTextures[0], level.Waypoints.Peek(), waveNumber * 4 + 15, 10, 1, enemyTextures[3], enemyTextures[4]);
            }
            // Waves 7 and 8, 12 and 13, and those above 14 add extra enemies per call, and each
            // extra one is counted in enemiesSpawned.
            if (waveNumber == 7 || waveNumber == 8)
            {
                enemy2 = new Enemy(enemyTextures[1], level.Waypoints.Peek(), (waveNumber * 4 + 15) * .75f, 10, 2, enemyTextures[3], enemyTextures[4]);
                enemiesSpawned++;
            }
            else if (waveNumber == 12 || waveNumber == 13)
            {
                enemy2 = new Enemy(enemyTextures[2], level.Waypoints.Peek(), (waveNumber * 4 + 15) * 2, 10, .5f, enemyTextures[5], enemyTextures[6]);
                enemiesSpawned++;
            }
            else if (waveNumber > 14)
            {
                enemy2 = new Enemy(enemyTextures[1], level.Waypoints.Peek(), (waveNumber * 4 + 15) * .75f, 10, 2, enemyTextures[3], enemyTextures[4]);
                enemy3 = new Enemy(enemyTextures[2], level.Waypoints.Peek(), (waveNumber * 4 + 15) * 2, 10, .5f, enemyTextures[5], enemyTextures[6]);
                enemiesSpawned++;
                enemiesSpawned++;
            }
            // Wave 19 replaces all three enemies with strong versions and ends spawning through
            // the count of 1000. Update turns spawningEnemies off on its next call.
            if (waveNumber == 19)
            {
                enemy = new Enemy(enemyTextures[0], level.Waypoints.Peek(), 2000, 1000, 1, enemyTextures[3], enemyTextures[4]);
                enemy2 = new Enemy(enemyTextures[1], level.Waypoints.Peek(), 1000, 1000, 2, enemyTextures[3], enemyTextures[4]);
                enemy3 = new Enemy(enemyTextures[2], level.Waypoints.Peek(), 4000, 1000, .5f, enemyTextures[5], enemyTextures[6]);
                enemiesSpawned = 1000;
            }
            // The bounty grows by the wave number, and each enemy is given the level's waypoint
            // queue.
            enemy.BountyGiven += waveNumber;
            enemy.SetWaypoints(level.Waypoints);
            if (waveNumber == 7 || waveNumber == 8 || waveNumber == 12 || waveNumber == 13 || waveNumber > 14)
            {
                enemy2.BountyGiven += waveNumber;
                enemy2.SetWaypoints(level.Waypoints);
                enemies.Add(enemy2);
            }
            if (waveNumber > 14)
            {
                enemy3.BountyGiven += waveNumber;
                enemy3.SetWaypoints(level.Waypoints);
                enemies.Add(enemy3);
            }
            enemies.Add(enemy);
            // Resetting the timer makes the next spawn wait another 2 seconds.
            spawnTimer = 0;
            enemiesSpawned++;
        }

        //Starts the round by setting spawning enemies to be true
        public void Start()
        {
            // Spawning begins only after this call; until then, Update only advances the existing
            // enemies.
            spawningEnemies = true;
        }

        //Updates the enemies and adds enemies
        public void Update(GameTime gameTime)
        {
            // This runs before spawning, so an overshoot from the last AddEnemy ends the round's
            // spawns. For example, 1001 after a boss becomes numOfEnemies.
            if (enemiesSpawned > numOfEnemies)
            {
                spawningEnemies = false;
                enemiesSpawned = numOfEnemies;
            }

            //Adds enemies every 2 seconds
            if (spawningEnemies)
            {
                spawnTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // The timer is reset only inside AddEnemy, so a spawn happens on the first frame
                // past 2 seconds.
                if (spawnTimer > 2)
                    AddEnemy();
            }
            for (int i = 0; i < enemies.Count; i++)//update them
            {
                Enemy enemy = enemies[i];
                enemy.Update(gameTime);
                // An enemy that is dead with health above 0 sets enemyAtEnd and takes its bounty
                // from the player. One that is dead at 0 or below pays its bounty to the player.
                if (enemy.IsDead)//if enemy is dead, gets money
                {
                    if (enemy.CurrentHealth > 0)
                    {
                        enemyAtEnd = true;
                        player.Money = player.Money - enemy.BountyGiven;
                    }
                    else
                        player.Money += enemy.BountyGiven;
                    enemies.Remove(enemy);
                    // The i-- keeps the loop from skipping the enemy that shifts into this index.
                    i--;
                }
            }
        }
        //Draws all the enemies in enemies
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Enemy e in enemies)
            {
                e.Draw(spriteBatch);
                //Draws healthbar
                Rectangle BarPosition = new Rectangle((int)e.Position.X, (int)e.Position.Y, healthTexture.Width, healthTexture.Height);
                spriteBatch.Draw(healthTexture, BarPosition, Color.Gray);
                // The float cast avoids integer division. For example, 13 of 26 health draws the
                // red bar at half the texture width over the full-width gray one.
                float healthPercentage = (float)(e.CurrentHealth) / e.maxHP;
                float HealthBarWidth = healthPercentage;
                float width = healthTexture.Width * (HealthBarWidth);
                BarPosition = new Rectangle((int)e.Position.X, (int)e.Position.Y, (int)width, healthTexture.Height);
                spriteBatch.Draw(healthTexture, BarPosition, Color.Red);
            }
        }

    }
}
