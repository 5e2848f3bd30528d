/*
 * Defines pickups dropped by defeated zombies, a lawn enemy that walks a 25-pixel grid, and two
 * turrets that aim at zombies and shoot them. A Turret's Update finds the nearest zombie within
 * 500 pixels, turns toward it and then calls change. change fires paired bullets, applies hits,
 * removes zombies whose health falls below 1 and sometimes adds a Money at the dead zombie's
 * position. The caller owns the zombie and money lists: change edits them in place and also
 * exposes them through getZombies and getMoneys. Money counts its own lifetime and applies its
 * bonus through updateStats, while LawnEnemy3 moves in whole cells, steers around bombs and walls,
 * and dies when it leaves the play area.
 */
using System;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GameStateManagement;

namespace GameStateManagement
{
    /// <summary>
    /// A timed pickup whose kind is drawn at random when it is built and whose bonus is added to a
    /// caller's stats array.
    /// </summary>
    class Money : Sprite2
    {
        private Random r = new Random();
        /// <summary>
        /// Holds the raw random draws used in the constructor; after construction it is not read
        /// again.
        /// </summary>
        private int rndNum = 0;
        /// <summary>
        /// Kind tag set once in the constructor: "money", "ae", "ee", "se" or "health". updateStats
        /// branches on this exact text.
        /// </summary>
        private string str = "";
        /// <summary>
        /// Seconds of game time since creation; it stops growing once it reaches 10.
        /// </summary>
        private float time = 0;
        private bool timeAbove = false;
        /// <summary>
        /// texs must hold at least 34 textures, because indices 29 to 33 are read. The base starts
        /// with texs[29], and the branches below replace it with the texture for the chosen kind.
        /// </summary>
        public Money(Vector2 loc, Texture2D[] texs) : base(texs[29], loc)
        {
            // r.Next(0, 3) yields 0, 1 or 2, so only a 1 selects plain money, one chance in three;
            // 0 and 2 fall through to the second draw.
            rndNum = r.Next(0, 3);
            if (rndNum == 0 || rndNum == 2 || rndNum == 3)
                str = "other";
            else
            {
                str = "money";
                texture = texs[29];
            }
            if (str.Equals("other"))
            {
                // The second draw yields 0 to 3 and splits the remaining two thirds evenly, so
                // each of ae, ee, se and health comes up one time in six overall.
                rndNum = r.Next(0, 4);
                if (rndNum == 0)
                {
                    str = "ae";
                    texture = texs[31];
                }
                else if (rndNum == 1)
                {
                    str = "ee";
                    texture = texs[32];
                }
                else if (rndNum == 2)
                {
                    str = "se";
                    texture = texs[33];
                }
                else if (rndNum == 3 || rndNum == 4)
                {
                    str = "health";
                    texture = texs[30];
                }
            }
        }
        /// <summary>
        /// Reports timeAbove; nothing in this class removes the Money, so the owner has to read
        /// this and drop it.
        /// </summary>
        public bool destroy { get { return timeAbove; } }
        /// <summary>
        /// Adds the bonus to the caller's array in place and returns that same array. Indices pair
        /// a value with its cap: 4 is capped by 5, 2 by 3, 6 by 7 and 0 by 1, while 8 has no cap.
        /// stats needs at least 9 entries. Example: stats[0] = 9 and stats[1] = 10 give 11, which
        /// is clamped back to 10.
        /// </summary>
        public int[] updateStats(int[] stats) //add to the stats array so you can up them
        {
            if (str.Equals("money"))
                stats[8] += 100;
            else if (str.Equals("ae"))
            {
                stats[4] += 10;
                if (stats[4] > stats[5])
                    stats[4] = stats[5];
            }
            else if (str.Equals("ee"))
            {
                stats[2] += 10;
                if (stats[2] > stats[3])
                    stats[2] = stats[3];
            }
            else if (str.Equals("se"))
            {
                stats[6] += 10;
                if (stats[6] > stats[7])
                    stats[6] = stats[7];
            }
            else if (str.Equals("health"))
            {
                // Health gains 2 per pickup, while the other capped stats gain 10.
                stats[0] += 2;
                if (stats[0] > stats[1])
                    stats[0] = stats[1];
            }
            return stats;
        }
        /// <summary>
        /// time grows by each frame's elapsed seconds until it reaches 10. The next Update sets
        /// timeAbove, so destroy turns true one frame after the 10-second mark and is never
        /// cleared.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (time < 10)
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            else //make money disappear after 10 seconds
                timeAbove = true;
            base.Update(gameTime);
        }
    }

    class LawnEnemy3 : BombRunner //these are the lawn enemies that change between blue and green
    {
        private int color; //these two ints decide the color and speed of a lawn actor
        /// <summary>
        /// Number of cells to walk before Controller may pick a new heading; it starts at 1 and is
        /// later redrawn from 1 to 5.
        /// </summary>
        private int numSpaces = 1;
        private Random rnd = new Random();
        /// <summary>
        /// The four direction names used for random picks. The rest of the class compares
        /// directions against these same strings.
        /// </summary>
        private string[] d = new string[4];
        /// <summary>
        /// Picks a random starting direction and copies it into previousDirection, because movement
        /// reads previousDirection. The tint choice is fixed for the object's life.
        /// </summary>
        public LawnEnemy3(Texture2D tex, Vector2 loc, PlayerIndex controllerNum) : base(tex, loc, controllerNum)
        {
            d[0] = "up";
            d[1] = "down";
            d[2] = "right";
            d[3] = "left";
            direction = d[rnd.Next(0, 4)]; //picks a random direction
            previousDirection = direction;
            color = rnd.Next(0, 2);
        }
        /// <summary>
        /// Runs once per frame. When steps is 0, the enemy sits on a cell boundary and may turn:
        /// first to dodge a bomb in the next cell, then at corners and walls. It then moves speed
        /// pixels along previousDirection and, after 25 pixels, completes a cell and lets
        /// Controller choose the next heading.
        /// </summary>
        public override void Update(GameTime gameTime, List<Bomb> blist, List<BombRunner> runners)
        {
            // The base field bombs is refreshed every frame so the blocking check sees bombs
            // placed or removed since the last call.
            bombs = blist;
            if (!dead) //if not dead only then will do any of this
            {
                int i, h;
                // A bomb blocks only if its Position equals this position offset by exactly 25 in
                // the direction of travel. Bombs and enemies must therefore share the same
                // 25-pixel grid for a match.
                if (steps == 0)
                {
                    for (i = 0; i < bombs.Count; i++)
                    {
                        if (direction.Equals("up"))
                        {
                            if (new Vector2(position.X, position.Y - 25) == bombs[i].Position) //turns if there is a bomb in way
                            {
                                // A coin flip picks right or left. If previousDirection is the
                                // opposite of that pick, the other side is used instead. The break
                                // stops the scan at the first blocking bomb.
                                h = rnd.Next(0, 2);
                                if (h == 0)
                                {
                                    if (!previousDirection.Equals("left"))
                                    {
                                        direction = "right";
                                    }
                                    else
                                    {
                                        direction = "left";
                                    }
                                }
                                else
                                {
                                    if (!previousDirection.Equals("right"))
                                    {
                                        direction = "left";
                                    }
                                    else
                                    {
                                        direction = "right";
                                    }
                                }
                                break;
                            }
                        }
                        else if (direction.Equals("down"))
                        {
                            if (new Vector2(position.X, position.Y + 25) == bombs[i].Position)
                            {
                                h = rnd.Next(0, 2);
                                if (h == 0)
                                {
                                    if (!previousDirection.Equals("left"))
                                    {
                                        direction = "right";
                                    }
                                    else
                                    {
                                        direction = "left";
                                    }
                                }
                                else
                                {
                                    if (!previousDirection.Equals("right"))
                                    {
                                        direction = "left";
                                    }
                                    else
                                    {
                                        direction = "right";
                                    }
                                }
                                break;
                            }
                        }
                        else if (direction.Equals("right"))
                        {
                            if (new Vector2(position.X + 25, position.Y) == bombs[i].Position)
                            {
                                // Same dodge for horizontal travel: the coin flip picks up or
                                // down, with the same swap when previousDirection is the opposite
                                // of the pick.
                                h = rnd.Next(0, 2);
                                if (h == 0)
                                {
                                    if (!previousDirection.Equals("down"))
                                    {
                                        direction = "up";
                                    }
                                    else
                                    {
                                        direction = "down";
                                    }
                                }
                                else
                                {
                                    if (!previousDirection.Equals("up"))
                                    {
                                        direction = "down";
                                    }
                                    else
                                    {
                                        direction = "up";
                                    }
                                }
                                break;
                            }
                        }
                        else if (direction.Equals("left"))
                        {
                            if (new Vector2(position.X - 25, position.Y) == bombs[i].Position)
                            {
                                h = rnd.Next(0, 2);
                                if (h == 0)
                                {
                                    if (!previousDirection.Equals("down"))
                                    {
                                        direction = "up";
                                    }
                                    else
                                    {
                                        direction = "down";
                                    }
                                }
                                else
                                {
                                    if (!previousDirection.Equals("up"))
                                    {
                                        direction = "down";
                                    }
                                    else
                                    {
                                        direction = "up";
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                
                if (steps == 0) //if it has taken all 25 steps, change direction
                {
                    // The wall zones are X below 200 or above 775 and Y below 100 or above 675.
                    // Corners are tested before single walls because each corner lies inside two
                    // wall zones.
                    if (position.X < 200 && position.Y < 100) //top left corner
                    {
                        // Each corner branch writes previousDirection before reading prevDirection
                        // into direction. The copy into previousDirection after these checks then
                        // replaces that value with direction, so the heading that moves the enemy
                        // is whatever prevDirection yields.
                        if (previousDirection.Equals("up"))
                        {
                            previousDirection = "right";
                            direction = prevDirection; //used prevDirection to get temporary direction
                        }
                        else
                        {
                            previousDirection = "down";
                            direction = prevDirection;
                        }
                    }
                    else if (position.X > 775 && position.Y < 100) //top right corner
                    {
                        if (previousDirection.Equals("up"))
                        {
                            previousDirection = "left";
                            direction = prevDirection;
                        }
                        else
                        {
                            previousDirection = "down";
                            direction = prevDirection;
                        }
                    }
                    else if (position.X < 200 && position.Y > 675) //bottom left corner
                    {
                        if (previousDirection.Equals("down"))
                        {
                            previousDirection = "right";
                            direction = prevDirection;
                        }
                        else
                        {
                            previousDirection = "up";
                            direction = prevDirection;
                        }
                    }
                    else if (position.X > 775 && position.Y > 675) //bottom right corner
                    {
                        if (previousDirection.Equals("down"))
                        {
                            previousDirection = "left";
                            direction = prevDirection;
                        }
                        else
                        {
                            previousDirection = "up";
                            direction = prevDirection;
                        }
                    }
                    else if (position.X < 200) //against left wall
                    {
                        //dont change if: up/down transition direction is to right or transition isnt up/down
                        if (direction.Equals("right") && !previousDirection.Equals("left"))
                        {
                        }
                        else if (!direction.Equals("up") && !direction.Equals("down"))
                        {
                            // Reached when heading left, or heading right just after a left move.
                            // The coin flip sets previousDirection to up or down, using the other
                            // one when previousDirection is already the opposite, and direction
                            // then takes prevDirection.
                            h = rnd.Next(0, 2);
                            if (h == 0)
                            {
                                if (!previousDirection.Equals("down"))
                                {
                                    previousDirection = "up";
                                    direction = prevDirection;
                                }
                                else if(!previousDirection.Equals("up"))
                                {
                                    previousDirection = "down";
                                    direction = prevDirection;
                                }
                            }
                            else
                            {
                                if (!previousDirection.Equals("up"))
                                {
                                    previousDirection = "down";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("down"))
                                {
                                    previousDirection = "up";
                                    direction = prevDirection;
                                }
                            }
                            
                        }
                    }
                    else if (position.X > 775) //against right wall
                    {
                        //dont change if: up/down transition direction is to left or transition isnt up/down
                        if (direction.Equals("left") && !previousDirection.Equals("right"))
                        {
                        }
                        else if (!direction.Equals("up") && !direction.Equals("down"))
                        {
                            // Mirror of the left-wall rule. It is skipped when heading left
                            // without having just moved right.
                            h = rnd.Next(0, 2);
                            if (h == 0)
                            {
                                if (!previousDirection.Equals("down"))
                                {
                                    previousDirection = "up";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("up"))
                                {
                                    previousDirection = "down";
                                    direction = prevDirection;
                                }
                            }
                            else
                            {
                                if (!previousDirection.Equals("up"))
                                {
                                    previousDirection = "down";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("down"))
                                {
                                    previousDirection = "up";
                                    direction = prevDirection;
                                }
                            }
                        }
                    }
                    else if (position.Y < 100) //against top wall
                    {
                        //dont change if: left/right transition direction is to down or transition isnt left/right
                        if (direction.Equals("down") && !previousDirection.Equals("up"))
                        {
                        }
                        else if (!direction.Equals("left") && !direction.Equals("right"))
                        {
                            // Top-wall version: reached when heading up or down, and it chooses
                            // left or right the same way.
                            h = rnd.Next(0, 2);
                            if (h == 0)
                            {
                                if (!previousDirection.Equals("right"))
                                {
                                    previousDirection = "left";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("left"))
                                {
                                    previousDirection = "right";
                                    direction = prevDirection;
                                }
                            }
                            else
                            {
                                if (!previousDirection.Equals("left"))
                                {
                                    previousDirection = "right";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("right"))
                                {
                                    previousDirection = "left";
                                    direction = prevDirection;
                                }
                            }
                        }
                    }
                    else if (position.Y > 675) //against button wall
                    {
                        //dont change if: left/right transition direction is to up or transition isnt left/right
                        if (direction.Equals("up") && !previousDirection.Equals("down"))
                        {
                        }
                        else if (!direction.Equals("left") && !direction.Equals("right"))
                        {
                            // Bottom-wall version: it skips when heading up without having just
                            // moved down, and otherwise chooses left or right.
                            h = rnd.Next(0, 2);
                            if (h == 0)
                            {
                                if (!previousDirection.Equals("right"))
                                {
                                    previousDirection = "left";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("left"))
                                {
                                    previousDirection = "right";
                                    direction = prevDirection;
                                }
                            }
                            else
                            {
                                if (!previousDirection.Equals("left"))
                                {
                                    previousDirection = "right";
                                    direction = prevDirection;
                                }
                                else if (!previousDirection.Equals("right"))
                                {
                                    previousDirection = "left";
                                    direction = prevDirection;
                                }
                            }
                        }
                    }
                }
                // On a cell boundary the chosen direction becomes previousDirection, the value the
                // movement below reads. Between boundaries, changes to direction wait until steps
                // is back at 0.
                if (steps == 0) previousDirection = direction;
                
                // The rotations are about 0, pi, 3pi/2 and pi/2 radians, matching right, left, up
                // and down.
                if (previousDirection.Equals("right"))
                {
                    position.X += speed;
                    rotation = 0;
                }
                else if (previousDirection.Equals("left"))
                {
                    position.X -= speed;
                    rotation = 3.12f;
                }
                else if (previousDirection.Equals("up"))
                {
                    position.Y -= speed;
                    rotation = 4.69f;
                }
                else if (previousDirection.Equals("down"))
                {
                    position.Y += speed;
                    rotation = 1.56f;
                }
                // steps has to land exactly on 25, so speed must divide 25, as 1, 5 or 25 do. With
                // speed 2, steps would go from 24 to 26 and the cell would never complete.
                steps += speed;


                //check bounds and die if out of bounds
                if (position.X < 175)
                {
                    // These bounds lie one cell (25 pixels) outside the wall zones. Passing one
                    // clamps the position and sets dead, which stops every later movement because
                    // the block above is skipped.
                    position.X = 175;
                    dead = true;
                }
                if (position.X > 800)
                {
                    position.X = 800;
                    dead = true;
                }
                if (position.Y < 75)
                {
                    position.Y = 75;
                    dead = true;
                }
                if (position.Y > 700)
                {
                    position.Y = 700;
                    dead = true;
                }
                
                // Completing a cell resets steps, counts the cell in totalSpaces and lets
                // Controller decide whether to turn.
                if (steps == 25)
                {
                    steps = 0;
                    totalSpaces++;
                    Controller();
                }
            }
            // The block above resets steps when it reaches 25, so this call sees 25 only when that
            // block was skipped because the enemy is dead.
            if (steps == 25)
                Controller();
        }
        /// <summary>
        /// Acts only when the cells walked equal numSpaces. It draws a random direction and accepts
        /// it unless it reverses previousDirection.
        /// </summary>
        public override void Controller()
        {
            if (numSpaces == totalSpaces) //changed num spaces 
            {
                totalSpaces--; //needed to make it equal to 0 since total spaces = number spaces but need the continuous left right up down switch to continue
                String temp = d[rnd.Next(0, 4)];
                // A reversal is rejected and leaves totalSpaces one below numSpaces, so the next
                // completed cell makes them equal again and the draw is retried. Example:
                // numSpaces is 3 and the enemy moves up. After cell 3, totalSpaces drops to 2 and
                // a "down" draw is refused; after cell 4, totalSpaces is 3 again and a new draw is
                // made.
                if (previousDirection.Equals("up") && !temp.Equals("down") ||
                 previousDirection.Equals("down") && !temp.Equals("up") ||
                 previousDirection.Equals("right") && !temp.Equals("left") ||
                 previousDirection.Equals("left") && !temp.Equals("right"))
                {
                    direction = temp;
                    totalSpaces = 0;
                    // The next run lasts 1 to 5 cells.
                    numSpaces = rnd.Next(1, 6);
                }            
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            // The tint drawn in the constructor stays the same for the whole life of the enemy.
            if (color == 0)
                base.Draw(spriteBatch, Color.Blue);
            else
                base.Draw(spriteBatch, Color.Green);
        }
    }
    /// <summary>
    /// A shooter that turns toward the nearest zombie and fires paired bullets, losing one health
    /// per volley.
    /// </summary>
    class Turret : Sprite2
    {
        /// <summary>
        /// The turn speed is radians per Update. Half the hysteresis, 250, shifts the chase and
        /// caught thresholds depending on the current state.
        /// </summary>
        private const float TankTurnSpeed = .1f, TankChaseDistance = 1000f, TankCaughtDistance = 20f, TankHysteresis = 500f;
        private Texture2D tex;
        /// <summary>
        /// Sum of three NextDouble draws, so it lies in [0, 3).
        /// </summary>
        private float MaxTankSpeed;
        /// <summary>
        /// Facing angle in radians, kept in [-pi, pi] by TurnToFace.
        /// </summary>
        private float tankOrientation;
        private Vector2 tankWanderDirection;
        private enum TankAiState { Chasing, Caught, Wander };
        private TankAiState tankState = TankAiState.Wander;
        private enum Direction { up, down, left, right};
        private Random random = new Random();
        /// <summary>
        /// One point is lost per volley, so 60 allows 60 volleys; Spirit_Cannon starts at 30.
        /// </summary>
        protected int Health = 60;
        /// <summary>
        /// bulletList and rotationList are parallel: index i of one belongs to index i of the
        /// other. Every add and remove touches both, and Draw depends on that pairing.
        /// </summary>
        protected List<HunterBullet> bulletList = new List<HunterBullet>();
        protected List<float> rotationList = new List<float>();
        /// <summary>
        /// Counts Update calls since the last volley.
        /// </summary>
        protected int shootTimer = 0;
        protected List<Zombie> zList = new List<Zombie>();
        /// <summary>
        /// Saved by Update and reused by Draw to advance the bullets.
        /// </summary>
        protected GameTime gameTime;
        protected Texture2D bulletTex;
        protected List<Money> moneystuff;
        protected Texture2D[] allTexs;
        protected AudioEngine audioEngine;
        protected WaveBank waveBank;
        protected SoundBank soundBank;
        /// <summary>
        /// Keeps the audio objects for the shoot and hit cues. allTex is passed on to each Money,
        /// so it must hold the textures Money reads.
        /// </summary>
        public Turret(Texture2D t,Texture2D bTex, Vector2 loc, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s) : base(t, loc)
        {
            audioEngine = ad;
            waveBank = w;
            soundBank = s;
            tex = t;
            MaxTankSpeed = (float)random.NextDouble() + (float)random.NextDouble() + (float)random.NextDouble(); 
            bulletTex = bTex;
            allTexs = allTex;
        }
        public int CurrentHealth
        {
            get { return Health; }
            set { Health = value; }
        }
        public void Update(GameTime g, List<Zombie> p, List<Money> moneys)
        {
            // The audio engine is updated every frame so cues started in change are processed.
            audioEngine.Update();
            gameTime = g;
            float tankChaseDistance = TankChaseDistance;
            float tankCaughtDistance = TankCaughtDistance;
            // In Wander the chase distance becomes 1000 - 250 = 750. In Chasing it becomes 1250
            // and the caught distance becomes 20 - 250 = -230. In Caught the caught distance
            // becomes 270.
            if (tankState == TankAiState.Wander)
            {
                // Tank will spot the player more quickly.
                tankChaseDistance -= TankHysteresis / 2;
            }
            else if (tankState == TankAiState.Chasing)
            {
                tankChaseDistance += TankHysteresis / 2;
                tankCaughtDistance -= TankHysteresis / 2;
            }
            else if (tankState == TankAiState.Caught)
            {
                tankCaughtDistance += TankHysteresis / 2;
            }

            // The search starts at 500, so only zombies closer than 500 pixels are candidates. If
            // none is, tankDistance stays 500 and varOutSmallest stays 0. Ties keep the earlier
            // index because the comparison is strict.
            float tankDistance = TankHysteresis;
            int varOutSmallest = 0;
            float distance;

            for (int i = 0; i < p.Count; i++)
            {
                distance = Vector2.Distance(Position, p[i].Position);
                if (tankDistance > distance)
                {
                    tankDistance = distance;
                    varOutSmallest = i;
                }
            }

            // Perform AI state transitions.
            if (tankDistance > tankChaseDistance)
            {
                // Example: while Chasing, a nearest distance of 300 fails 300 > 1250 but passes
                // 300 > -230, so the state stays Chasing.
                tankState = TankAiState.Wander;
            }
            else if (tankDistance > tankCaughtDistance)
            {
                tankState = TankAiState.Chasing;
            }
            else
            {
                tankState = TankAiState.Caught;
            }

            #region Move the tank
            if (tankState == TankAiState.Chasing)
            {
                // Needed because varOutSmallest is 0 even when the list is empty, and p[0] would
                // not exist.
                if (p.Count > 0)
                {
                    // Chase after the player.
                    tankOrientation = TurnToFace(Position, p[varOutSmallest].Position,
                     tankOrientation, TankTurnSpeed);
                    rotation = tankOrientation+(float)(1.57); //this is needed to make it point towards the player
                }
            }
            else if (tankState == TankAiState.Wander)
            {
                // Turn to look in the wander direction.
                Wander(Position, ref tankWanderDirection, ref tankOrientation,
                 TankTurnSpeed);
            }
            #endregion
            #region shooting
            // change runs in every state, so firing needs only a non-empty zombie list, not a
            // zombie within range.
            change(p, moneys);
            #endregion
            Vector2 direction = new Vector2((float)Math.Cos(tankOrientation), (float)Math.Sin(tankOrientation));
            base.Update(gameTime);
        }
        /// <summary>
        /// Fires, applies hits and removes dead zombies in one pass. Spirit_Cannon overrides it
        /// with a slower rate.
        /// </summary>
        public virtual void change(List<Zombie> zombies, List<Money> moneys)
        {
            if (zombies.Count > 0)
            {
                if (shootTimer < 8)
                {
                    shootTimer++;
                }
                // The timer climbs to 8 and fires on the call where it reaches 8, so a volley
                // comes every 8th call while zombies exist; it then resets to 0.
                if (shootTimer > 7) // This governs how fast the tank can shoot.
                {
                    soundBank.PlayCue("shoot");
                    // When rotation is within 0.5 radians of 0 or beyond 2.5 in either direction,
                    // the two muzzles are spread along X (offsets 2 and 16). Otherwise they are
                    // spread along Y.
                    if (rotation < -2.5 || rotation > 2.5 || (rotation < (0.5) && rotation > -.5))
                    {
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(2, 7)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(16, 7)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                    }
                    else
                    {
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(7, 2)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(7, 16)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                    }
                    shootTimer = 0;
                    // Each volley costs one health, so shooting wears the turret down.
                    Health--;
                }
            }
            // A bullet hits when its center is within 20 pixels of a zombie's center;
            // TankCaughtDistance is reused as the hit radius. Removing from both lists at i keeps
            // them aligned.
            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    if (zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < TankCaughtDistance)
                    { // If bullet is near zombie enough, it counts as a hit.
                        // Each hit removes 2 health.
                        zombies[j].CurrentHealth -= 2;
                        bulletList.RemoveAt(i);
                        rotationList.RemoveAt(i);
                        soundBank.PlayCue("hit");
                        break;
                    }
                    // A zombie below 1 health drops Money one time in four (a 2 from 0..3) at its
                    // position. It is then removed from the caller's list, and j is stepped back
                    // so the next zombie is not skipped.
                    if (zombies[j].CurrentHealth < 1) //if zombie health is 0
                    {
                        Random r = new Random();
                        if(r.Next(0,4) == 2)
                            moneys.Add(new Money(zombies[j].Position,allTexs));
                        zombies.Remove(zombies[j]);
                        j--;
                    }
                }
            }
            // These are references to the caller's lists, not copies, so the getters return the
            // same objects change edited.
            zList = zombies;
            moneystuff = moneys;
        }
        public List<Zombie> getZombies { get { return zList; } }
        public List<Money> getMoneys { get { return moneystuff;  } }
        public List<HunterBullet> getHunterBullets { get { return bulletList; } }
        public List<float> getRotations { get { return rotationList; } }
        /// <summary>
        /// Adds up to ±0.25 random jitter to each axis, re-normalizes, then turns toward that
        /// heading at 0.15 times turnSpeed. With TankTurnSpeed that is 0.015 radians per call.
        /// </summary>
        public void Wander(Vector2 position, ref Vector2 wanderDirection, 
         ref float orientation, float turnSpeed)
        {
            // Slowly rotate the wander direction around a bit.
            wanderDirection.X += MathHelper.Lerp(-.25f, .25f,
             (float)random.NextDouble());
            wanderDirection.Y += MathHelper.Lerp(-.25f, .25f,
             (float)random.NextDouble());

            // Guards against normalizing a zero vector, which has no direction.
            if (wanderDirection != Vector2.Zero)
            {
                wanderDirection.Normalize();
            }

            // Turn the object to face the wander direction.
            orientation = TurnToFace(position, position + wanderDirection,
             orientation, (0.15f) * turnSpeed);
        }
        /// <summary>
        /// Turns currentAngle toward the target by at most turnSpeed per call, always the short
        /// way. Example: current 3.0, target angle -3.0. The difference -6.0 wraps to about 0.283,
        /// which is clamped to 0.1, giving 3.1.
        /// </summary>
        public static float TurnToFace(Vector2 position, Vector2 faceThis,
         float currentAngle, float turnSpeed)
        {
            // Consider the position we want to face, and our current position.
            float x = faceThis.X - position.X;
            float y = faceThis.Y - position.Y;

            // Figure out what angle we want to be at, to face the target position.
            float desiredAngle = (float)Math.Atan2(y, x);

            // The over-all distance to cover is the difference between the two angles.
            float difference = WrapAngle(desiredAngle - currentAngle);

            // Clamp that distance to the maximum turn speed:
            difference = MathHelper.Clamp(difference, -turnSpeed, turnSpeed);

            // Apply that change, and return it.
            return WrapAngle(currentAngle + difference);
        }
        /// <summary>
        /// Brings any angle into [-pi, pi] by whole turns. Example: 4.0 becomes 4.0 - 6.283 =
        /// -2.283.
        /// </summary>
        public static float WrapAngle(float radians)
        {
            // Keep adding 6.28 until we're >= -3.14:
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            // Keep subtracting 6.28 until we're <= 3.14
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }
        /// <summary>
        /// Bullets advance here through bul.Update, using the GameTime stored by the last Update,
        /// so Update must run before the first Draw. Each bullet gets its rotation from the
        /// matching index of rotationList.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0; i < bulletList.Count; i++)
            {
                HunterBullet bul = bulletList[i];
                bul.SetRotation(rotationList[i]);
                bul.Update(gameTime);
                bul.Draw(spriteBatch);
            }
            base.Draw(spriteBatch);
        }
    }
    class Spirit_Cannon : Turret // This is a child of the generic turret class, it has different firing speeds and damage though...
    {
        /// <summary>
        /// Starts at 30 health, so it can fire 30 volleys.
        /// </summary>
        public Spirit_Cannon(Texture2D texture, Texture2D bulletTexture, Vector2 position, Texture2D[] allTex, AudioEngine ad, WaveBank w, SoundBank s)
            : base(texture, bulletTexture, position, allTex, ad, w, s)
        {
            Health = 30;
        }
        /// <summary>
        /// Same structure as the base change, but the timer fires on every 26th call and the muzzle
        /// offsets are larger. The hit radius is a fixed 20, and a hit here leaves the bullet and
        /// its rotation in the lists.
        /// </summary>
        public override void change(List<Zombie> zombies, List<Money> moneys)
        {
            if (zombies.Count > 0)
            {
                if (shootTimer < 26)
                {
                    shootTimer++;
                }
                if (shootTimer > 25)
                {
                    // As in the base, the rotation band chooses between spreading the two muzzles
                    // along X (0 and 10) or along Y (30 and 20).
                    if (rotation < -2.5 || rotation > 2.5 || (rotation < (0.5) && rotation > -.5))
                    {
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(0, 25)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(10, 25)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                    }
                    else
                    {
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(5, 30)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                        bulletList.Add(new HunterBullet(bulletTex,
                        Vector2.Subtract(center, new Vector2(5, 20)),
                        rotation, 8, 1));
                        rotationList.Add(rotation);
                    }
                    soundBank.PlayCue("shoot");
                    shootTimer = 0;
                    Health--;
                }
            }
            for (int i = 0; i < bulletList.Count; i++)
            {
                for (int j = 0; j < zombies.Count; j++)
                {
                    if (zombies[j] != null && Vector2.Distance(bulletList[i].Center, zombies[j].Center) < 20f)
                    { // If bullet is near zombie enough, it counts as a hit.
                        // Each hit removes 2 health and plays the hit cue.
                        zombies[j].CurrentHealth -= 2;
                        soundBank.PlayCue("hit");
                        break;
                    }
                    // Same death rule as the base: one chance in four of a Money drop, then
                    // removal from the caller's list with j stepped back.
                    if (zombies[j].CurrentHealth < 1) //if zombie health is 0
                    {
                        Random r = new Random();
                        if(r.Next(0,4) == 2)
                            moneys.Add(new Money(zombies[j].Position,allTexs));
                        zombies.Remove(zombies[j]);
                        j--;
                    }
                }
            }
            // The stored references let getZombies and getMoneys return the edited caller lists.
            zList = zombies;
            moneystuff = moneys;
        }
    }
}
