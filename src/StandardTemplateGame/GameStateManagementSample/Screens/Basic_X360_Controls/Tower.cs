using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    /// <summary>
    /// A hero tower of Orb Towers: it turns to the enemy it targets and its
    /// bullets (fired by each kind of tower) hurt the enemies in its radius.
    /// </summary>
    class Tower : Sprite
    {
        #region Fields
        protected internal int cost;
        protected internal int damage;
        protected internal float radius;
        protected internal int sell;
        protected internal int powercost;
        protected internal int rangecost;
        /// <summary>
        /// Upgrade levels, 1 to 4
        /// </summary>
        protected internal int powerLevel = 1;
        protected internal int rangeLevel = 1;
        protected Enemy target;
        protected float bulletTimer;
        protected List<Bullet> bulletList = new List<Bullet>();
        protected Texture2D bulletTexture;
        protected internal SoundBank soundBank;
        /// <summary>
        /// Top-left corners of the level's tombstones, which stop bullets
        /// </summary>
        protected internal Vector2[] tombStones = new Vector2[0];
        #endregion

        public string Name { get; set; }

        public Tower(Texture2D texture, Texture2D bulletTexture, Vector2 position)
            : base(texture, position)
        {
            this.bulletTexture = bulletTexture;
        }

        public bool IsInRange(Vector2 position)
        {
            return Vector2.Distance(center, position) <= radius;
        }

        public virtual bool HasTarget
        {
            get { return target != null; }
        }

        /// <summary>
        /// Targets the nearest enemy in range, if any.
        /// </summary>
        public virtual void GetClosestEnemy(List<Enemy> enemies)
        {
            target = null;
            float smallestRange = radius;
            foreach (Enemy enemy in enemies)
            {
                if (Vector2.Distance(center, enemy.Center) < smallestRange)
                {
                    smallestRange = Vector2.Distance(center, enemy.Center);
                    target = enemy;
                }
            }
        }

        /// <summary>
        /// Counts the time since the last shot, faces the target (rotation 0
        /// points up, as the bullets fly) and lets go of a dead or distant one.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            bulletTimer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (target != null)
            {
                Vector2 direction = target.Center - center;
                rotation = (float)Math.Atan2(direction.X, -direction.Y);
                if (target.IsDead || !IsInRange(target.Center))
                    target = null;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            foreach (Bullet bullet in bulletList)
                bullet.Draw(spriteBatch);
            base.Draw(spriteBatch);
        }
    }
}
