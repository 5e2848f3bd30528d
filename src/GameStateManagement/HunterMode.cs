/*
 * Runs one timed round of a colour-matching arcade mode: the player touches enemies and stars
 * whose colour matches their own to score, while a frame-based countdown runs down toward game
 * over. Update advances the shared timers, resolves collisions through UpdateEnemy and UpdateStar,
 * ticks the countdown, then refreshes challenge flags, while HandleInput feeds gamepad state to
 * the player. Kill streaks, near-death grace, the combo multiplier and colour streaks are fields
 * shared by both collision passes. GameOver saves challenges and the high score, then leaves for
 * the main menu; Draw renders sprites and the HUD from the same fields.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Linq;
using System.Xml.Serialization;
using EasyStorage;
using System.Linq; 
#endregion
namespace GameStateManagement
{
    class HunterMode : GameScreen
    {
        #region Fields
        /// <summary>
        /// Static so other screens can read it; LoadContent sets it back to zero for each new
        /// round.
        /// </summary>
        public static int Score = 0;
        bool DebugMode = false;
        bool justunpaused = false;

        Player player = new Player();
        List<Enemy> Enemies = new List<Enemy>();
        /// <summary>
        /// SpawnTimer, StarTimer, KillStreakTimer, NearDeathtimer and MultiplierTimer count
        /// milliseconds, but TimerTimer counts minutes of active play, which the CountDownWizard
        /// thresholds rely on.
        /// </summary>
        double SpawnTimer = 0, TimerTimer = 0, StarTimer = 0, KillStreakTimer = 0, NearDeathtimer = 0, MultiplierTimer = 0;
        int Multiplier = 1;
        List<Star> Stars = new List<Star>();
        int StarsCollected = 0;
        /// <summary>
        /// Shared by enemy kills and star pickups, so a star can extend or break a colour streak.
        /// </summary>
        Color LastEnemyColor = new Color();
        int SameColorStreak = 0, DifferentColorStreak = 0;
        

        ContentManager content;
        public static Viewport viewport;
        SpriteFont XirodFont;

        float pauseAlpha;

        GamePadState previousGamePadState;

        Texture2D EnemySprite;

        Texture2D DebugTexture;
        float fps;
        Texture2D StarSprite;
        /// <summary>
        /// Counts Update calls, not milliseconds: it drops by one per frame, loses 1000 for each
        /// mismatched hit and gains 1000 for each star.
        /// </summary>
        int Countdown = 10000;

        #endregion

        #region Initialization
        public HunterMode()
        {
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            // The content manager is created only once, so reloading this screen reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Options are loaded before anything reads OptionsMenuScreen settings, including the
            // antiBS check in Update.
            OptionsMenuScreen.LoadOptions();
            MusicPlayer.PlayMusic();

            viewport = this.ScreenManager.GraphicsDevice.Viewport;
            

            player.Sprite = content.Load<Texture2D>("Player");
            // Centres the sprite inside 0..xmaxpos by subtracting its size before halving; for
            // example, xmaxpos 1280 and width 64 give X = 608.
            player.Position = new Vector2((ViewportSizer.xmaxpos - player.Sprite.Width) / 2, (ViewportSizer.ymaxpos - player.Sprite.Height) / 2);
            player.ColorState = Color.Green;

            EnemySprite = content.Load<Texture2D>("Enemy");
            StarSprite = content.Load<Texture2D>("Star");

            // A 1x1 white texture that can be stretched over any collision rectangle and tinted in
            // debug drawing.
            DebugTexture = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            
            DebugTexture.SetData<Color>(new Color[] { Color.White });

            XirodFont = content.Load<SpriteFont>("XirodFont");
            Score = 0;
            // Resets elapsed time so time spent loading does not show up as one large first frame
            // in the timers.
            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            content.Unload();
        }
        #endregion

        #region Update and Draw
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen so the pause menu does not transition this
            // screen off; pauseAlpha below handles the dimming instead.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
                this.pauseAlpha = Math.Min(this.pauseAlpha + 1f / 32, 1);
            else
                this.pauseAlpha = Math.Max(this.pauseAlpha - 1f / 32, 0);

            // IsActive is false while another screen, such as the pause menu, has focus, so
            // timers, enemies and the countdown freeze during a pause.
            if (IsActive)
            {
                SpawnTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                StarTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                TimerTimer += gameTime.ElapsedGameTime.TotalMinutes;
                // Stored only; the shown code never draws or otherwise reads it.
                fps = (1.0f / (float)gameTime.ElapsedGameTime.TotalSeconds);

                // After a kill, any colour can be killed for 150 ms, which lets clustered enemies
                // be cleared in one sweep.
                if (player.KillStreak)
                {
                    KillStreakTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (KillStreakTimer > 150)
                    {
                        KillStreakTimer = 0;
                        player.KillStreak = false;
                    }
                }
                // A mismatched hit sets NearDeath in UpdateEnemy. Because this check runs before
                // UpdateEnemy, the penalty is applied no earlier than the next frame.
                if (player.NearDeath)
                {
                    // With antiBS off, the 1000-tick penalty lands at once. With it on, there is a
                    // 150 ms window in which touching any enemy counts as a kill and clears
                    // NearDeath with no penalty.
                    if (!OptionsMenuScreen.antiBS)
                    {
                        player.NearDeath = false;
                        Countdown -= 1000;
                        ScreenManager.hit.Play();
                    }
                    else
                    {
                        NearDeathtimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (NearDeathtimer > 150)
                        {
                            NearDeathtimer = 0;
                            player.NearDeath = false;
                            Countdown -= 1000;
                            ScreenManager.hit.Play();
                        }
                    }
                }

                // The combo falls back to 1 if no kill or pickup happens within 1000 ms, because
                // each one resets MultiplierTimer.
                if (Multiplier > 1)
                {
                    MultiplierTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (MultiplierTimer > 1000)
                    {
                        Multiplier = 1;
                        MultiplierTimer = 0;
                    }
                }

                UpdateEnemy();
                UpdateStar();

                // Decremented after the collision passes, so a star picked up this frame can still
                // save the round.
                Countdown--;

                if (Countdown < 0)
                {
                    GameOver();
                }

                // Runs every active frame, after scoring, so flags reflect this frame's Score,
                // Multiplier and streak values.
                UpdateChallenges();
            }

            
        }

        void UpdateChallenges()
        {
            if (Score >= 3000) Challenges.ScoreI = true;
            if (Score >= 10000) Challenges.ScoreII = true;
            if (Score >= 25000) Challenges.ScoreIII = true;
            if (Score >= 100000) Challenges.ScoreIV = true;
            if (Score >= 1000000) Challenges.ScoreV = true;

            if (Multiplier >= 3) Challenges.MultiplierI = true;
            if (Multiplier >= 5) Challenges.MultiplierII = true;
            if (Multiplier >= 7) Challenges.MultiplierIII = true;
            if (Multiplier >= 10) Challenges.MultiplierIV = true;

            if (StarsCollected >= 1) Challenges.OneUpI = true;
            if (StarsCollected >= 3) Challenges.OneUpII = true;
            if (StarsCollected >= 6) Challenges.OneUpIII = true;
            if (StarsCollected >= 10) Challenges.OneUpIV = true;

            if (SameColorStreak >= 15) Challenges.Colorist = true;

            if (DifferentColorStreak >= 5) Challenges.ConsecutiveI = true;
            if (DifferentColorStreak >= 10) Challenges.ConsecutiveII = true;
            if (DifferentColorStreak >= 15) Challenges.ConsecutiveIII = true;
            if (DifferentColorStreak >= 20) Challenges.ConsecutiveIV = true;

            // TimerTimer is in minutes, so these thresholds are 3, 6 and 12 minutes of unpaused
            // play.
            if (TimerTimer >= 3) Challenges.CountDownWizardI = true;
            if (TimerTimer >= 6) Challenges.CountDownWizardII = true;
            if (TimerTimer >= 12) Challenges.CountDownWizardIII = true;
            // CheckCompletion runs every frame even when no flag has changed.
            Challenges.CheckCompletion();
        }

        public override void HandleInput(InputState input)
        {
            if (input == null) throw new ArgumentNullException("input");

            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            GamePadState gamePadState = input.CurrentGamePadStates[playerIndex];

            // A pad that was connected and now is not counts as a pause request.
            bool gamePadDisconnected = !gamePadState.IsConnected && input.GamePadWasConnected[playerIndex];

            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                // Set before the pause menu opens, so that after it closes, player input is
                // ignored until both triggers are released.
                justunpaused = true;
                
                ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
            }
            else if (justunpaused)
            {
                // Waiting for trigger release stops a trigger held through unpausing from being
                // read as a fresh press by ChangeColor.
                if (gamePadState.IsButtonUp(Buttons.LeftTrigger) && gamePadState.IsButtonUp(Buttons.RightTrigger))
                {
                    justunpaused = false;
                }
            }
            else
            {
                UpdatePlayer(input.CurrentGamePadStates[playerIndex]);
                        
            }
            // Stored on every path, including while paused or waiting, so the next ChangeColor
            // compares against the latest frame.
            this.previousGamePadState = gamePadState;

        }

        void UpdatePlayer(GamePadState gamePadState)
        {
            // ChangeColor gets the previous state so it can react to a press rather than a held
            // button.
            player.ChangeColor(gamePadState, previousGamePadState);
            player.Move(gamePadState);

        }

        void UpdateEnemy()
        {
            // The spawn interval shrinks by 1 ms for every 50 points (integer division): Score
            // 15000 gives 1000 - 300 = 700 ms, and from Score 50000 on, an enemy spawns on every
            // active frame.
            if (SpawnTimer > 1000f - (Score / 50))
            {
                Enemy enemy = new Enemy();
                enemy.Sprite = EnemySprite;
                enemy.SetColor(5);
                enemy.spawn(Score);
                Enemies.Add(enemy);

                SpawnTimer = 0;
            }
            for(int i = 0; i < Enemies.Count; i++)
            {
                Enemies[i].Move();
                // A 200x200 box whose corner is 100 px up and left of the player's Position, used
                // to push nearby enemies at speed 3.
                Rectangle ChasingRectangle = new Rectangle((int)player.Position.X - 100, (int)player.Position.Y - 100, 200, 200);
                if (ChasingRectangle.Intersects(Enemies[i].CollisionRectangle))
                {
                    // When the enemy lies within 100 px of the player on an axis, both tests on
                    // that axis pass and the later one wins, leaving the velocity at +3.
                    if(player.Position.X + 100 > Enemies[i].Position.X) Enemies[i].Velocity.X = -3;
                    if (player.Position.X - 100 < Enemies[i].Position.X) Enemies[i].Velocity.X = 3;
                    if (player.Position.Y + 100 > Enemies[i].Position.Y) Enemies[i].Velocity.Y = -3;
                    if (player.Position.Y - 100 < Enemies[i].Position.Y) Enemies[i].Velocity.Y = 3;
                }

                if (player.CollisionRectangle.Intersects(Enemies[i].CollisionRectangle))
                {
                    // A kill needs a matching colour, an active kill streak or the near-death
                    // grace window.
                    if (Enemies[i].ColorState == player.ColorState || player.KillStreak || player.NearDeath)
                    {
                        ScreenManager.score.Play();
                        // Uses the multiplier before it is raised: at combo 3 a kill scores 450,
                        // then the combo becomes 4.
                        Score = Score + (Multiplier * 150);

                        player.KillStreak = true;
                        player.NearDeath = false;
                        NearDeathtimer = 0;

                        Multiplier++;
                        MultiplierTimer = 0;

                        // LastEnemyColor starts as a default Color, so the first kill of a round
                        // counts as a change of colour.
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

                        // Stepping i back after RemoveAt keeps the next enemy, which has shifted
                        // into slot i, from being skipped.
                        Enemies.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        // A mismatched enemy is removed without scoring; the time penalty is left
                        // to the NearDeath handling in Update.
                        Enemies.RemoveAt(i);
                        i--;
                        player.NearDeath = true;
                        Multiplier = 1;
                                    
                    }
                        
                    
                }
                else if (Enemies[i].Position.X < ViewportSizer.xminpos - 75 || Enemies[i].Position.X > ViewportSizer.xmaxpos + 75 || Enemies[i].Position.Y < ViewportSizer.yminpos - 75 || Enemies[i].Position.Y > ViewportSizer.ymaxpos + 75)
                {
                    // An enemy is dropped once it is more than 75 px beyond any edge of the
                    // ViewportSizer bounds.
                    Enemies.RemoveAt(i);
                    i--;
                }
            }
        }

        void UpdateStar()
        {
            // A star spawns every 30 seconds of active play, using the same colour and spawn setup
            // as enemies.
            if (StarTimer > 30000)
            {
                Star star = new Star();
                star.Sprite = StarSprite;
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
                    if (Stars[i].ColorState == player.ColorState || player.KillStreak || player.NearDeath)
                    {
                        ScreenManager.oneup.Play();
                        // Worth 500 times the current combo, so a pickup at combo 4 gives 2000
                        // points and 1000 extra countdown ticks.
                        Score += 500 * Multiplier;

                        player.KillStreak = true;
                        player.NearDeath = false;
                        NearDeathtimer = 0;

                        Multiplier++;
                        MultiplierTimer = 0;

                        Countdown += 1000;

                        StarsCollected++;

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
                        // Touching a star of the wrong colour, outside a kill streak or near-death
                        // window, ends the round at once.
                        Stars.RemoveAt(i);
                        GameOver();
                    }


                }
                else if (Stars[i].Position.X < ViewportSizer.xminpos - 75 || Stars[i].Position.X > ViewportSizer.xmaxpos + 75 || Stars[i].Position.Y < ViewportSizer.yminpos - 75 || Stars[i].Position.Y > ViewportSizer.ymaxpos + 75)
                {
                    Stars.RemoveAt(i);
                    i--;
                }
            }
        }

        public void GameOver()
        {
            ScreenManager.gameover.Play();
            // Challenges are saved before the screen change, so flags earned during the round
            // persist.
            Challenges.SaveChallenges();
            int playerIndex = (int)ControllingPlayer.Value;
            player.Alive = false;

            // The stored high score is only raised, never lowered, and is saved on every game
            // over.
            if (Score > HighScore.Score) HighScore.Score = Score;
            HighScore.SaveHighScore();
            MusicPlayer.PlayMusic();
            // Replaces this screen with the background and main menu through the loading screen.
            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
        }

        public override void Draw(GameTime gameTime)
        {

            // Only the colour target is cleared; the depth and stencil arguments are ignored by
            // ClearOptions.Target.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);

            
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            spriteBatch.Draw(player.Sprite, player.Position, player.ColorState);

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
            foreach (Star star in Stars)
            {
                spriteBatch.Draw(star.Sprite, star.Position, star.ColorState);
                if (DebugMode)
                {
                    spriteBatch.Draw(DebugTexture, star.CollisionRectangle, star.ColorState);
                }
            }

            spriteBatch.DrawString(XirodFont, "Time: " + Convert.ToString(Countdown), new Vector2(ViewportSizer.xminpos + 50, ViewportSizer.yminpos + 25), new Color(255, 96, 0));
            // Centres the score text inside 0..xmaxpos by measuring its width first.
            spriteBatch.DrawString(XirodFont, "Score: " + Convert.ToString(Score), new Vector2((ViewportSizer.xmaxpos - XirodFont.MeasureString("Score: " + Convert.ToString(Score)).X) / 2, ViewportSizer.yminpos + 25), new Color(255, 96, 0));
            // Right-aligns the combo text 50 px inside xmaxpos.
            spriteBatch.DrawString(XirodFont, "Combo: " + Convert.ToString(Multiplier), new Vector2(ViewportSizer.xmaxpos - 50 - XirodFont.MeasureString("Combo: " + Convert.ToString(Multiplier)).X, ViewportSizer.yminpos + 25), new Color(255, 96, 0));

            if (DebugMode)
            {
                spriteBatch.DrawString(XirodFont, "Movement Value: " + Convert.ToString(player.Movement.X) + "," + Convert.ToString(player.Movement.Y), new Vector2(50, ViewportSizer.ymaxpos - 50), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "TimerTimer: " + Convert.ToString(TimerTimer) + "jaja", new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 50), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Killstreak: " + Convert.ToString(player.KillStreak), new Vector2(50, ViewportSizer.ymaxpos - 75), new Color(255, 96, 0));
                spriteBatch.DrawString(XirodFont, "Near Death: " + Convert.ToString(player.NearDeath), new Vector2(ViewportSizer.xmaxpos / 2, ViewportSizer.ymaxpos - 75), new Color(255, 96, 0));
            }
            
            spriteBatch.End();

            // Fades during screen transitions and while paused; pauseAlpha moves 1/32 per update,
            // so a full fade takes 32 updates.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // At full pauseAlpha the blend reaches the midpoint, so the game is dimmed by at
                // least half behind the pause menu.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
            
        }
        #endregion
    }
}
