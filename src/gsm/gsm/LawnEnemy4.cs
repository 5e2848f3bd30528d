/*
 * Drives a bomb-dodging enemy that moves across a grid one 25-pixel cell at a time and picks
 * headings only when it sits exactly on a cell boundary (steps == 0). Each Update first steers
 * around a bomb one cell ahead, then turns away from the edge zones, commits the heading and moves
 * by speed pixels. After each full cell, Controller may choose a new random heading once a random
 * run of 1 to 5 cells is done. direction holds the wanted heading, while previousDirection is the
 * one actually moved along. Leaving the area X 175 to 800, Y 75 to 700 clamps the position and
 * marks the enemy dead.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class LawnEnemy4 : BombRunner
    {
        /// <summary>
        /// color holds a value from 0 to 7, set in the constructor, and selects the tint in Draw.
        /// </summary>
        int color;
        /// <summary>
        /// numSpaces is how many whole cells to travel before Controller tries a new random
        /// heading. It starts at 1 and is later redrawn from 1 to 5.
        /// </summary>
        int numSpaces = 1;

        /// <summary>
        /// Each enemy has its own Random, used for the starting heading and color, the
        /// perpendicular dodges, the edge turns and Controller's picks.
        /// </summary>
        Random rnd = new Random();
        /// <summary>
        /// directions holds up, down, right, left in that index order, so rnd.Next(0, 4) can index
        /// it directly.
        /// </summary>
        string[] directions = new string[4];

        #region Constructor
        /// <summary>
        /// The base constructor takes the texture, location and pad. This one only seeds the
        /// heading and tint from rnd.
        /// </summary>
        public LawnEnemy4(Texture2D tex, Vector2 loc, PlayerIndex controllerNum) : base(tex, loc, controllerNum)
        {
            directions[0] = "up"; // initializes the directions
            directions[1] = "down";
            directions[2] = "right";
            directions[3] = "left";

            direction = directions[rnd.Next(0, 4)]; // picks one direction randomly
            previousDirection = direction; // makes sure the previous direction it was facing is current
            color = rnd.Next(0, 8); // picks a color 
        }
        #endregion

        #region Update
        /// <summary>
        /// blist replaces the stored bomb list on every call, so the bomb checks below always see
        /// the caller's current list.
        /// </summary>
        public override void Update(GameTime gameTime, List<Bomb> blist, List<BombRunner> runners)
        {
            bombs = blist;

            // A dead enemy skips every decision and move; only the check at the very end of the
            // method still runs.
            if (!dead)
            {
                #region Avoid Bombs
                // This runs only on a cell boundary. For the first bomb found exactly one cell (25
                // pixels) ahead on the current heading, a perpendicular heading is picked at
                // random. Positions are compared with exact Vector2 equality, so a bomb counts
                // only when it sits on the same grid point.
                if (steps == 0)
                {
                    for (int i = 0; i < bombs.Count; i++)
                    {
                        // if direction is up and theres a bomb in the way
                        if (direction.Equals("up"))
                        {
                            if (new Vector2(position.X, position.Y - 25) == bombs[i].Position)
                            {
                                // picks right or left randomly. if there is a bomb in the way of the new direction, it switches. if there is
                                // a bomb in the way two times in a row, it doesnt move.
                                int num;
                                // With num 0, the inner loop sets right for each bomb that is
                                // clear of the cell to the right. The first bomb in that cell, or
                                // a previousDirection of left, switches to left and stops the
                                // loop; num 1 mirrors this with left. Example: heading up, num 0,
                                // previousDirection up, no bomb at X + 25, so direction ends as
                                // right.
                                num = rnd.Next(0, 2); 
                                if (num == 0)
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("left") && new Vector2(position.X + 25, position.Y) != bombs[j].Position)
                                            direction = "right";
                                        else
                                        {
                                            direction = "left";
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("right") && new Vector2(position.X - 25, position.Y) != bombs[j].Position)
                                            direction = "left";
                                        else
                                        {
                                            direction = "right";
                                            break;
                                        }
                                    }
                                }
                                // The outer loop stops at the first blocking bomb, so only one
                                // dodge is chosen per boundary.
                                break;
                            }
                        }
                        // if direction is down and theres a bomb in the way
                        else if (direction.Equals("down"))
                        {
                            // Heading down works the same way as heading up. The enemy goes right
                            // unless previousDirection is left or a bomb is one cell to the right,
                            // otherwise left, with num 1 mirroring this.
                            if (new Vector2(position.X, position.Y + 25) == bombs[i].Position)
                            {
                                 // picks right or left randomly. if there is a bomb in the way of the new direction, it switches. if there is
                                // a bomb in the way two times in a row, it doesnt move.
                                int num;
                                num = rnd.Next(0, 2);
                                if (num == 0)
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("left") && new Vector2(position.X + 25, position.Y) != bombs[j].Position)
                                            direction = "right";
                                        else
                                        {
                                            direction = "left";
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("right") && new Vector2(position.X - 25, position.Y) != bombs[j].Position)
                                            direction = "left";
                                        else
                                        {
                                            direction = "right";
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        // if direction is right and theres a bomb in the way
                        else if (direction.Equals("right"))
                        {
                            // Horizontal headings dodge vertically. With num 0 the enemy goes up
                            // unless previousDirection is down or a bomb sits one cell above; in
                            // that case it goes down.
                            if (new Vector2(position.X + 25, position.Y) == bombs[i].Position)
                            {
                                // picks up or down randomly. if there is a bomb in the way of the new direction, it switches. if there is
                                // a bomb in the way two times in a row, it doesnt move.
                                int num;
                                num = rnd.Next(0, 2);
                                if (num == 0)
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("down") && new Vector2(position.X, position.Y - 25) != bombs[j].Position)
                                            direction = "up";
                                        else
                                        {
                                            direction = "down";
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("up") && new Vector2(position.X, position.Y + 25) != bombs[j].Position)
                                            direction = "down";
                                        else
                                        {
                                            direction = "up";
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        // if direction is left and theres a bomb in the way
                        else if (direction.Equals("left"))
                        {
                            // Heading left makes the same up-or-down choice as heading right.
                            if (new Vector2(position.X - 25, position.Y) == bombs[i].Position)
                            {
                                // picks up or down randomly. if there is a bomb in the way of the new direction, it switches. if there is
                                // a bomb in the way two times in a row, it doesnt move.
                                int num;
                                num = rnd.Next(0, 2);
                                if (num == 0)
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("down") && new Vector2(position.X, position.Y - 25) != bombs[j].Position)
                                            direction = "up";
                                        else
                                        {
                                            direction = "down";
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < bombs.Count; j++)
                                    {
                                        if (!previousDirection.Equals("up") && new Vector2(position.X, position.Y + 25) != bombs[j].Position)
                                            direction = "down";
                                        else
                                        {
                                            direction = "up";
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region Check if Needs to turn
                // This is for identifying corners and border lines. If it can, it will turn and try to go another direction.
                // It will avoid going backwards.
                // Compared to my original code for turning, this is clunky I admit. But in order to make an AI engine
                // that can take turns at different times based off the choose of direction AND avoid going in another direction
                // (after hitting a corner or touching a boarder line) is just so much more classy to do it this way. 
                // This uses way more information per if statement, but I find it to be better.
                if (steps == 0)
                {
                    // Corners are tested before single borders, so a position inside two zones
                    // only takes the corner branch. The zones X < 200, X > 775, Y < 100 and Y >
                    // 675 lie one cell inside the limits where the enemy dies.
                    if (position.X < 200 && position.Y < 100) // top left corner
                    {
                        // In the top-left corner, arriving upward leads to right and anything else
                        // leads to down. Each branch writes that heading into previousDirection
                        // and copies the inherited prevDirection into direction. The movement step
                        // then sets previousDirection = direction whenever steps is 0, so the
                        // heading used for this cell is whatever prevDirection holds.
                        if (previousDirection.Equals("up"))
                        {
                            previousDirection = "right";
                            direction = prevDirection;
                        }
                        else
                        {
                            previousDirection = "down";
                            direction = prevDirection;
                        }
                    }
                    else if (position.X > 775 && position.Y < 100) // top right corner
                    {
                        // In the top-right corner, arriving upward leads to left and anything else
                        // to down, with the same two writes as the top-left corner.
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
                    else if (position.X < 200 && position.Y > 675) // bottom left corner
                    {
                        // The bottom corners mirror the top ones: arriving downward leads to right
                        // here (left in the bottom-right corner), and anything else leads to up.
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
                    else if (position.X > 775 && position.Y > 675) // bottom right corner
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
                    else if (position.X < 200) // left border line
                    {
                        // On the left border, heading right while previousDirection is not left
                        // needs no change. Otherwise, unless direction is already vertical, a coin
                        // flip picks up or down, skipping whichever would reverse
                        // previousDirection. The writes match the ones in the corner branches.
                        if (direction.Equals("right") && !previousDirection.Equals("left"))
                        { }
                        else if (!direction.Equals("up") && !direction.Equals("down"))
                        {
                            int num = rnd.Next(0, 2);
                            if (num == 0)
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
                    else if (position.X > 775) // right border line
                    {
                        // The right border mirrors the left: heading left is left alone, and
                        // anything else that is not vertical gets a random up or down that does
                        // not reverse previousDirection.
                        if (direction.Equals("left") && !previousDirection.Equals("right"))
                        { }
                        else if (!direction.Equals("up") && !direction.Equals("down"))
                        {
                            int num = rnd.Next(0, 2);
                            if (num == 0)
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
                    else if (position.Y < 100) // top border line
                    {
                        // On the top border, heading down is left alone. Anything not already
                        // horizontal gets a random left or right that does not reverse
                        // previousDirection.
                        if (direction.Equals("down") && !previousDirection.Equals("up"))
                        { }
                        else if (!direction.Equals("left") && !direction.Equals("right"))
                        {
                            int num = rnd.Next(0, 2);
                            if (num == 0)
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
                    else if (position.Y > 675) // bottom border line
                    {
                        // The bottom border mirrors the top: heading up is left alone, and
                        // anything else that is not horizontal gets a random left or right.
                        if (direction.Equals("up") && !previousDirection.Equals("down"))
                        { }
                        else if (!direction.Equals("left") && !direction.Equals("right"))
                        {
                            int num = rnd.Next(0, 2);
                            if (num == 0)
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
                
                #endregion

                #region Movement
                // MOvement. Finall. The direction the enemy will go
                if (steps == 0)
                    previousDirection = direction;
                // Movement follows previousDirection, not direction, so a wanted heading only
                // changes the path once it has been committed on a boundary. rotation is set to
                // about 0, π, 3π/2 and π/2 for right, left, up and down.
                if (previousDirection.Equals("right"))
                {
                    rotation = 0;
                    position.X += speed;
                }
                else if (previousDirection.Equals("left"))
                {
                    rotation = 3.12f;
                    position.X -= speed;
                }
                else if (previousDirection.Equals("up"))
                {
                    rotation = 4.69f;
                    position.Y -= speed;
                }
                else if (previousDirection.Equals("down"))
                {
                    rotation = 1.56f;
                    position.Y += speed;
                }
                #endregion

                #region Counting Steps / Going per Direction
                // steps counts the pixels moved within the current cell and has to land exactly on
                // 25, so speed must divide 25 evenly. With speed 5 a cell takes five frames: steps
                // goes 5, 10, 15, 20, 25 and then resets.
                steps += speed;

                // I figured I should kill the sprite if it does part off screen. Because its the ENEMY. 
                // So if it does leave the play area it SHOULD die. This is why walls don't stop these enemies.
                if (position.X < 175)
                {
                    // Each limit clamps the position back onto the edge before dead is set, so a
                    // dead enemy stays on the limit line.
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

                // adds one to totalspaces and resets steps to 0
                if (steps == 25)
                {
                    // A finished cell resets steps, adds one to totalSpaces and lets Controller
                    // decide whether the next cell should get a new heading.
                    steps = 0;
                    totalSpaces += 1;
                    Controller();
                }
                #endregion
            }
            
            // This check is outside the alive block. A living enemy has already reset steps above,
            // so this only fires for an enemy that was already dead at the start of the frame with
            // steps still at 25.
            if (steps == 25)
                Controller();
        }
        #endregion

        /// <summary>
        /// Once totalSpaces reaches numSpaces, it draws a random heading. A heading that reverses
        /// previousDirection is rejected and totalSpaces stays one below numSpaces, so the next
        /// finished cell tries again. An accepted heading resets the count and draws a new run
        /// length from 1 to 5. Example: numSpaces 3 and totalSpaces 3 drop to 2; drawing down while
        /// moving up is rejected, and after the next cell totalSpaces is 3 again. Drawing the
        /// current heading is accepted and simply starts a new run.
        /// </summary>
        public override void Controller()
        {
            #region Movement override
            // After going for only a certain amount of steps, will change direction
            if (numSpaces == totalSpaces)
            {
                totalSpaces -= 1;
                string x = directions[rnd.Next(0, 4)];
                if (!((previousDirection.Equals("up") && x.Equals("down")) || (previousDirection.Equals("down") && x.Equals("up")) ||
                    (previousDirection.Equals("right") && x.Equals("left")) || (previousDirection.Equals("left") && x.Equals("right"))))
                {
                    direction = x;
                    totalSpaces = 0;
                    numSpaces = rnd.Next(1, 6);
                }
            }
            #endregion
        }

        /// <summary>
        /// Maps color to a tint for the base Draw overload. Values 0 to 7 each have their own
        /// color, and any other value draws yellow.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            #region Color of Enemy
            if (color == 0)
                base.Draw(spriteBatch, Color.Ivory);
            else if (color == 1)
                base.Draw(spriteBatch, Color.Honeydew);
            else if (color == 2)
                base.Draw(spriteBatch, Color.Aqua);
            else if (color == 3)
                base.Draw(spriteBatch, Color.Red);
            else if (color == 4)
                base.Draw(spriteBatch, Color.Purple);
            else if (color == 5)
                base.Draw(spriteBatch, Color.Pink);
            else if (color == 6)
                base.Draw(spriteBatch, Color.Green);
            else if (color == 7)
                base.Draw(spriteBatch, Color.Blue);
            else
                base.Draw(spriteBatch, Color.Yellow);
            #endregion
        }
    }
}
