/*
 * Defines the enemies, effects and scrolling block levels of a side-scrolling shooter, plus a
 * small holder for a game's name and picture set. Each frame, an enemy turns toward the player,
 * tests the player's bullet list for hits, then runs its own movement script keyed to a frame
 * counter; subclasses change only that script and the shot they fire. Enemy bullets and their
 * angles sit in two parallel lists that must stay index-aligned. Levels build their block list
 * once on the first Update, then shift every block left each frame and drop those that scroll off.
 * A per-level timer decides when the level ends.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GameStateManagement
{    



    /// <summary>
    /// Pairs a game name with its picture array; the page count is simply the array length.
    /// </summary>
    class GameBook
    {
        int pages = 3;
        string gameName;
        Texture2D[] gameTexs;

        public GameBook(string Name, Texture2D[] texs)
        {
            gameName = Name;
            gameTexs = texs;
            // Replaces the initial 3, so the count always matches the array given; a null array
            // throws here. The array reference itself is kept, so later changes by the caller show
            // through GamePictures.
            pages = texs.Length;
        }

        public int NumofPages
        {
            get { return pages; }
        }


        public string GameName
        {
            get { return gameName; }
        }

        public Texture2D[] GamePictures
        {
            get { return gameTexs; }
        }
    }

    #region ENEMY1
    class Enemy1 : Sprite
    {
        #region VARIABLES
        /// <summary>
        /// Hit points, reduced by one per bullet that touches this enemy; nothing in this class
        /// stops it at zero or below.
        /// </summary>
        protected int HP = 1;

        /// <summary>
        /// Hit-flash countdown: 4 means idle, and a hit sets it to 3, after which it falls by one
        /// per on-screen update until it reaches 0 and resets to 4.
        /// </summary>
        protected int hitTimer = 4;
        /// <summary>
        /// Tint passed to the base Draw; it is fully transparent while the flash runs, so the enemy
        /// blinks out for three frames after a hit.
        /// </summary>
        protected Color hitColor = Color.White;

        protected bool doeShoot = false;

        protected Texture2D bulletTexture;
        /// <summary>
        /// Frame counter that drives each movement script; it only advances while the enemy is on
        /// screen, because movement() is only called then.
        /// </summary>
        protected int timer = 0;

        protected int countShoot = 0;

        /// <summary>
        /// Bullets this enemy has fired; rotationList holds each bullet's angle at the same index,
        /// so both lists must always be added to and removed from together.
        /// </summary>
        protected List<Bullet> enemyBulletList = new List<Bullet>();
        protected List<float> rotationList = new List<float>();

        /// <summary>
        /// Facing angle in radians, re-aimed at the player on every update and used as the base for
        /// shot angles.
        /// </summary>
        protected float tankOrientation = 0f;

        protected SoundBank soundBank;
        #endregion

        #region PROPERTIES
        public int Health  { get { return HP; } }
        public List<Bullet> Bullets { get { return enemyBulletList; } set { enemyBulletList = value; } }
        public List<float> Rotations { get { return rotationList; } set { rotationList = value; } }
        #endregion

        public Enemy1(Texture2D tex, Vector2 pos, bool doesShoot, Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos)
        {
            HP = healthPower;
            doeShoot = doesShoot;
            bulletTexture = bulletTex;
            soundBank = sounds;
        }

        /// <summary>
        /// bulletList and rotateList are the player's shots and their angles; they are expected to
        /// be index-aligned, since a hit removes the same index from both.
        /// </summary>
        public virtual void Update(GameTime gameTime, List<Bullet> bulletList,
            Vector2 playPos, List<float> rotateList)
        {

            // Turning is capped at 2 radians per update, so a target more than 2 radians away
            // takes more than one frame to face.
            tankOrientation = TurnToFace(Position, playPos, tankOrientation, 2f);

            countShoot++;

            // At X of 1000 or more the enemy only slides in 10 pixels per frame, with no hit tests
            // and no script, so its timer starts only once it crosses 1000.
            if (position.X < 1000)
            {
                #region isHit
                // Counts the flash down only once a hit has set it below 4; at 0 the tint returns
                // to white.
                if (hitTimer < 4)
                    hitTimer--;

                if (hitTimer == 0)
                {
                    hitTimer = 4;
                    hitColor = Color.White;
                }

                for (int i = 0; i < bulletList.Count; i++)
                {
                    // Circle test: a hit when the centre distance is below the sum of the two
                    // half-widths, e.g. 64- and 16-wide textures hit inside 40 pixels.
                    if (Vector2.Distance(Center, bulletList[i].Center)
                        < texture.Width / 2 + bulletList[i].Texture.Width / 2)
                    {
                        hitTimer = 3;
                        hitColor = new Color(0, 0, 0, 0);
                        HP--;

                        soundBank.PlayCue("HitShip");

                        bulletList.RemoveAt(i);
                        rotateList.RemoveAt(i);
                        // Step back one index because RemoveAt shifted the next bullet into slot
                        // i; without this it would be skipped this frame.
                        i--;
                    }
                }
                #endregion

                movement();
            }
            else
                position.X -= 10;

            base.Update(gameTime);
        }

        /// <summary>
        /// Default script: frames 1 to 89 move left 6 and up 1 per frame, then every later frame
        /// moves right 3 and down 5, so the enemy swoops back and down.
        /// </summary>
        public virtual void movement()
        {
            timer++;

            if (timer < 90)
            {
                position.X -= 6;
                position.Y -= 1;
            }
            if (timer >= 90)
            {
                position.X += 3;
                position.Y += 5;
            }


            // Fires once, two frames before the turn at frame 90.
            if (timer == 88)
                shoot();



        }

        /// <summary>
        /// Adds one bullet spawned 14 pixels up and left of the centre, aimed 1.5 radians past the
        /// current facing, and records the same angle in rotationList so the two lists stay
        /// aligned.
        /// </summary>
        public virtual void shoot()
        {
            if (doeShoot)
            {
                #region nonPoweredEnemy
                enemyBulletList.Add(new Bullet(bulletTexture,
                      Vector2.Subtract(Center, new Vector2(14, 14)),
                      tankOrientation + 1.5f, 10, 1));

                rotationList.Add(tankOrientation + 1.5f);

                soundBank.PlayCue("Shoot");
                #endregion
            }

        }

        /// <summary>
        /// Returns currentAngle moved toward the direction from position to faceThis by at most
        /// turnSpeed, taking the shorter way round the circle.
        /// </summary>
        public static float TurnToFace(Vector2 position, Vector2 faceThis,
        float currentAngle, float turnSpeed)
        {
            // consider this diagram:
            //         P
            //        /|
            //    H  / | O   H = hypotenuse
            //      /  |     O = opposite
            //     / ) |     A = angle we want
            //    /___ |
            //      A
            //         A

            // first, figure out what the perfect angle is to face.
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;
            float desiredAngle = (float)Math.Atan2(y, x);

            // so now we know where we WANT to be facing, and where we ARE facing...
            // if we weren't constrained by turning speed, this is easy: we'd just return
            // desiredAngle.
            // instead:
            float difference = WrapAngle(desiredAngle - currentAngle);
            // Wrapping first makes the turn take the short way: from 3 toward -3 the raw
            // difference -6 wraps to about 0.28, so the result is about 3.28, which wraps to about
            // -3.0 rather than swinging almost a full turn.
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            return WrapAngle(currentAngle + difference);
        }

        /// <summary>
        /// Brings any angle into the range -Pi to Pi by adding or removing whole turns, e.g. 4
        /// becomes 4 - 2Pi, about -2.28.
        /// </summary>
        public static float WrapAngle(float radians)
        {
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }


        /// <summary>
        /// The bullets are drawn before the enemy, so the enemy appears over its own bullets in the
        /// same batch.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < enemyBulletList.Count; i++)
                enemyBulletList[i].Draw(spriteBatch);

            base.Draw(spriteBatch, hitColor);
        }
    }
    #endregion

    #region ENEMY9
    /// <summary>
    /// Flies in fast, pauses, then spins away left; it never shoots because shoot() is empty.
    /// </summary>
    class Enemy9 : Enemy1
    {
        public Enemy9(Texture2D tex, Vector2 pos, bool doesShoot,
            Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower, sounds)
        {
            HP = healthPower;
        }

        /// <summary>
        /// Frames 1 to 49 move left 6; frames 50 to 70 hold still; from frame 71 it moves left 8
        /// and spins 0.1 radians per frame.
        /// </summary>
        public override void movement()
        {
            timer++;

            if (timer < 50)
                position.X -= 6;
            else
            {
                if (timer > 70)
                {
                    position.X -= 8;
                    rotation += .1f;
                }
            }
        }

        public override void shoot()
        {

        }
    }


    #endregion

    #region EXPLOSION
    /// <summary>
    /// Loops through a vertical strip of 67x34 frames drawn at a caller-given position rather than
    /// the sprite's own position.
    /// </summary>
    class Fire : Sprite
    {
        Texture2D spriteSheet;

        int count = 0;
        int spriteRect = 0;

        public Fire(Texture2D SpriteSheet) : base(SpriteSheet, new Vector2(0,0) )
        {
            spriteSheet = SpriteSheet;
        }

        public void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            // The counter never resets, so after the first 20 calls the frame advances on every
            // call.
            count++;

            if (count > 20)
                spriteRect++;

            // Wrapping to 1 rather than 0 means frames 1 to 12 loop, and frame 0 shows only during
            // the first 21 calls.
            if (spriteRect == 13)
                spriteRect = 1;

            // Source rows are 34 pixels tall, so frame 3 starts at y 102; the 23-left, 8-down
            // offset is applied to the given position.
            spriteBatch.Draw(spriteSheet, new Vector2(position.X - 23, position.Y + 8),
                new Rectangle(0, spriteRect * 34, 67, 34), Color.White);
                        
        }

    }
    #endregion

    #region ENEMY8
    /// <summary>
    /// Flies straight left at 6 pixels per frame and fires a single shot at frame 50.
    /// </summary>
    class Enemy8 : Enemy1
    {
        public Enemy8(Texture2D tex, Vector2 pos, bool doesShoot,
            Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower, sounds)
        {
            HP = healthPower;
        }

        public override void movement()
        {
            timer++;

            position.X -= 6;

            if (timer == 50)
                shoot();

        }

        public override void shoot()
        {
            // Same as the default shot but aimed 1.6 radians past the facing.
            if (doeShoot)
            {
                #region nonPoweredEnemy
                enemyBulletList.Add(new Bullet(bulletTexture,
                      Vector2.Subtract(Center, new Vector2(14, 14)),
                      tankOrientation + 1.6f, 10, 1));

                rotationList.Add(tankOrientation + 1.6f);

                soundBank.PlayCue("Shoot");
                #endregion
            }

        }

    }

    /// <summary>
    /// Plays a horizontal strip of 128x137 frames once, then raises Destroy for the owner to act
    /// on.
    /// </summary>
    class Explosion : Sprite
    {
        Rectangle rect = new Rectangle(0, 0, 128, 137);

        int spriteLoc;
        int count = 0;

        /// <summary>
        /// Set at update 102 and never cleared, so the owner can test it at any time after.
        /// </summary>
        bool destroy = false;

        public bool Destroy { get { return destroy; } }

        public Explosion(Texture2D tex, Vector2 pos, int nextLoc) : base(tex, pos)
        {
            spriteLoc = nextLoc;
        }

        public override void Update(GameTime gameTime)
        {
            count++;

            // Every sixth update from 6 to 96 moves the source window right by spriteLoc, 16 steps
            // in all; with spriteLoc 128 the last frame starts at x 2048.
            if (count == 6 || count == 12 || count == 18
                || count == 24 || count == 30 || count == 36
                || count == 42 || count == 48 || count == 54
                || count == 60 || count == 66 || count == 72
                || count == 78 || count == 84 || count == 90
                || count == 96)
                rect.X += spriteLoc;
            else if (count == 102)
            {
                destroy = true;
            }

            base.Update(gameTime);

        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, position, rect, Color.White);
        }

    }
    #endregion

    #region ENEMY7
    /// <summary>
    /// Enters left 4 per frame, dives down for 50 frames while drifting left, then leaves left at
    /// 6, firing once mid-dive.
    /// </summary>
    class Enemy7 : Enemy1
    {
        public Enemy7(Texture2D tex, Vector2 pos, bool doesShoot,
            Texture2D bulletTex, int healthPower,SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower,sounds)
        {
            HP = healthPower;
        }

        public override void movement()
        {
            timer++;

            if (timer < 50)
                position.X -= 4;
            else
            {
                // Frames 50 to 99 move down 4 each, 200 pixels in all, while drifting left 2.
                if (timer > 49 && timer < 100)
                {
                    position.X -= 2;
                    position.Y += 4;
                }
                else
                {
                    position.X -= 6;
                }
            }

            // Frame 75 falls halfway through the dive.
            if (timer == 75)
                shoot();

        }

        public override void shoot()
        {
            if (doeShoot)
            {
                #region nonPoweredEnemy
                enemyBulletList.Add(new Bullet(bulletTexture,
                      Vector2.Subtract(Center, new Vector2(14, 14)),
                      tankOrientation + 1.6f, 10,1));

                rotationList.Add(tankOrientation + 1.6f);

                soundBank.PlayCue("Shoot");
                #endregion
            }
        }
    }
    #endregion

    #region ENEMY6
    /// <summary>
    /// Mirror of Enemy7: the 50-frame middle leg climbs 200 pixels instead of diving.
    /// </summary>
    class Enemy6 : Enemy1
    {
        public Enemy6(Texture2D tex, Vector2 pos, bool doesShoot,
            Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower,sounds)
        {
            HP = healthPower;
        }

        public override void movement()
        {
            timer++;

            if (timer < 50)
                position.X -= 4;
            else
            {
                if (timer > 49 && timer < 100)
                {
                    position.X -= 2;
                    position.Y -= 4;
                }
                else
                {
                    position.X -= 6;
                }
            }

            if (timer == 75)
                shoot();

        }

        public override void shoot()
        {
            if (doeShoot)
            {
                #region nonPoweredEnemy
                enemyBulletList.Add(new Bullet(bulletTexture,
                      Vector2.Subtract(Center, new Vector2(14, 14)),
                      tankOrientation + 1.6f, 10,1));

                rotationList.Add(tankOrientation + 1.6f);

                soundBank.PlayCue("Shoot");
                #endregion
            }

        }
    }
    #endregion

    #region ENEMY12
    /// <summary>
    /// Flies in, stops and sprays bullets at a fixed angle, then backs off to the right and finally
    /// climbs away.
    /// </summary>
    class Enemy12 : Enemy1
    {

        bool didShoot = false;


        public Enemy12(Texture2D tex, Vector2 pos, bool doesShoot,
            Texture2D bulletTex, int healthPower, SoundBank sounds)
            : base(tex, pos, doesShoot, bulletTex, healthPower, sounds)
        {
            HP = healthPower;
        }

        public override void movement()
        {
            timer++;

            if (timer < 50)
                position.X -= 5;
            else
            {
                // Frames 50 to 55 and frame 95 hold still; frames 56 to 94 each fire a bullet, 39
                // shots if shooting is enabled.
                if (timer > 55 && timer < 95)
                {
                    shoot();
                }
                else if (timer > 95)
                    position.X += 5;
            }
            // From frame 166 the climb of 10 per frame adds to the rightward move of 5, so the
            // enemy goes off diagonally.
            if (timer > 165)
                position.Y -= 10;
        }

        public override void shoot()
        {
            if (doeShoot)
            {
                #region nonPoweredEnemy
                // Angle is a fixed 4.68 radians, not based on tankOrientation, and unlike the
                // other shots no sound cue is played.
                enemyBulletList.Add(new Bullet(bulletTexture,
                      Vector2.Subtract(Center, new Vector2(14, 14)),
                      4.68f, 10, 1));

                rotationList.Add(4.68f);

                if (!didShoot)
                {
                    didShoot = true;
                }
                #endregion
            }

        }
    }
    #endregion

    /// <summary>
    /// Scrolling block level: builds a list of 50-pixel grid blocks once, scrolls them left, and
    /// runs a timer that shows a message window and then ends the level.
    /// </summary>
    class Level11
    {
        Texture2D[] allBlockTexs;
        protected SoundBank soundBank;

        protected List<Sprite2> level = new List<Sprite2>();
        protected bool madeLevel = false;

        protected Random rndGen = new Random();

        protected float timer = 0;
        protected bool show = true;
        protected int showNum = 0;
        protected bool levelOver = false;

        /// <summary>
        /// Colour tags paired by index with allBlockTexs, so every colorNum passed to the builders
        /// must be 0 to 4 and within the texture array.
        /// </summary>
        string[] colors = new string[5];

        public Level11(Texture2D[] block,SoundBank soundbank)
        {
            allBlockTexs = block;
            soundBank = soundbank;
            colors[0] = "";
            colors[1] = "green";
            colors[2] = "blue";
            colors[3] = "yellow";
            colors[4] = "red";
        }

        public List<Sprite2> blocks
        {
            get { return level; }
            set { level = value; }
        }

        public bool Show { get { return show; } }
        public bool LevelOver { get { return levelOver; } }
        public int ShowNum { get { return showNum; } }



        /// <summary>
        /// Blocks move left 5 pixels per frame; one that passes x -50 is removed, and the index
        /// steps back so the next block is not skipped.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {

            //moving blocks to the left
            //also removing them when they go off screen for memory preservation efforts
            for (int i = 0; i < level.Count; i++)
            {
                level[i].X -= 5;
                level[i].Update(gameTime);
                if (level[i].X < -50)
                {
                    level.RemoveAt(i);
                    i--;
                }
            }

            // The level is built on the first update, so blocks exist only after Update has run
            // once.
            if (!madeLevel)
                makeLevel();

            updateTimer(gameTime);

        }

        /// <summary>
        /// Time is in seconds of game time: show is true with showNum 1 between 5 and 8 seconds,
        /// false after 8, and after 24 seconds levelOver is set and stays set.
        /// </summary>
        public virtual void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (timer > 5 && timer < 8)
            {
                show = true;
                showNum = 1;
            }

            if (timer > 8)
                show = false;

            // This condition holds on every call after 24 seconds, so levelOver remains true and
            // the cue call is reached again each time.
            if (timer > 24)
            {
                show = false;
                levelOver = true;
                soundBank.PlayCue("complete");
            }
        }

        /// <summary>
        /// Adds both border rows, then single blocks on the bottom row at x 4200 to 5400 in
        /// 300-pixel steps and a short wall at 6400 to 6600 topped by a block at 550.
        /// </summary>
        public virtual void makeLevel()
        {
            madeLevel = true;

            drawFullBottomTopLines();

            level.Add(new Sprite2(allBlockTexs[0], new Vector2(42 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(45 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(48 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(51 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(54 * 100, 600), colors[0]));

            level.Add(new Sprite2(allBlockTexs[0], new Vector2(64 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(65 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(66 * 100, 600), colors[0]));
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(66 * 100, 100 * 5.5f), colors[0]));
            
        }

        /// <summary>
        /// Builds a staircase rising to the right above the bottom row: rows of 5, 4, 3 and 2
        /// blocks at y 600, 550, 500 and 450, each row starting 50 further right; at placeX 0 all
        /// rows end at x 200.
        /// </summary>
        public void drawHalfPyramidBottom(float placeX, int colorNum)
        {
            for (int i = 0; i < 5; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 600), colors[colorNum]));
            }
            for (int i = 0; i < 4; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 50 + ( i * 50), 100 * 5.5f), colors[colorNum]));
            }
            for (int i = 0; i < 3; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 100 + (i * 50), 100 * 5), colors[colorNum]));
            }
            for (int i = 0; i < 2; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 150 + (i * 50), 100 * 4.5f), colors[colorNum]));
            }
        }

        /// <summary>
        /// Single block using texture 0 at an exact position, with no grid snapping.
        /// </summary>
        public void drawBlock(float placeX, float placeY)
        {
            level.Add(new Sprite2(allBlockTexs[0], new Vector2(placeX, placeY), colors[0]));
        }

        /// <summary>
        /// Symmetric pyramid on the bottom: rows of 10, 8, 6 and 4 blocks, each shifted 50 right,
        /// so at placeX 0 they span 0 to 450, 50 to 400, 100 to 350 and 150 to 300.
        /// </summary>
        public void drawPyramidBottom(float placeX, int colorNum)
        {
            for (int i = 0; i < 10; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 600), colors[colorNum]));
            }
            for (int i = 0; i < 8; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 50 + (i * 50), 100 * 5.5f), colors[colorNum]));
            }
            for (int i = 0; i < 6; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 100 + (i * 50), 100 * 5), colors[colorNum]));
            }
            for (int i = 0; i < 4; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 150 + (i * 50), 100 * 4.5f), colors[colorNum]));
            }
        }

        /// <summary>
        /// Upside-down staircase hanging from the top: rows of 5 to 2 blocks at y 150 down to 300,
        /// with the longest row against the ceiling.
        /// </summary>
        public void drawHalfPyramidTop(float placeX, int colorNum)
        {
            for (int i = 0; i < 5; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 100 * 1.5f), colors[colorNum]));
            }
            for (int i = 0; i < 4; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 50 + (i * 50), 100 * 2), colors[colorNum]));
            }
            for (int i = 0; i < 3; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 100 + (i * 50), 100 * 2.5f), colors[colorNum]));
            }
            for (int i = 0; i < 2; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 150 + (i * 50), 100 * 3), colors[colorNum]));
            }
        }

        /// <summary>
        /// Upside-down pyramid hanging from the top, the same widths and offsets as
        /// drawPyramidBottom but with rows at y 150, 200, 250 and 300.
        /// </summary>
        public void drawPyramidTop(float placeX, int colorNum)
        {
            for (int i = 0; i < 10; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 100 * 1.5f), colors[colorNum]));
            }
            for (int i = 0; i < 8; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 50 + (i * 50), 100 * 2), colors[colorNum]));
            }
            for (int i = 0; i < 6; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 100 + (i * 50), 100 * 2.5f), colors[colorNum]));
            }
            for (int i = 0; i < 4; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + 150 + (i * 50), 100 * 3), colors[colorNum]));
            }
        }

        /// <summary>
        /// Vertical column growing down from y 150 just under the top row; length 3 fills y 150,
        /// 200 and 250.
        /// </summary>
        public void drawLineTop(float placeX, int Length, int colorNum)
        {
            for (int i = 0; i < Length; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX, 150 + (i * 50)), colors[colorNum]));
            }
        }

        /// <summary>
        /// Vertical column growing up from y 600 just above the bottom row; length 4 fills y 600
        /// down to 450.
        /// </summary>
        public void drawLineBottom(float placeX, int Length, int colorNum)
        {
            for (int i = 0; i < Length; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX, 600 - (i * 50)), colors[colorNum]));
            }
        }

        /// <summary>
        /// Horizontal run on the floor row at y 650, Length blocks 50 apart starting at placeX.
        /// </summary>
        public void drawFullBottomLine(float placeX, int Length, int colorNum)
        {
            for (int i = 0; i < Length; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 650), colors[colorNum]));
            }
        }

        /// <summary>
        /// Horizontal run on the ceiling row at y 100.
        /// </summary>
        public void drawFullTopLine(float placeX, int Length, int colorNum)
        {
            for (int i = 0; i < Length; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 100), colors[colorNum]));
            }
        }

        /// <summary>
        /// Horizontal run through the middle of the play area at y 400.
        /// </summary>
        public void drawStraightLine(float placeX, int length, int colorNum)
        {
            for (int i = 0; i < length; i++)
            {
                level.Add(new Sprite2(allBlockTexs[colorNum], new Vector2(placeX + (i * 50), 400), colors[colorNum]));
            }
        }

        /// <summary>
        /// Both border rows, 1000 blocks each from x 0 to 49950, enough to outlast any level timer
        /// at 5 pixels per frame.
        /// </summary>
        public void drawFullBottomTopLines()
        {
            for (int i = 0; i < 1000; i++)
                level.Add(new Sprite2(allBlockTexs[0], new Vector2(i * 50, 100), ""));

            for (int i = 0; i < 1000; i++)
                level.Add(new Sprite2(allBlockTexs[0], new Vector2(i * 50, 650), ""));
        }

        /// <summary>
        /// Border rows whose first 14 blocks, x 0 to 650, are always solid; from x 700 on, up to
        /// numMissing randomly chosen slots of each row are left empty.
        /// </summary>
        public void drawRandomMissingBottomTopLines(int numMissing)
        {
            for(int i = 0; i < 14; i++)
            {
                level.Add(new Sprite2(allBlockTexs[0], new Vector2(i * 50, 100), ""));
                level.Add(new Sprite2(allBlockTexs[0], new Vector2(i * 50, 650), ""));
            }


            //bottom top lines
            int[] missingList = new int[numMissing];
            // Next(0, 999) gives 0 to 998, so the last slot is never chosen; repeated picks leave
            // fewer distinct gaps than numMissing, and 0 leaves both rows solid.
            for (int i = 0; i < numMissing; i++)
            {
                missingList[i] = rndGen.Next(0, 999);
            }

            for (int i = 0; i < 1000; i++)
            {
                bool missIt = false;
                for (int k = 0; k < numMissing; k++)
                {
                    if (i == missingList[k])
                        missIt = true;
                }
                if (!missIt)
                    level.Add(new Sprite2(allBlockTexs[0], new Vector2((7 * 100 )+i * 50, 100), ""));
            }

            // A fresh set is drawn for the bottom row, so its gaps do not line up with the top
            // row's.
            for (int i = 0; i < numMissing; i++)
            {
                missingList[i] = rndGen.Next(0, 999);
            }

            for (int i = 0; i < 1000; i++)
            {
                bool missIt = false;
                for (int k = 0; k < numMissing; k++)
                {
                    if (i == missingList[k])
                        missIt = true;
                }
                if (!missIt)
                    level.Add(new Sprite2(allBlockTexs[0], new Vector2((7 * 100) + i * 50, 650), ""));
            }
        }

        /// <summary>
        /// Draws blocks in list order, so a later block appears over an earlier one at the same
        /// place.
        /// </summary>
        public void draw(SpriteBatch Sprite2Batch)
        {
            for (int i = 0; i < level.Count; i++)
            {
                level[i].Draw(Sprite2Batch);
            }
        }
    }

    /// <summary>
    /// Same scrolling and block list as the base level, but with a fixed obstacle course and a
    /// timer that ends after 19 seconds without a message window.
    /// </summary>
    class Level18 : Level11
    {
        public Level18(Texture2D[] block, SoundBank soundbank)
            : base(block, soundbank)
        {

        }

        /// <summary>
        /// show is forced false on every call, so the window from the base level never appears;
        /// levelOver is set once more than 19 seconds have passed.
        /// </summary>
        public override void updateTimer(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (timer > 19)
            {
                levelOver = true;
                soundBank.PlayCue("complete");
            }

            //do not change
            show = false;
        }

        /// <summary>
        /// All x values are multiples of 50, so blocks stay on the grid; the course runs from plain
        /// floor and ceiling through steps, a mid-air bar and bumps to a long final floor.
        /// </summary>
        public override void makeLevel()
        {
            madeLevel = true;

            drawFullBottomLine(0, 40, 0);
            drawFullTopLine(0, 15, 0);

            // Four columns 100 apart, 1 to 4 blocks high, form a rising staircase from x 1650 to
            // 1950.
            drawLineBottom(16.5f * 100, 1, 0);

            drawLineBottom(17.5f * 100, 2, 0);

            drawLineBottom(18.5f * 100, 3, 0);

            drawLineBottom(19.5f * 100, 4, 0);

            drawFullTopLine(20 * 100, 5, 0);

            // Five blocks at y 400 from x 2250 to 2450, a bar floating in the middle of the
            // screen.
            drawStraightLine(22.5f * 100,5,0);

            drawFullBottomLine(25 * 100, 25, 0);

            // Floor bumps of heights 1, 1, 1, 2, 2, 2, 1, 1, 1 from x 2800 to 3600.
            drawLineBottom(28 * 100, 1, 0);
            drawLineBottom(29 * 100, 1, 0);
            drawLineBottom(30 * 100, 1, 0);

            drawLineBottom(31 * 100, 2, 0);
            drawLineBottom(32 * 100, 2, 0);
            drawLineBottom(33 * 100, 2, 0);

            drawLineBottom(34 * 100, 1, 0);
            drawLineBottom(35 * 100, 1, 0);
            drawLineBottom(36 * 100, 1, 0);

            drawFullTopLine(37.5f * 100, 11, 0);
            // Hanging columns of 1, 2 and 1 blocks under the ceiling run that starts at 3750.
            drawLineTop(39 * 100, 1, 0);
            drawLineTop(40 * 100, 2, 0);
            drawLineTop(41 * 100, 1, 0);

            drawFullBottomLine(43 * 100, 12, 0);
            // Floor bumps of 1, 2 and 1 blocks on the floor run that starts at 4300.
            drawLineBottom(45 * 100, 1, 0);
            drawLineBottom(46 * 100, 2, 0);
            drawLineBottom(47 * 100, 1, 0);

            drawFullTopLine(49 * 100, 11, 0);
            // Hanging columns of 1, 2 and 3 blocks grow longer toward the right under the ceiling
            // run from 4900.
            drawLineTop(52 * 100, 1, 0);
            drawLineTop(53 * 100, 2, 0);
            drawLineTop(54 * 100, 3, 0);
            
            // Final floor of 100 blocks from x 5450 to 10400, long enough to reach past the
            // 19-second end.
            drawFullBottomLine(54.5f * 100, 100, 0);
        }
    }
}
