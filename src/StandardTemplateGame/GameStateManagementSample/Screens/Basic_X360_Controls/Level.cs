using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// The Orb Towers map: 14 x 14 tiles of 50 pixels from (50, 50), grass
    /// with a path of path tiles along the waypoints the enemies walk, and
    /// the tombstones where nothing is built and bullets stop.
    /// </summary>
    class Level
    {
        public const int TileSize = 50;
        public static readonly Point Origin = new Point(50, 50);
        const int Width = 14, Height = 14;

        /// <summary>
        /// The path's corners, in tiles, from where the enemies come in to where they leave.
        /// </summary>
        static readonly Point[] corners =
        {
            new Point(0, 2), new Point(10, 2), new Point(10, 6), new Point(3, 6),
            new Point(3, 10), new Point(13, 10),
        };

        static readonly Point[] tombTiles = { new Point(6, 4), new Point(12, 7), new Point(7, 12) };

        int[,] map = new int[Height, Width];
        List<Texture2D> tileTextures = new List<Texture2D>();
        Queue<Vector2> waypoints = new Queue<Vector2>();
        Vector2[] tombStones;

        public Level()
        {
            for (int i = 0; i < corners.Length; i++)
            {
                waypoints.Enqueue(TilePosition(corners[i]));
                if (i == 0)
                    continue;
                Point from = corners[i - 1], to = corners[i];
                for (int x = System.Math.Min(from.X, to.X); x <= System.Math.Max(from.X, to.X); x++)
                    for (int y = System.Math.Min(from.Y, to.Y); y <= System.Math.Max(from.Y, to.Y); y++)
                        map[y, x] = 1;
            }
            tombStones = new Vector2[tombTiles.Length];
            for (int i = 0; i < tombTiles.Length; i++)
                tombStones[i] = TilePosition(tombTiles[i]);
        }

        public Queue<Vector2> Waypoints
        {
            get { return waypoints; }
        }

        public Vector2[] TombStones
        {
            get { return tombStones; }
        }

        public static Vector2 TilePosition(Point tile)
        {
            return new Vector2(Origin.X + tile.X * TileSize, Origin.Y + tile.Y * TileSize);
        }

        /// <summary>
        /// Grass (0) or path (1) at a tile, -1 off the map.
        /// </summary>
        public int GetIndex(int x, int y)
        {
            if (x < 0 || y < 0 || x >= Width || y >= Height)
                return -1;
            return map[y, x];
        }

        /// <summary>
        /// Adds a tile texture: grass first, then path.
        /// </summary>
        public void AddTexture(Texture2D texture)
        {
            tileTextures.Add(texture);
        }

        public void Draw(SpriteBatch batch)
        {
            for (int y = 0; y < Height; y++)
                for (int x = 0; x < Width; x++)
                {
                    Vector2 position = TilePosition(new Point(x, y));
                    batch.Draw(tileTextures[map[y, x]], new Rectangle((int)position.X, (int)position.Y, TileSize, TileSize), Color.White);
                }
        }
    }
}
