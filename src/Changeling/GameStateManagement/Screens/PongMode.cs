/*
 * Runs a one-player Pong variant. The player's paddle sits at the left edge, a computer paddle at
 * the right tracks the ball's vertical center, and the ball bounces off all four edges. The ball
 * takes a random color whenever it reaches the computer paddle. When it reaches the player's side,
 * a paddle that overlaps it and matches its color scores 100 points; anything else costs a life,
 * and the ball bounces back either way. HandleInput moves and recolors the paddle, Update moves
 * the opponent and resolves bounces before moving the ball, and Draw renders the sprites and a
 * HUD.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using Microsoft.Xna.Framework.Content;


namespace GameStateManagement
{
    class PongMode : GameScreen
    {
        ContentManager content;
        /// <summary>
        /// Captured in LoadContent; public and static, so it holds the viewport of the most
        /// recently loaded instance.
        /// </summary>
        public static Viewport viewport;

        SpriteFont XirodFont;

        float pauseAlpha;

        Random rand = new Random();

        GamePadState previousGamePadState;

        PlayerPaddle playerpaddle = new PlayerPaddle();
        EnemyPaddle enemypaddle = new EnemyPaddle();
        PongBall pongball = new PongBall();

        Texture2D DebugTexture;

        /// <summary>
        /// When true, Draw overlays collision rectangles and a block of debug text.
        /// </summary>
        bool DebugMode = false;

        float fps;

        /// <summary>
        /// Set when the pause menu opens; paddle input stays blocked until D-pad up and down are
        /// both released.
        /// </summary>
        bool justunpaused = false;

        int Lives = 3;
        /// <summary>
        /// Counts successful matched returns over the game and drives the PongWizard challenges.
        /// </summary>
        int BAWNCECOUNT = 0;

        /// <summary>
        /// Static, so it outlives the screen; LoadContent zeroes it for each new game.
        /// </summary>
        public static int Score = 0;

        public PongMode()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            // The content manager is created only once, so a repeated LoadContent reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            OptionsMenuScreen.LoadOptions();
            MusicPlayer.PlayMusic();

            viewport = ScreenManager.GraphicsDevice.Viewport;

            playerpaddle.Sprite = content.Load<Texture2D>("Paddle");
            // The player paddle sits flush with xminpos, centered vertically between zero and
            // ymaxpos.
            playerpaddle.Position = new Vector2(ViewportSizer.xminpos, (ViewportSizer.ymaxpos - playerpaddle.Sprite.Height) / 2);
            playerpaddle.ColorState = Color.Green;

            enemypaddle.Sprite = content.Load<Texture2D>("Paddle");
            // The computer paddle uses the same texture, flush with the right edge.
            enemypaddle.Position = new Vector2(ViewportSizer.xmaxpos - enemypaddle.Sprite.Width, (ViewportSizer.ymaxpos - enemypaddle.Sprite.Height) / 2);

            // The ball reuses the Player texture, starts centered and begins green.
            pongball.Sprite = content.Load<Texture2D>("Player");
            pongball.Position = new Vector2((ViewportSizer.xmaxpos - pongball.Sprite.Width) / 2, (ViewportSizer.ymaxpos - pongball.Sprite.Height) / 2);
            pongball.ColorState = Color.Green;

            DebugTexture = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            DebugTexture.SetData(new[] { Color.White });

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.

            XirodFont = content.Load<SpriteFont>("XirodFont");

            // Resets the static score left over from any previous game.
            Score = 0;

            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passing false for coveredByOtherScreen keeps the base screen from transitioning off
            // under the pause menu; pauseAlpha shows the cover instead.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (coveredByOtherScreen)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            if (IsActive)
            {
                fps = 1 / (float)gameTime.ElapsedGameTime.TotalSeconds;

                // The computer paddle centers itself on the ball but stops following near the
                // edges, so its top ranges from yminpos - 12 to ymaxpos - height + 12. With a
                // 100-pixel paddle on a 0 to 720 screen, it tracks ball centers from 38 to 682.
                // Sprite heights are ints, so the halving uses integer division.
                if (pongball.Position.Y + pongball.Sprite.Height / 2 > ViewportSizer.ymaxpos - enemypaddle.Sprite.Height / 2 + 12)
                {
                }
                else if (pongball.Position.Y + pongball.Sprite.Height / 2 < ViewportSizer.yminpos + (enemypaddle.Sprite.Height - 24) / 2)
                {
                }
                else
                {
                    enemypaddle.Position.Y = pongball.Position.Y + pongball.Sprite.Height / 2 - enemypaddle.Sprite.Height / 2;
                }

                // Reverses horizontal speed once the ball is more than 10 pixels past the left or
                // right edge, and vertical speed likewise at the top or bottom.
                if (pongball.Position.X > ViewportSizer.xmaxpos - pongball.Sprite.Width + 10 || pongball.Position.X < ViewportSizer.xminpos - 10)
                {
                    pongball.Velocity.X = pongball.Velocity.X * -1;
                }
                if (pongball.Position.Y > ViewportSizer.ymaxpos - pongball.Sprite.Height + 10 || pongball.Position.Y < ViewportSizer.yminpos - 10)
                {
                    pongball.Velocity.Y = pongball.Velocity.Y * -1;
                }

                // The ball counts as reaching the computer paddle when its right side, less 10
                // pixels, passes the paddle's left edge plus 12. Its top must also lie inside the
                // paddle's span, trimmed by 12. Each such return recolors the ball and plays the
                // change sound, even when the new color matches the old one.
                if (pongball.Position.X + pongball.Sprite.Width - 10 > enemypaddle.Position.X + 12 && pongball.Position.Y > enemypaddle.Position.Y && pongball.Position.Y < enemypaddle.Position.Y + enemypaddle.Sprite.Height - 12)
                {
                    pongball.Velocity.X = pongball.Velocity.X * -1;
                    switch (rand.Next(1, 5))
                    {
                        case 1:
                            pongball.ColorState = Color.Green;
                            ScreenManager.change.Play();
                            break;
                        case 2:
                            pongball.ColorState = Color.Red;
                            ScreenManager.change.Play();
                            break;
                        case 3:
                            pongball.ColorState = Color.Blue;
                            ScreenManager.change.Play();
                            break;
                        case 4:
                            pongball.ColorState = Color.Yellow;
                            ScreenManager.change.Play();
                            break;
                        default:
                            pongball.ColorState = Color.Green;
                            ScreenManager.change.Play();
                            break;
                    }
                }
                // The ball reaches the player's side when its left side, plus 10 pixels, passes
                // the paddle's right edge minus 12. A return scores only if the ball overlaps the
                // paddle vertically and its color matches the paddle's.
                if (pongball.Position.X + 10 < playerpaddle.Position.X + playerpaddle.Sprite.Width - 12)
                {
                    if ((pongball.Position.Y + pongball.Sprite.Height > playerpaddle.Position.Y && pongball.Position.Y < playerpaddle.Position.Y + playerpaddle.Sprite.Height) && (playerpaddle.ColorState == pongball.ColorState))
                    {
                        ScreenManager.score.Play();
                        pongball.Velocity.X = pongball.Velocity.X * -1;
                        Score += 100;
                        BAWNCECOUNT++;
                    }
                    else
                    {
                        // A miss bounces the ball back instead of resetting it. The game ends when
                        // lives fall below 1.
                        pongball.Velocity.X = pongball.Velocity.X * -1;
                        Lives--;
                        ScreenManager.hit.Play();
                        if (Lives < 1)
                            GameOver();
                    }
                }

                // Velocity is in pixels per second, scaled by the frame length. It is applied
                // after all bounce checks, so a reversal takes effect within the same frame.
                pongball.Position += pongball.Velocity * (float)gameTime.ElapsedGameTime.TotalSeconds;

                UpdateChallenges();
            }
        }

        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Requires a controlling player; reading Value on a null nullable throws
            // InvalidOperationException.
            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            GamePadState gamePadState = input.CurrentGamePadStates[playerIndex];

            bool gamePadDisconnected = !gamePadState.IsConnected &&
                                       input.GamePadWasConnected[playerIndex];

            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                justunpaused = true;
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
            }
            else if (justunpaused == true)
            {
                if ((gamePadState.IsButtonUp(Buttons.DPadUp) && gamePadState.IsButtonUp(Buttons.DPadDown)))
                {
                    justunpaused = false;
                }
            }
            else
            {
                playerpaddle.Move(input.CurrentGamePadStates[playerIndex]);
                // ChangeColor receives both the current and the previous pad state, so
                // previousGamePadState must be stored at the end of every HandleInput call.
                playerpaddle.ChangeColor(input.CurrentGamePadStates[playerIndex], previousGamePadState);
            }

            previousGamePadState = gamePadState;

        }

        /// <summary>
        /// The flags are cumulative and only ever set to true. The score thresholds match those of
        /// the color-matching mode, and the return count adds the PongWizard tiers.
        /// </summary>
        void UpdateChallenges()
        {
            if (Score >= 3000)
            {
                Challenges.ScoreI = true;
            }
            if (Score >= 10000)
            {
                Challenges.ScoreII = true;
            }
            if (Score >= 25000)
            {
                Challenges.ScoreIII = true;
            }
            if (Score >= 100000)
            {
                Challenges.ScoreIV = true;
            }
            if (Score >= 1000000)
            {
                Challenges.ScoreV = true;
            }
            if (BAWNCECOUNT >= 15)
            {
                Challenges.PongWizardI = true;
            }
            if (BAWNCECOUNT >= 30)
            {
                Challenges.PongWizardII = true;
            }
            if (BAWNCECOUNT >= 45)
            {
                Challenges.PongWizardIII = true;
            }

            Challenges.CheckCompletion();

        }

        /// <summary>
        /// Challenges are saved before the high score. The high score is replaced only when beaten,
        /// then the main menu loads behind a background screen.
        /// </summary>
        public void GameOver()
        {
            ScreenManager.gameover.Play();
            Challenges.SaveChallenges();
            PlayerIndex playerIndex = (ControllingPlayer.Value);
            playerpaddle.Alive = false;
            if (Score > HighScore.Score)
                HighScore.Score = Score;
            HighScore.SaveHighScore();
            MusicPlayer.PlayMusic();
            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
        }

        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            spriteBatch.Draw(playerpaddle.Sprite, playerpaddle.Position, playerpaddle.ColorState);
            if (DebugMode)
            {
                spriteBatch.Draw(DebugTexture, playerpaddle.CollisionRectangle, playerpaddle.ColorState);
            }

            // The computer paddle is always drawn untinted; only the player's paddle and the ball
            // carry play colors.
            spriteBatch.Draw(enemypaddle.Sprite, enemypaddle.Position, Color.White);
            if (DebugMode)
            {
                spriteBatch.Draw(DebugTexture, enemypaddle.CollisionRectangle, Color.White);
            }

            spriteBatch.Draw(pongball.Sprite, pongball.Position, pongball.ColorState);
            if (DebugMode)
            {
                spriteBatch.Draw(DebugTexture, pongball.CollisionRectangle, pongball.ColorState);
            }

            spriteBatch.DrawString(XirodFont, "Lives: " + Convert.ToString(Lives), new Vector2(ViewportSizer.xminpos + 50, ViewportSizer.yminpos + 25), new Color(255, 96, 0));
            spriteBatch.DrawString(XirodFont, "Score: " + Convert.ToString(Score), new Vector2((ViewportSizer.xmaxpos - XirodFont.MeasureString("Score: " + Convert.ToString(Score)).X) / 2, ViewportSizer.yminpos + 25), new Color(255, 96, 0));

            if (DebugMode)
            {
                spriteBatch.DrawString(XirodFont, "Movement Value: " + Convert.ToString(playerpaddle.Movement.X) + "," + Convert.ToString(playerpaddle.Movement.Y), new Vector2(50, ViewportSizer.ymaxpos - 50), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Framerate: " + Convert.ToString(fps) + "fps", new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 50), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Killstreak: " + Convert.ToString(playerpaddle.KillStreak), new Vector2(50, ViewportSizer.ymaxpos - 75), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Near Death: " + Convert.ToString(playerpaddle.NearDeath), new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 75), new Color(255, 96, 0));
            }


            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // Blends the transition fade toward full black by half of pauseAlpha, so a fully
                // paused screen sits at least half dark.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }
    }
}
