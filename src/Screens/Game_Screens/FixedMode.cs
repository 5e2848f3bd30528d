/*
 * Runs one round of the colour-matching game. LoadContent loads sprites and picks a random
 * starting tint, HandleInput moves the player, and Update advances timers, spawns and moves
 * enemies and stars, resolves collisions and marks challenges. Touching an object of the player's
 * tint scores 150 for an enemy or 500 for a star, times the combo multiplier, and raises the
 * multiplier; any tint counts during the short kill-streak or near-death windows. A wrong-tint
 * enemy starts a life loss and a wrong-tint star ends the game. Bounds come from ViewportSizer's
 * static fields, and GameOver saves progress and returns to the main menu.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// This screen implements the actual game logic.
    /// </summary>
    class FixedMode : GameScreen
    {
        /// <summary>
        /// Used only to pick the player's starting tint in LoadContent.
        /// </summary>
        Random Rand = new Random();
        ContentManager content;
        int ColorChooser;


        #region Declarations

        public static Viewport viewport;

        /// <summary>
        /// This object's tint, position, KillStreak and NearDeath flags drive every collision rule
        /// below.
        /// </summary>
        Player player = new Player();

        List<Enemy> Enemies = new List<Enemy>();

        bool DebugMode = false;
        /// <summary>
        /// Set when the pause menu opens. While it is set, movement input is ignored until both X
        /// and Y are released.
        /// </summary>
        bool justunpaused = false;

        /// <summary>
        /// All five timers count milliseconds of game time and advance only while the screen is
        /// active.
        /// </summary>
        double SpawnTimer = 0;
        double StarTimer = 0;
        double KillStreakTimer = 0;
        double NearDeathtimer = 0;
        double MultiplierTimer = 0;

        /// <summary>
        /// Combo count. It rises by one per collect and returns to 1 on a wrong-tint enemy hit or
        /// after more than 1000 ms without a collect.
        /// </summary>
        int Multiplier = 1;

        /// <summary>
        /// Static, so the value outlives this screen instance; LoadContent zeroes it for each new
        /// round.
        /// </summary>
        public static int Score = 0;

        int Lives = 3;

        SpriteFont XirodFont;

        float pauseAlpha;

        GamePadState previousGamePadState = new GamePadState();

        Texture2D EnemySprite;
        Texture2D DebugTexture;

        float fps;

        Texture2D StarSprite;

        List<Star> Stars = new List<Star>();

        /// <summary>
        /// Tint of the last collected object. Enemies and stars share it and the two streak
        /// counters.
        /// </summary>
        Color LastEnemyColor = new Color();

        /// <summary>
        /// SameColorStreak counts consecutive collects of the same tint, and DifferentColorStreak
        /// counts consecutive tint changes; each one resets the other.
        /// </summary>
        int SameColorStreak = 0;
        int DifferentColorStreak = 0;

        int StarsCollected = 0;

        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public FixedMode()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }


        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // The ContentManager is created once per screen instance and released in
            // UnloadContent.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            OptionsMenuScreen.LoadOptions();

            MusicPlayer.PlayMusic();

            viewport = ScreenManager.GraphicsDevice.Viewport;

            player.Sprite = content.Load<Texture2D>("Player");
            // Places the player at half of (bound minus sprite size) on each axis. With xmaxpos
            // 1088 and a 64-pixel-wide sprite, X is 512.
            player.Position = new Vector2((ViewportSizer.xmaxpos - player.Sprite.Width) / 2, (ViewportSizer.ymaxpos - player.Sprite.Height) / 2);

            // Next(1, 5) returns 1 to 4, so cases 1 to 4 are all reachable and the default branch
            // is a fallback.
            ColorChooser = Rand.Next(1, 5);

            switch (ColorChooser)
            {
                case 1: player.ColorState = Color.Green;
                    break;
                case 2: player.ColorState = Color.Red;
                    break;
                case 3: player.ColorState = Color.Blue;
                    break;
                case 4: player.ColorState = Color.Yellow;
                    break;
                default: player.ColorState = Color.Green;
                    break;
            }


            EnemySprite = content.Load<Texture2D>("Enemy");

            StarSprite = content.Load<Texture2D>("Star");

            // A 1x1 white texture that is stretched over collision rectangles and tinted for debug
            // drawing.
            DebugTexture = new Texture2D
                (ScreenManager.GraphicsDevice, 1, 1);

            DebugTexture.SetData<Color>(new Color[] { Color.White });

            XirodFont = content.Load<SpriteFont>("XirodFont");

            // Score is static, so it must be cleared here or the previous round's total would
            // carry over.
            Score = 0;

            // Once the load has finished, we use ResetElapsedTime to tell the game's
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
            // After the base update, pauseAlpha moves 1/32 per update toward 1 while covered and
            // toward 0 otherwise, so a full fade takes 32 updates.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            if (IsActive)
            {
                #region Misc Crap

                SpawnTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                StarTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                // Instantaneous frames per second, shown only in debug mode.
                fps = 1 / (float)gameTime.ElapsedGameTime.TotalSeconds;

                // The kill-streak window lasts just over 150 ms after the last collect. While it
                // is open, any enemy or star counts as a collect whatever its tint.
                if (player.KillStreak == true)
                {
                    KillStreakTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (KillStreakTimer > 150)
                    {
                        KillStreakTimer = 0;
                        player.KillStreak = false;
                    }
                }

                if (player.NearDeath == true)
                {
                    // With antiBS off, a wrong-tint hit costs a life on the next update. With it
                    // on, the player gets a 150 ms grace window, and collecting anything in that
                    // window clears NearDeath and cancels the loss.
                    if (OptionsMenuScreen.antiBS == false)
                    {
                        player.NearDeath = false;

                        // On the last life the game ends instead of dropping Lives to 0.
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

                // The multiplier falls back to 1 once more than 1000 ms pass without a collect;
                // each collect zeroes MultiplierTimer.
                if (Multiplier > 1)
                {
                    MultiplierTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (MultiplierTimer > 1000)
                    {
                        Multiplier = 1;
                        MultiplierTimer = 0;
                    }
                }

                #endregion

                // Enemies are resolved before stars, and challenges are checked after both, so a
                // collect this frame counts toward them at once.
                UpdateEnemy();
                UpdateStar();

                UpdateChallenges();
            }
        }

        /// <summary>
        /// Sets challenge flags as thresholds are reached; this method only ever sets them to true.
        /// CheckCompletion runs on every active update. For example, Multiplier 7 sets MultiplierI,
        /// II and III.
        /// </summary>
        private void UpdateChallenges()
        {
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

            if (StarsCollected >= 1)
                Challenges.OneUpI = true;

            if (StarsCollected >= 3)
                Challenges.OneUpII = true;

            if (StarsCollected >= 6)
                Challenges.OneUpIII = true;

            if (StarsCollected >= 10)
                Challenges.OneUpIV = true;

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
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // A null input state is rejected before any lookup.
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up inputs for the active player profile.
            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            GamePadState gamePadState = input.CurrentGamePadStates[playerIndex];


            // The game pauses either if the user presses the pause button, or if
            // they unplug the active gamepad. This requires us to keep track of
            // whether a gamepad was ever plugged in, because we don't want to pause
            // on PC if they are playing with a keyboard and have no gamepad at all!
            bool gamePadDisconnected = !gamePadState.IsConnected &&
                                       input.GamePadWasConnected[playerIndex];

            // Opening the pause menu also sets justunpaused, so input after returning is held back
            // until X and Y are up.
            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                justunpaused = true;
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
            }

            else if (justunpaused)
            {
                if ((gamePadState.IsButtonUp(Buttons.X)) && (gamePadState.IsButtonUp(Buttons.Y)))
                {
                    justunpaused=false;
                }
            }

            else
            {
                UpdatePlayer(input.CurrentGamePadStates[playerIndex]);
            }
            // Saved on every call, including while paused.
            previousGamePadState = gamePadState;
        }

        void UpdatePlayer(GamePadState gamePadState)
        {
            player.Move(gamePadState);
        }

        void UpdateEnemy()
        {
            // The spawn interval is 1000 - Score / 50 ms in integer division: 1000 ms at Score 0
            // and 500 ms at Score 25000. From Score 50000 the threshold is 0 or less, so an enemy
            // spawns on every update where time has elapsed.
            if (SpawnTimer > (1000 - (Score / 50)))
            {
                Enemy enemy = new Enemy();
                enemy.Sprite = EnemySprite;

                enemy.SetColor(5);

                enemy.spawn(Score);

                Enemies.Add(enemy);

                SpawnTimer = 0;
            }

            // RemoveAt followed by i-- keeps the next element from being skipped after a removal.
            for (int i = 0; i < Enemies.Count; i++)
            {
                Enemies[i].Move();

                if (player.CollisionRectangle.Intersects(Enemies[i].CollisionRectangle))
                {
                    // A collect needs a matching tint or an open kill-streak or near-death window.
                    if ((Enemies[i].ColorState == player.ColorState) || (player.KillStreak == true) || (player.NearDeath == true))
                    {
                        ScreenManager.score.Play();

                        // With Multiplier 3 this adds 450; the multiplier is raised only
                        // afterwards.
                        Score += 150 * Multiplier;

                        // Opens a kill-streak window and cancels any pending life loss from an
                        // earlier hit.
                        player.KillStreak = true;
                        player.NearDeath = false;
                        NearDeathtimer = 0;

                        Multiplier++;
                        MultiplierTimer = 0;

                        // A repeated tint extends SameColorStreak. A new tint becomes
                        // LastEnemyColor and extends DifferentColorStreak.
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
                    else
                    {
                        // A wrong-tint enemy is removed and only flags NearDeath; Update takes the
                        // life.
                        Enemies.RemoveAt(i);
                        i--;
                        player.NearDeath = true;
                        Multiplier = 1;
                    }
                }
                else if (Enemies[i].Position.X < ViewportSizer.xminpos - 75 ||
                        Enemies[i].Position.X > ViewportSizer.xmaxpos + 75 ||
                        Enemies[i].Position.Y < ViewportSizer.yminpos - 75 ||
                        Enemies[i].Position.Y > ViewportSizer.ymaxpos + 75)
                {
                    // Enemies more than 75 pixels outside the play area are discarded.
                    Enemies.RemoveAt(i);
                    i--;
                }
            }
        }

        void UpdateStar()
        {
            // One star spawns every 30 seconds of active play.
            if (StarTimer > 30000)
            {
                Star star = new Star();
                star.Sprite = StarSprite;
                // SetColor(5) picks among Green, Red, Blue and Yellow, the same four tints the
                // player can start with.
                star.SetColor(5);
                star.spawn(Score);
                Stars.Add(star);
                StarTimer = 0;
            }

            for (int i = 0; i < Stars.Count; i++)
            {
                Stars[i].Move();

                if (player.CollisionRectangle.Intersects(Stars[i].CollisionRectangle))
                {
                    if ((Stars[i].ColorState == player.ColorState) || (player.KillStreak == true) || (player.NearDeath == true))
                    {

                        ScreenManager.oneup.Play();

                        // Stars score 500 times the multiplier, and each collected star also adds
                        // a life.
                        Score += 500 * Multiplier;

                        player.KillStreak = true;
                        player.NearDeath = false;
                        NearDeathtimer = 0;

                        Multiplier++;
                        MultiplierTimer = 0;

                        Lives++;

                        StarsCollected++;

                        // Stars feed the same streak counters and LastEnemyColor as enemies.
                        if (Stars[i].ColorState == LastEnemyColor)
                        {
                            SameColorStreak++;
                            DifferentColorStreak = 0;
                        }
                        else
                        {
                            LastEnemyColor = Stars[i].ColorState;

                            SameColorStreak = 0;
                            DifferentColorStreak++;
                        }

                        Stars.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // A wrong-tint star ends the round at once, whatever Lives holds.
                        Stars.RemoveAt(i);

                        GameOver();
                    }
                }
                else if (Stars[i].Position.X < ViewportSizer.xminpos - 75 ||
                        Stars[i].Position.X > ViewportSizer.xmaxpos + 75 ||
                        Stars[i].Position.Y < ViewportSizer.yminpos - 75 ||
                        Stars[i].Position.Y > ViewportSizer.ymaxpos + 75)
                {
                    Stars.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Plays the game-over sound and saves challenge progress. Keeps the higher of Score and
        /// the stored high score, saves it, restarts music, and loads the main menu behind a
        /// background screen.
        /// </summary>
        public void GameOver()
        {
            ScreenManager.gameover.Play();

            Challenges.SaveChallenges();

            int playerIndex = (int)ControllingPlayer.Value;

            player.Alive = false;
            if (Score > HighScore.Score)
            {
                HighScore.Score = Score;
            }
            HighScore.SaveHighScore();

            MusicPlayer.PlayMusic();

            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
        }
        
        /// <summary>
        /// Draws the gameplay screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            // The tint passed to Draw is ColorState, so the same value is both the game rule and
            // what the player sees.
            spriteBatch.Draw(player.Sprite, player.Position, player.ColorState);

            if (DebugMode == true)
            {
                spriteBatch.Draw(DebugTexture, player.CollisionRectangle, player.ColorState);
            }

            foreach (Enemy enemy in Enemies)
            {
                spriteBatch.Draw(enemy.Sprite, enemy.Position, enemy.ColorState);
                if (DebugMode == true)
                {
                    spriteBatch.Draw(DebugTexture, enemy.CollisionRectangle, enemy.ColorState);
                }
            }

            foreach (Star star in Stars)
            {
                spriteBatch.Draw(star.Sprite, star.Position, star.ColorState);

                if (DebugMode == true)
                {
                    spriteBatch.Draw(DebugTexture, star.CollisionRectangle, star.ColorState);
                }
            }

            // HUD text sits 25 pixels below yminpos. Lives is 50 pixels in from xminpos, Score
            // sits at (xmaxpos minus its width) / 2, and Combo is right-aligned 50 pixels inside
            // xmaxpos.
            spriteBatch.DrawString(XirodFont, "Lives: " + Convert.ToString(Lives), new Vector2(ViewportSizer.xminpos + 50, ViewportSizer.yminpos + 25), new Color(255, 96, 00));
            spriteBatch.DrawString(XirodFont, "Score: " + Convert.ToString(Score), new Vector2((ViewportSizer.xmaxpos - XirodFont.MeasureString("Score: " + Convert.ToString(Score)).X) / 2, ViewportSizer.yminpos + 25), new Color(255, 96, 00));
            spriteBatch.DrawString(XirodFont, "Combo: " + Convert.ToString(Multiplier), new Vector2(ViewportSizer.xmaxpos - 50 - XirodFont.MeasureString("Combo: " + Convert.ToString(Multiplier)).X, ViewportSizer.yminpos + 25), new Color(255, 96, 00));

            if (DebugMode == true)
            {
                spriteBatch.DrawString(XirodFont, "Movement Value: " + Convert.ToString(player.Movement.X) + "," + Convert.ToString(player.Movement.Y), new Vector2(50, ViewportSizer.ymaxpos - 50), new Color(255, 96, 00));
                spriteBatch.DrawString(XirodFont, "Framerate: " + Convert.ToString(fps) + "fps", new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 50), new Color(255, 96, 00));
                spriteBatch.DrawString(XirodFont, "Killstreak: " + Convert.ToString(player.KillStreak), new Vector2(50, ViewportSizer.ymaxpos - 75), new Color(255, 96, 00));
                spriteBatch.DrawString(XirodFont, "Near Death: " + Convert.ToString(player.NearDeath), new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 75), new Color(255, 96, 00));
            }

            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // Pause and transition fades combine here. Fully on screen and fully paused gives
                // Lerp(0, 1, 0.5) = 0.5, a half fade to black.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }


        #endregion
    }
}
