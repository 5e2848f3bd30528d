#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// This screen implements the actual game logic.
    /// </summary>
    class StationaryMode : GameScreen
    {
        /// <summary>
        /// Score is static and outlives this screen, so LoadContent resets it for every new game.
        /// </summary>
        public static int Score = 0;
        private ContentManager content;
        //Viewport of the screen used for all draw and update calculations. 
        public static Viewport viewport;
        //Font that is used throughout the game for text.
        SpriteFont XirodFont;
        float pauseAlpha;
        private Player player = new Player();
        //Container for the enemies currently on screen.
        List<Enemy> Enemies = new List<Enemy>();
        //Stores the current GamePad State for Change Color Methods
        GamePadState previousGamePadState;
        //Stores the Sprite of the Enemy
        Texture2D EnemySprite;
        //Texture to enable debugging using Rectangle drawing of collisionrectangles
        Texture2D DebugTexture;
        //Switches off and on debug mode
        bool DebugMode = false;
        //Stores the current frames per second value.
        float fps;
        //Boolean in order to have it so that if the player unpauses via pressing x on the gamepad, the x that unpaused doesn't simultaneously pop the mothership back into his hands.
        bool justunpaused = false;
        //Timer that handles the enemy spawning.
        double SpawnTimer = 0;
        //Timer that handles the amount of frames the player will kill everything for.
        double KillStreakTimer = 0;
        //Timer that handles the timeframe the player has to kill an enemy after a mismatch before a life is lost.
        double NearDeathtimer = 0;
        //Timer that handles the 1 second timeframe the player has to kill another to continue a combo.
        double MultiplierTimer = 0;
        //Stores the combo multipliers
        int Multiplier = 1;
        //Stores the lives of the player.
        int Lives = 3;
        //Stores the last enemy that was encountered for challenge (color-based) tracking.
        Color LastEnemyColor;
        //Stores the run of various statistics related to challenge tracking.
        int SameColorStreak = 0, DifferentColorStreak = 0;

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public StationaryMode()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }


        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // The content manager is created only once, so calling LoadContent again reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            OptionsMenuScreen.LoadOptions();
            MusicPlayer.PlayMusic();
            // The viewport is captured once at load and is not refreshed if the display changes
            // later.
            viewport = ScreenManager.GraphicsDevice.Viewport;
            player.Sprite = content.Load<Texture2D>("Player");
            //Sets the initial player position in the center of the screen.
            player.Position = new Vector2((ViewportSizer.xmaxpos - player.Sprite.Width) / 2, (ViewportSizer.ymaxpos - player.Sprite.Height) / 2);
            player.ColorState = Color.Green;
            EnemySprite = content.Load<Texture2D>("Enemy");
            // A 1x1 white pixel stretched to each collision rectangle and tinted by the draw
            // color, for debug outlines.
            DebugTexture = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            DebugTexture.SetData(new[] { Color.White });
            XirodFont = content.Load<SpriteFont>("XirodFont");
            Score = 0;

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();
        }


        /// <summary>
        /// Unload graphics content used by the game.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }


        #endregion

        #region Update and Draw


        /// <summary>
        /// Updates the state of the game. This method checks the GameScreen.IsActive
        /// property, so the game will stop updating when the pause menu is active,
        /// or if you tab away to a different application.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passing false for coveredByOtherScreen keeps this screen from transitioning off
            // under the pause menu, so it stays visible behind it. IsActive still becomes false,
            // which freezes the timers below.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            if (IsActive)
            {
                // Apply the ElapsedGameTime to the SpawnTimer double.
                SpawnTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                // Estimate fps by dividing 1 by total game time elapsed in seconds.
                fps = 1f / (float)gameTime.ElapsedGameTime.TotalSeconds;

                //Update the current killstreaktimer, if the player has killed an enemy
                if (player.KillStreak)
                {
                    //Increment the killstreak timer by the elapsed milliseconds
                    KillStreakTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    //If the timer has exceed 150 ms, set it back to 0 and turn off the killsteak.
                    if (KillStreakTimer > 150)
                    {
                        // Kills do not reset this timer, so the window is counted from when it
                        // last restarted, not from the latest kill.
                        KillStreakTimer = 0;
                        player.KillStreak = false;
                    }
                }
                //Update the near death timer logic. Basically, have it so that if the player hits another enemy, they are switched from near death and leaving, to not near death and staying (don't remove the nearDeath)
                if (player.NearDeath)
                {
                    // Without the grace option, a mismatch set during the previous frame costs a
                    // life at once, because this check runs before UpdateEnemy can clear it.
                    if (OptionsMenuScreen.antiBS == false)
                    {
                        player.NearDeath = false;
                        // GameOver is reached at one life instead of decrementing, so the
                        // displayed Lives never drops to 0.
                        if (Lives == 1)
                        {
                            GameOver();
                        }
                        else
                        {
                            Lives--;
                            ScreenManager.hit.Play();
                        }
                    }
                    else
                    {
                        // With the grace option, the player has 150 ms to score a kill;
                        // UpdateEnemy clears NearDeath on a kill, which saves the life.
                        NearDeathtimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (NearDeathtimer > 150)
                        {
                            NearDeathtimer = 0;
                            player.NearDeath = false;
                            if (Lives == 1)
                            {
                                GameOver();
                            }
                            else
                            {
                                Lives--;
                                ScreenManager.hit.Play();
                            }
                        }
                    }
                }
                //Update the timer if it is greater than one.
                if (Multiplier > 1)
                {
                    // Every kill resets this timer, so the combo drops back to 1 after more than
                    // 1000 ms without a kill.
                    MultiplierTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (MultiplierTimer > 1000)
                    {
                        Multiplier = 1;
                        MultiplierTimer = 0;
                    }
                }
                UpdateEnemy();
                UpdateChallenges();
            }
        }


        /// <summary>
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up the unit that corresponds to this screen.
            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            GamePadState gamePadState = input.CurrentGamePadStates[playerIndex];

            // The game pauses either if the user presses the pause button, or if
            // they unplug the active gamepad. This requires us to keep track of
            // whether a gamepad was ever plugged in, because we don't want to pause
            // on PC if they are playing with a keyboard and have no gamepad at all!
            bool gamePadDisconnected = !gamePadState.IsConnected && input.GamePadWasConnected[playerIndex];

            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                // Setting this before pausing makes the resumed game ignore input until X and A
                // are both released.
                justunpaused = true; //Just unpaused a game.
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
            }
            else if (justunpaused) //If the game just unpaused
            {
                //If the buttons are up
                if (gamePadState.IsButtonUp(Buttons.X) && gamePadState.IsButtonUp(Buttons.A))
                {
                    //Alter the Code such that it will allow the player to change colors.
                    justunpaused = false;
                }
            }
            else
            {
                // Otherwise move the player position.
                UpdatePlayer(input.CurrentGamePadStates[playerIndex]);
            }
            // This updates even when UpdatePlayer is skipped, so color-change presses are always
            // compared with the immediately preceding frame.
            previousGamePadState = gamePadState;
        }

        /// <summary>
        /// Updates Static Challenge Values
        /// </summary>
        void UpdateChallenges()
        {
            // Flags are only ever set to true here, never cleared, and are rechecked on every
            // active update.
            if (Score >= 3000)
                Challenges.ScoreI = true;
            if (Score >= 10000)
                Challenges.ScoreII = true;
            if (Score >= 25000)
                Challenges.ScoreIII = true;
            if (Score >= 100000)
                Challenges.ScoreIV = true;
            if (Score >= 1000000)
                Challenges.ScoreV = true;
            if (Multiplier >= 3)
                Challenges.MultiplierI = true;
            if (Multiplier >= 5)
                Challenges.MultiplierII = true;
            if (Multiplier >= 7)
                Challenges.MultiplierIII = true;
            if (Multiplier >= 10)
                Challenges.MultiplierIV = true;
            // The counter stays at 0 on the first kill of a color, so reaching 15 means 16 kills
            // of the same color in a row.
            if (SameColorStreak >= 15)
                Challenges.Colorist = true;
            if (DifferentColorStreak >= 5)
                Challenges.ConsecutiveI = true;
            if (DifferentColorStreak >= 10)
                Challenges.ConsecutiveII = true;
            if (DifferentColorStreak >= 15)
                Challenges.ConsecutiveIII = true;
            if (DifferentColorStreak >= 20)
                Challenges.ConsecutiveIV = true;
            Challenges.CheckCompletion();

        }


        /// <summary>
        /// Updates the player, sets the color state, and sets the collision rectangle, given user input from the GamePad.
        /// </summary>
        void UpdatePlayer(GamePadState gamePadState)
        {
            player.ChangeColor(gamePadState, previousGamePadState);
            // The box is inset 10 pixels on every side; for example, a 64x64 sprite gets a 44x44
            // box at Position + (10, 10).
            player.CollisionRectangle = new Rectangle((int)player.Position.X + 10, (int)player.Position.Y + 10, player.Sprite.Width - 20, player.Sprite.Height - 20);
        }
        
        void UpdateEnemy()
        {
            // Score/100 is integer division, so the spawn interval shrinks as the score grows. At
            // 30000 it is 1200 ms, and from 150000 on an enemy spawns on every active update.
            if (SpawnTimer > 1500-(Score/100))
            {
                //The enemy is assigned a sprite and a color, and given a position on the edges of the viewport
                Enemy temp = new Enemy();
                temp.Sprite = EnemySprite;
                temp.SetColor(5);
                temp.altspawn(Score);
                Enemies.Add(temp);
                SpawnTimer = 0;
            }
                // After each RemoveAt, i-- makes the loop revisit the same index, which now holds
                // the next enemy.
                for (int i = 0; i < Enemies.Count; i++)
                {
                    Enemies[i].Move();
                    //First we test to see if there is an intersection for the Collision Rectangle of the player and the current enemy. If there is, the game removes that enemy and adds to the player's score.
                    if (player.CollisionRectangle.Intersects(Enemies[i].CollisionRectangle))
                    {

                        //If the player is the same color as the enemy, or if they are making a killstreak or are near death, they will score and kill the enemy.
                        if (Enemies[i].ColorState == player.ColorState || player.KillStreak || player.NearDeath)
                        {
                            ScreenManager.score.Play();
                            // The multiplier is applied before it is incremented. For example,
                            // kills within one second of each other score 150, then 300, then 450.
                            Score = Score + (150 * Multiplier);
                            player.KillStreak = true;
                            player.NearDeath = false;
                            NearDeathtimer = 0;
                            Multiplier++;
                            MultiplierTimer = 0;
                            if (Enemies[i].ColorState == LastEnemyColor)
                            {
                                SameColorStreak++;
                                DifferentColorStreak = 0;
                            }
                            else
                            {
                                LastEnemyColor = Enemies[i].ColorState;
                                SameColorStreak = 0;
                                DifferentColorStreak++;
                            }
                            Enemies.RemoveAt(i);
                            i--;
                        }
                        else //If it's not near death or killing everything, remove the enemy and start a death streak for the player.
                        {
                            // A mismatch resets only the combo. The color streaks are left as they
                            // are, and a life is lost only if no kill follows (see Update).
                            Enemies.RemoveAt(i);
                            i--;
                            player.NearDeath = true;
                            Multiplier = 1;
                        }
                    }
                    
                    else if (Enemies[i].Position.X < ViewportSizer.xminpos-75 || Enemies[i].Position.X > ViewportSizer.xmaxpos+75 || Enemies[i].Position.Y < ViewportSizer.yminpos-75 || Enemies[i].Position.Y > ViewportSizer.ymaxpos+75)
                    {
                        Enemies.RemoveAt(i);
                        i--;
                    }
                }
        }

        public void GameOver()
        {
                ScreenManager.gameover.Play();
                Challenges.SaveChallenges();
                PlayerIndex player = (PlayerIndex)ControllingPlayer;
                this.player.Alive = false;
                // The stored high score only ever rises. It is still saved when it is unchanged.
                if (Score > HighScore.Score)
                    HighScore.Score = Score;
                HighScore.SaveHighScore();
                MusicPlayer.PlayMusic();
                // Replaces every screen with the background and main menu, so this screen is
                // unloaded.
                LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
        }
        /// <summary>
        /// Draws the gameplay screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // This game has a black background.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            // Our player and enemies are drawn as sprites.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            spriteBatch.Begin();
            //We draw the player to the screen, using the associated variables)
            spriteBatch.Draw(player.Sprite, player.Position, player.ColorState); //(0,0) is the top-left corner of the screen. Makes sense.
            if (DebugMode)
            {
                spriteBatch.Draw(DebugTexture, player.CollisionRectangle, player.ColorState);
            }
            foreach (Enemy enemy in Enemies)
            {
                spriteBatch.Draw(enemy.Sprite, enemy.Position, enemy.ColorState);
                if (DebugMode)
                {
                    spriteBatch.Draw(DebugTexture, enemy.CollisionRectangle, enemy.ColorState);
                }
            }
            spriteBatch.DrawString(XirodFont, "Lives: " + Convert.ToString(Lives),new Vector2(ViewportSizer.xminpos + 50, ViewportSizer.yminpos + 25), new Color(255, 96,  0));
            // The text is centered between 0 and xmaxpos by subtracting its measured width.
            spriteBatch.DrawString(XirodFont, "Score: " + Convert.ToString(Score), new Vector2((ViewportSizer.xmaxpos - XirodFont.MeasureString("Score: " + Convert.ToString(Score)).X) / 2, ViewportSizer.yminpos + 25), new Color(255, 96, 0));
            // The text is right-aligned 50 pixels in from xmaxpos, using its measured width.
            spriteBatch.DrawString(XirodFont, "Combo: " + Convert.ToString(Multiplier), new Vector2(ViewportSizer.xmaxpos - 50 - XirodFont.MeasureString("Combo: " + Convert.ToString(Multiplier)).X, ViewportSizer.yminpos + 25), new Color(255, 96, 0));
            if (DebugMode == true)
            {
                spriteBatch.DrawString(XirodFont, "Movement Value: " + Convert.ToString(player.Movement.X) + ',' + Convert.ToString(player.Movement.Y), new Vector2(50, ViewportSizer.ymaxpos - 50), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Framerate: " + Convert.ToString(fps) + "fps", new  Vector2(ViewportSizer.xmaxpos/2, ViewportSizer.ymaxpos - 50), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Killstreak: " + Convert.ToString(player.KillStreak), new Vector2(50, ViewportSizer.ymaxpos - 75), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Near Death: " + Convert.ToString(player.NearDeath), new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 75), new Color(255, 96, 0));

            }
            spriteBatch.End();

            // If the game is transitioning between screens, it draws a fade effect.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // When fully transitioned on and fully paused, alpha is Lerp(0, 1, 0.5) = 0.5, so
                // the pause menu half-dims the game.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }



        #endregion
    }
}
