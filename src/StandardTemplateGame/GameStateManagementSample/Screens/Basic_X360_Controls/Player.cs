using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    /// <summary>
    /// The Orb Towers player: a build cursor on the map's tiles, the money,
    /// and the heroes built. A on a free grass tile opens the build menu,
    /// A on a hero opens its upgrade menu (Power, Range, Sell); in a menu A
    /// chooses and B closes it.
    /// </summary>
    class Player
    {
        #region Fields
        public int Money = 150;
        /// <summary>
        /// The cursor, one tile
        /// </summary>
        public Rectangle Move = new Rectangle(Level.Origin.X, Level.Origin.Y, Level.TileSize, Level.TileSize);
        /// <summary>
        /// Counts 0-49 for the cursor's animation
        /// </summary>
        public int Moveint;
        public bool canBuild;
        public bool showbuildMenu;
        public bool showupgradeMenu;
        public string buildtowerName = "Aura Hero";
        public int buildtowerCost;
        /// <summary>
        /// The choice in the upgrade menu: Power, Range or Sell
        /// </summary>
        public string upgrade = "Power";
        public string NameTow = "";
        public int currentTowerPower, currentTowerRadius, CostPower, CostRadius, CostSell;
        public Texture2D RadiTex;

        Level level;
        Texture2D[] towerTextures;
        Texture2D[] bulletTextures;
        List<Tower> towers = new List<Tower>();
        Tower selectedTower;
        SpriteFont font;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        int controller = 1;
        GamePadState previousState;
        System.TimeSpan lastUpdate;
        #endregion

        public Player(Level level, Texture2D[] towerTextures, Texture2D[] bulletTextures)
        {
            this.level = level;
            this.towerTextures = towerTextures;
            this.bulletTextures = bulletTextures;
        }

        public SpriteFont setFont { set { font = value; } }
        public AudioEngine getAudioEngine { set { audioEngine = value; } }
        public SoundBank getSoundBank { set { soundBank = value; } }
        public WaveBank getWaveBank { set { waveBank = value; } }
        public int getController { set { controller = value; } }

        /// <summary>
        /// The hero of this name at a position; null for the heroes that have no tower class.
        /// </summary>
        Tower MakeTower(string name, Vector2 position)
        {
            if (name == "Aura Hero")
                return new KunaiTower(towerTextures[0], bulletTextures[0], position);
            if (name == "Dark Spirit Hero")
                return new Way(towerTextures[3], bulletTextures[3], position);
            if (name == "Elemental Hero")
                return new TWayTower(towerTextures[5], bulletTextures[5], position);
            return null;
        }

        Tower TowerAt(Vector2 position)
        {
            foreach (Tower tower in towers)
                if (tower.Position == position)
                    return tower;
            return null;
        }

        bool Pressed(GamePadState state, Buttons button)
        {
            return state.IsButtonDown(button) && previousState.IsButtonUp(button);
        }

        public void Update(GameTime gameTime, List<Enemy> enemies)
        {
            GamePadState state = GamePad.GetState((PlayerIndex)(controller - 1));
            // Back from the title, the story or the pause: a button held since then is no new press.
            if (gameTime.TotalGameTime - lastUpdate > gameTime.ElapsedGameTime + gameTime.ElapsedGameTime)
                previousState = state;
            lastUpdate = gameTime.TotalGameTime;
            Vector2 cell = new Vector2(Move.X, Move.Y);
            Moveint = (Moveint + 1) % 50;

            if (showbuildMenu)
            {
                Tower tower = MakeTower(buildtowerName, cell);
                buildtowerCost = tower == null ? 0 : tower.cost;
                if (Pressed(state, Buttons.A) && tower != null && Money >= tower.cost)
                {
                    tower.soundBank = soundBank;
                    tower.tombStones = level.TombStones;
                    tower.sell += tower.cost / 2;
                    Money -= tower.cost;
                    towers.Add(tower);
                    showbuildMenu = false;
                }
                else if (Pressed(state, Buttons.B))
                    showbuildMenu = false;
            }
            else if (showupgradeMenu)
            {
                if (Pressed(state, Buttons.A))
                {
                    if (upgrade == "Power" && selectedTower.powerLevel < 4 && Money >= selectedTower.powercost)
                    {
                        Money -= selectedTower.powercost;
                        selectedTower.sell += selectedTower.powercost / 2;
                        selectedTower.damage += 2;
                        selectedTower.powerLevel++;
                    }
                    else if (upgrade == "Range" && selectedTower.rangeLevel < 4 && Money >= selectedTower.rangecost)
                    {
                        Money -= selectedTower.rangecost;
                        selectedTower.sell += selectedTower.rangecost / 2;
                        selectedTower.radius += 25;
                        selectedTower.rangeLevel++;
                    }
                    else if (upgrade == "Sell")
                    {
                        Money += selectedTower.sell;
                        towers.Remove(selectedTower);
                        showupgradeMenu = false;
                    }
                }
                else if (Pressed(state, Buttons.B))
                    showupgradeMenu = false;
            }
            else
            {
                Point tile = new Point((Move.X - Level.Origin.X) / Level.TileSize, (Move.Y - Level.Origin.Y) / Level.TileSize);
                if (Pressed(state, Buttons.DPadLeft) || Pressed(state, Buttons.LeftThumbstickLeft)) tile.X--;
                else if (Pressed(state, Buttons.DPadRight) || Pressed(state, Buttons.LeftThumbstickRight)) tile.X++;
                else if (Pressed(state, Buttons.DPadUp) || Pressed(state, Buttons.LeftThumbstickUp)) tile.Y--;
                else if (Pressed(state, Buttons.DPadDown) || Pressed(state, Buttons.LeftThumbstickDown)) tile.Y++;
                if (level.GetIndex(tile.X, tile.Y) >= 0)
                {
                    cell = Level.TilePosition(tile);
                    Move.X = (int)cell.X;
                    Move.Y = (int)cell.Y;
                }
                selectedTower = TowerAt(cell);
                canBuild = selectedTower == null && level.GetIndex(tile.X, tile.Y) == 0 &&
                           System.Array.IndexOf(level.TombStones, cell) < 0;
                if (Pressed(state, Buttons.A))
                {
                    showupgradeMenu = selectedTower != null;
                    showbuildMenu = canBuild;
                }
            }

            if (selectedTower != null)
            {
                NameTow = selectedTower.Name;
                currentTowerPower = selectedTower.powerLevel;
                currentTowerRadius = selectedTower.rangeLevel;
                CostPower = selectedTower.powercost;
                CostRadius = selectedTower.rangecost;
                CostSell = selectedTower.sell;
            }

            foreach (Tower tower in towers)
            {
                tower.Update(gameTime);
                if (!tower.HasTarget)
                    tower.GetClosestEnemy(enemies);
            }
            previousState = state;
        }

        /// <summary>
        /// Draws the heroes, and the radius of the one under the cursor.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            foreach (Tower tower in towers)
                tower.Draw(spriteBatch);
            if (selectedTower != null && RadiTex != null)
            {
                int r = (int)selectedTower.radius;
                spriteBatch.Draw(RadiTex, new Rectangle((int)selectedTower.Center.X - r, (int)selectedTower.Center.Y - r, r * 2, r * 2), Color.White * 0.3f);
            }
        }
    }
}
