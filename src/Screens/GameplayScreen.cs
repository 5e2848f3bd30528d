/*
 * Runs one game session of a paddle-and-ball brick game: it builds or restores the player and
 * level, steps them every frame, and draws the playfield and HUD. The constructor picks a fresh
 * start or reads the saved fields into the static player, level and currentLevel. LoadContent must
 * then wire the level and player to the content manager and viewport. Update applies input
 * gathered by HandleInput through the shared movement, firing and release-mode fields. It also
 * moves to the next level when no bricks remain and restarts the level when lives run out. The
 * progress file is saved on each level change and when the screen exits.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Threading;

using EasyStorage;
using System.IO;


namespace GameStateManagement
{
    /// <summary>
    /// This screen impliments the actual game logic.
    /// </summary>
    internal class GameplayScreen : GameScreen
    {
        #region Fields

        /// <summary>
        /// Owned by this screen and handed to the level, the player, every Ammo and the pause menu,
        /// so unloading it frees their assets too.
        /// </summary>
        ContentManager content;
        SpriteFont gameFont;

        Texture2D background;
        Texture2D expShell;
        Texture2D expBar;
        Texture2D leftArrow;
        Texture2D rightArrow;

        /// <summary>
        /// Static so that code outside this instance can ask for a skip; Update clears it and opens
        /// a SkipLevelScreen the next time the screen is active.
        /// </summary>
        public static bool skipLevel = false;

        /// <summary>
        /// Tenth line of the progress file, held until after the first player.update because it
        /// can't be applied before then.
        /// </summary>
        int savedRemainingStatPoints;
        /// <summary>
        /// True only after the constructor took the continue-game path; Update then copies
        /// savedRemainingStatPoints into the player once and clears it.
        /// </summary>
        bool copySavedPoints;

        /// <summary>
        /// Ranges from 0 to 1 and moves by 1/32 per update, so a full fade into or out of the
        /// paused look takes 32 updates.
        /// </summary>
        float pauseAlpha;

        /// <summary>
        /// HandleInput adds horizontal input here, and Update turns it into the new paddle position
        /// and then resets it to zero. Keys, thumbstick and d-pad add together, so holding Left on
        /// the keyboard and the d-pad together gives -2.
        /// </summary>
        Vector2 movement;
        /// <summary>
        /// Milliseconds added up on frames without a shot; going past 200 sets canShoot again.
        /// </summary>
        double lastShotTime;
        /// <summary>
        /// Separate timer for the laser. It is set to 0 on each laser shot and must pass 500 ms
        /// before canShootLaser is set again.
        /// </summary>
        double lastLaserShotTime;

        bool canShoot;
        bool canShootLaser;
        /// <summary>
        /// Set by HandleInput and used once by the next Update, which spawns the projectiles and
        /// clears it.
        /// </summary>
        bool weaponWasFired;

        /// <summary>
        /// While true, the first ball stays above the paddle and the fire button is ignored.
        /// Pressing X launches the ball and clears it; a new level or a lost ball sets it again.
        /// </summary>
        bool releaseMode;
        enum ReleaseDirection
        {
            LEFT, 
            RIGHT
        };
        /// <summary>
        /// Starts as LEFT, the enum's default, and changes only while in release mode.
        /// </summary>
        ReleaseDirection releaseDirection;
        

        #endregion
        /// <summary>
        /// These static fields are shared with other screens; for example, LevelCompleteScreen
        /// receives the same player object.
        /// </summary>
        public static int currentLevel;   
        public static Player player;   
        public static Level level;

        public static int maxLevel;

        /// <summary>
        /// When newGame is false, the progress file is read line by line in a fixed order. If the
        /// save device throws or the file is missing, a level-1 start is built instead.
        /// </summary>
        public GameplayScreen(bool newGame)
        {
            // The screen fades in over 1.5 s and out over 0.5 s.
            TransitionOnTime = TimeSpan.FromSeconds(1.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);

            releaseMode  = true;

            // Highest level number. Passing it sends the player back to the main menu and sets
            // currentLevel back to 1.
            maxLevel = 50;

            if (!newGame)
            {
                bool exists = true;
                try
                {
                    // The result is ignored here. The call only checks whether the save device can
                    // be queried at all, and a throw leads to the fresh start in the catch block.
                    Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options);
                }
                catch
                {
                    exists = false;
                    player = new Player();
                    currentLevel = 1;
                    level = new Level(currentLevel);
                    player.setLevel(level);
                }
                // exists is still true only when the probe above did not throw, so the second
                // FileExists call is the one that decides.
                if (exists)
                {
                    if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
                    {
                        player = new Player();
                        // Reads ten lines in this order: currentLevel, the number passed to new
                        // Level, exp, player level, speed, strength, charge time, total points,
                        // lives and remaining stat points. int.Parse throws on a missing or
                        // non-numeric line.
                        Global.SaveDevice.Load(Global.containerName, Global.fileName_options,
                                delegate(Stream stream)
                                {
                                    using (StreamReader reader = new StreamReader(stream))
                                    {
                                        currentLevel = int.Parse(reader.ReadLine());
                                        // The Level is built from the second line, while
                                        // currentLevel comes from the first.
                                        level = new Level(int.Parse(reader.ReadLine()));
                                        player.setLevel(level);
                                        player.setExp(int.Parse(reader.ReadLine()));
                                        player.setPlayerLevel(int.Parse(reader.ReadLine()));
                                        player.setSpeed(int.Parse(reader.ReadLine()));
                                        player.setStrength(int.Parse(reader.ReadLine()));
                                        player.setChargeTime(int.Parse(reader.ReadLine()));
                                        player.setTotalPoints(int.Parse(reader.ReadLine()));
                                        player.setAmountOfLives(int.Parse(reader.ReadLine()));
                                        // Not applied right away; copySavedPoints defers it to the
                                        // first active Update.
                                        savedRemainingStatPoints = int.Parse(reader.ReadLine());
                                    }
                                }
                                );
                    }
                    else
                    {
                        // No progress file exists, so play starts at level 1 with a new player.
                        player = new Player();
                        currentLevel = 1;
                        level = new Level(currentLevel);
                        player.setLevel(level);
                        
                        movement = Vector2.Zero;
                    }
                }
                // Set on both continue branches, including the fresh fallbacks, where
                // savedRemainingStatPoints is still 0.
                copySavedPoints = true;
            }
            else            //if it is a new game start a fresh character
            {
                player = new Player();
                currentLevel = 1;
                level = new Level(currentLevel);
                player.setLevel(level);

                
                movement = Vector2.Zero;
            }
        }

        #region Loading Content

        
        /// <summary>
        /// Before the walls, starting ball and layout are added, the level receives the content
        /// manager, the viewport size and the title-safe area. After that the player loads its
        /// assets, is linked to the level and is placed at the level's start position.
        /// </summary>
        public override void LoadContent()
        {
            // If the screen is loaded again, it reuses its content manager instead of creating a
            // second one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            gameFont = content.Load<SpriteFont>("gamefont");
            background = content.Load<Texture2D>("Backgrounds/StarBackground");
            expShell = content.Load<Texture2D>("Experience/ExpShell");
            expBar = content.Load<Texture2D>("Experience/ExpBar");
            leftArrow = content.Load<Texture2D>("Aiming/Left Arrow");
            rightArrow = content.Load<Texture2D>("Aiming/Right Arrow");

            level.content = content;
            level.setScreenSize(new Vector2(ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height));
            level.setTitleSafeArea(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea);
            level.addWalls();
            // A ball with zero velocity is added. Update keeps it above the paddle while
            // releaseMode is true.
            level.addBall(level.getInitialBallPosition(), new Vector2(0,0));            
            level.readLevel(currentLevel);
           

            player.content = content;
            player.LoadContent();
            level.setPlayer(player);
            player.setPosition(level.getInitialPaddlePosition());
            
            
            // Blocks the game thread for one second. The call to ResetElapsedTime below keeps that
            // pause from being counted as game time.
            Thread.Sleep(1000);

            // Once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();
        }

        #endregion
        /// <summary>
        /// Frees all assets loaded through the shared manager, including those the level, player,
        /// ammo and pause menu loaded.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }
        #region Update and Draw

        /// <summary>
        /// Updates the state of the game. This method checks the GameScreen.IsActive
        /// property, so the game will stop updating when the pause menu is active,
        /// or if you tab away to a different application.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen so the base class doesn't transition this
            // screen off under a pause menu. The real value is still used below to compute
            // pauseAlpha.
            base.Update(gameTime, otherScreenHasFocus, false);

            // Gradually fade in or out depending on whether we are covered by the pause screen.
            if (coveredByOtherScreen)
                pauseAlpha = Math.Min(pauseAlpha + 1f / 32, 1);
            else
                pauseAlpha = Math.Max(pauseAlpha - 1f / 32, 0);

            //This checks if the screen is active
            if (IsActive)
            {
                //if the skip level button was pressed
                if (skipLevel)
                {
                    // The flag is cleared before the screen is added, so one request opens only
                    // one SkipLevelScreen.
                    skipLevel = false;
                    ScreenManager.AddScreen(new SkipLevelScreen(), ControllingPlayer);
                }

                //if there are no more bricks left on the screen, then go to the next level
                if (level.getAmountOfActiveBricks() == 0)
                {
                    // The completion screen is shown only when lives remain and this wasn't the
                    // last level. The rest of the block runs in every case.
                    if(player.getAmountOfLives() > 0 && currentLevel != maxLevel)
                        ScreenManager.AddScreen(new LevelCompleteScreen(player), ControllingPlayer);
                    // Before the level is thrown away, its points are added to the player's total.
                    // Draw shows the same sum while play runs.
                    player.setTotalPoints(player.getTotalPoints() + level.getCurrentPoints());
                        level.clearLevel();
                        currentLevel++;
                        // The new level goes through the same setup as in LoadContent: player,
                        // content, viewport size, title-safe area, walls and a resting ball. The
                        // layout is read further down only if the level number is still in range.
                        level = new Level(currentLevel);
                        player.setLevel(level);

                        // Reset the power-ups
                        player.setPaddleSize(Player.PaddleSize.NORMAL);
                        player.setWeapon(Player.WeaponTypes.NONE);
                        
                      
                        // Paddle size and weapon are reset before the level is linked, so
                        // power-ups don't carry over to the next level.
                        level.setPlayer(player);
                        level.content = content;
                        level.setScreenSize(new Vector2(ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height));
                        level.setTitleSafeArea(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea);
                        level.addWalls();
                        level.addBall(level.getInitialBallPosition(), new Vector2(0, 0));

                        // Go back to release mode so the next ball can be shot
                        releaseMode = true;

                        // Save the game on every new level
                        if (!Guide.IsTrialMode && Global.SaveDevice.IsReady)
                        {
                            // Saved only in the full version when the device is ready, and after
                            // currentLevel was increased, so continuing starts at the next level.
                            // The write runs asynchronously.
                            Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options,
                                delegate(Stream stream)
                                {
                                    using (StreamWriter writer = new StreamWriter(stream))
                                    {
                                        // Writes ten lines in the order the constructor reads them
                                        // back, except for the second line, which here is the
                                        // player level.
                                        writer.WriteLine(currentLevel);
                                        writer.WriteLine(player.getPlayerLevel());
                                        writer.WriteLine(player.getExp());
                                        writer.WriteLine(player.getPlayerLevel());
                                        writer.WriteLine(player.getSpeed());
                                        writer.WriteLine(player.getStrength());
                                        writer.WriteLine(player.getChargeTime());
                                        writer.WriteLine(player.getTotalPoints());
                                        // A stored life count of 0 is written as 5, so a saved
                                        // game never resumes with no lives.
                                        if (player.getAmountOfLives() == 0)
                                        {
                                            writer.WriteLine("5");
                                        }
                                        else
                                        { 
                                            writer.WriteLine(player.getAmountOfLives());
                                        }
                                        writer.WriteLine(player.getRemainingStatPoints());
                                    }
                                }
                                );
                        }


                        // If there is another level, load it, if not, submit a purchase of the next game or send the player to the main menu
                        if (currentLevel <= maxLevel)
                        {
                            // The layout for the new level number is loaded only while it is at
                            // most maxLevel. For example, after level 49 currentLevel is 50 and
                            // level 50 is read.
                            level.readLevel(currentLevel);
                        }
                        else
                        {
                            // If the game is in trial period, everytime the player get to here, allow the user to either purchase this and the next game or send him/her the the full version market place
                            if (currentLevel > maxLevel)
                            {
                                // Always true inside this else. The level number goes back to 1
                                // before the screen is replaced by the menu.
                                currentLevel = 1;
                            }

                            // In trial mode, a signed-in Live profile that is allowed to purchase
                            // content gets the sign-in guide; any other case opens the marketplace
                            // for player one.
                            if (Guide.IsTrialMode)
                            {
                                if (Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)] != null
                                    && Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)].IsSignedInToLive
                                    && Gamer.SignedInGamers[LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)].Privileges.AllowPurchaseContent)
                                {
                                    Guide.ShowSignIn(1, true);
                                }
                                else
                                {
                                    Guide.ShowMarketplace(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                                }
                                
                            }

                            // The menu screens are added before ExitScreen, so the screen stack is
                            // never empty while this screen goes away.
                            ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                            ScreenManager.AddScreen(new MainMenuScreen(), ControllingPlayer);
                            ExitScreen();
                        }
                        
                        player.setPosition(level.getInitialPaddlePosition());                

                }

                //if the ball left the screen (goes downwards)
                if (level.getAmountOfActiveBalls() == 0)
                {
                    // Go back to release mode so the next ball can be shot
                    releaseMode = true;
                    // Reached when no balls are active, meaning every ball has left the playfield.
                    player.setAmountOfLives( player.getAmountOfLives() - 1); 

                    // Reset the power-ups
                    player.setPaddleSize(Player.PaddleSize.NORMAL);
                    player.setWeapon(Player.WeaponTypes.NONE);                    

                    // While lives remain, the level keeps its bricks. Only the lists emptied by
                    // clearListsAfterLostLife are reset, and a new ball is placed above the
                    // paddle.
                    if (player.getAmountOfLives() > 0)
                    {
                        level.clearListsAfterLostLife();                        

                        // A new ball is placed at the paddle's horizontal center and 11 pixels
                        // above its top; release mode then keeps it on the paddle.
                        level.addBall(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2, player.getPosition().Y - 11), new Vector2(0, 0));
                    }
                    else 
                    {
                        // Clear everything
                        ScreenManager.AddScreen(new LevelFailedScreen(), ControllingPlayer);
                        // With no lives left, the level is rebuilt from scratch at the same
                        // currentLevel and the player gets 5 lives again. LevelFailedScreen is
                        // added first and shown over it.
                        level.clearListsAfterLostLife();
                        level = new Level(currentLevel);                        
                        player.setLevel(level);
                        player.setAmountOfLives(5);

                        // Reset the power-ups
                        player.setPaddleSize(Player.PaddleSize.NORMAL);
                        player.setWeapon(Player.WeaponTypes.NONE);

                        level.setPlayer(player);
                        level.content = content;
                        level.setScreenSize(new Vector2(ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height));
                        level.setTitleSafeArea(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea);
                        level.addWalls();
                        level.addBall(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2, player.getPosition().Y - 11), new Vector2(0, 0));
                        // Go back to release mode so the next ball can be shot
                        releaseMode = true;
                        level.readLevel(currentLevel);

                    }

                }


                // The input direction is scaled by the player's speed. For example, X 300, input
                // -1 and speed 8 give X 292.
                movement = player.getPosition() + (movement * player.getSpeed());
                
                //collision of the player with the right and left walls
                if (movement.X < (level.getWallPosition("left")))
                        movement.X = level.getWallPosition("left");
                else if (movement.X + player.getBoundingRectangle().Width > level.getWallPosition("right"))
                        movement.X = level.getWallPosition("right") - player.getBoundingRectangle().Width;

                player.setPosition(movement);

                // Check if a weapon was fired
                if(weaponWasFired)
                {
                        // The flag is cleared first, so one press produces at most one shot per
                        // frame HandleInput allows.
                        weaponWasFired = false;                        
                        Ammo ammo; 
                        Ammo ammo2;
                        Ammo ammo3;

                        // Check which weapon is beeing used
                        if (player.getWeapon() == Player.WeaponTypes.MACHINE_GUN || player.getWeapon() == Player.WeaponTypes.LASER)
                        {
                            // The machine gun fires whenever ammo remains, and canShoot (checked
                            // in HandleInput) limits its rate. The laser also needs canShootLaser,
                            // which uses the 500 ms timer.
                            if (player.getWeapon() == Player.WeaponTypes.MACHINE_GUN && player.getAmountOfAmmunition() > 0)
                            {
                                ammo = new Ammo(content);
                                ammo.setWeaponType(Player.WeaponTypes.MACHINE_GUN);
                                ammo.LoadContent();
                                // The bullet is centered on the paddle: paddle X plus half the
                                // paddle width, minus half the bullet width. It starts 10 pixels
                                // above the paddle and moves straight up at 5 per update.
                                ammo.setPosition(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - ammo.getBoundingRectangle().Width / 2, player.getPosition().Y - 10));
                                ammo.setVelocity(new Vector2(0, -5));
                                SFXScreen.soundBank.PlayCue("machineGun");
                                level.addAmmo(ammo);
                                player.decreaseAmmunition();
                            }
                            else if (player.getAmountOfAmmunition() > 0 && canShootLaser)
                            {
                                ammo = new Ammo(content);
                                ammo.setWeaponType(Player.WeaponTypes.LASER);
                                ammo.LoadContent();
                                // The laser bolt starts 30 pixels above the paddle, compared with
                                // 10 for the bullets.
                                ammo.setPosition(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - ammo.getBoundingRectangle().Width / 2, player.getPosition().Y - 30));
                                ammo.setVelocity(new Vector2(0, -5));
                                SFXScreen.soundBank.PlayCue("lasershot2");
                                level.addAmmo(ammo);
                                player.decreaseAmmunition();

                                // Restarts the laser cooldown. canShootLaser stays false until
                                // more than 500 ms pass on frames without a shot.
                                lastLaserShotTime = 0;
                                canShootLaser = false;
                            }
                        }
                        else if (player.getWeapon() == Player.WeaponTypes.SHOTGUN && player.getAmountOfAmmunition() > 0)
                        {
                            // The shotgun spreads three pellets from the same point with
                            // horizontal velocities -2, 0 and 2. All three use the same upward
                            // speed of 5.
                            ammo = new Ammo(content);
                            ammo.setWeaponType(Player.WeaponTypes.SHOTGUN);
                            ammo.LoadContent();
                            ammo2 = new Ammo(content);
                            ammo2.setWeaponType(Player.WeaponTypes.SHOTGUN);
                            ammo2.LoadContent();
                            ammo3 = new Ammo(content);
                            ammo3.setWeaponType(Player.WeaponTypes.SHOTGUN);
                            ammo3.LoadContent();

                            ammo.setPosition(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - ammo.getBoundingRectangle().Width / 2, player.getPosition().Y - 10));
                            ammo2.setPosition(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - ammo2.getBoundingRectangle().Width / 2, player.getPosition().Y - 10));
                            ammo3.setPosition(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - ammo3.getBoundingRectangle().Width / 2, player.getPosition().Y - 10));

                            ammo.setVelocity(new Vector2(-2, -5));
                            ammo2.setVelocity(new Vector2(0, -5));
                            ammo3.setVelocity(new Vector2(2, -5));

                            SFXScreen.soundBank.PlayCue("shotGun");
                            level.addAmmo(ammo);
                            level.addAmmo(ammo2);
                            level.addAmmo(ammo3);
                            // The three pellets together cost one unit of ammunition.
                            player.decreaseAmmunition();
                        }
                        // Cleared even if no projectile spawned, for example with no weapon or no
                        // ammo. The 200 ms timer then has to run again.
                        canShoot = false;
                    
                    
                }            
                else{
                    // The cooldown timers only advance on frames where no shot was made.
                    lastShotTime += gameTime.ElapsedGameTime.TotalMilliseconds;
                    lastLaserShotTime += gameTime.ElapsedGameTime.TotalMilliseconds;
                    if(lastShotTime > 200)
                    {
                        lastShotTime = 0;
                        canShoot = true;
                    }
                    if (lastLaserShotTime > 500)
                    {
                        lastLaserShotTime = 0;
                        canShootLaser = true;
                    }
                }
                

                // Collisions are handled after the paddle moves and any projectiles are added, and
                // before the player and level update themselves.
                player.handleCollisions();
                level.handleCollisions();

                player.update(gameTime);

                // Need to copy the saved value of points before doing any updates on the ExP bar etc
                if (copySavedPoints)
                {
                    // Runs after the first player.update, as the comment above explains. It
                    // happens only once, after a saved game was continued.
                    player.setRemainingStatPoints(savedRemainingStatPoints);
                    copySavedPoints = false;
                }

                level.update(gameTime);

                // If we are in release mode, keep the ball always on top of the paddle
                if(releaseMode == true)
                { 
                    // Holds the first ball 10 pixels above the paddle and 5 pixels left of its
                    // center, matching the ball's offset from its top-left corner.
                    level.getBalls().First.Value.setPosition(new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - 5, player.getPosition().Y - 10));
                }

                // Reset here so the next frame's HandleInput starts from zero; otherwise the input
                // would pile up across frames.
                movement = Vector2.Zero;
               
            }

            // Runs whether or not the screen is active, so progress is saved in any frame the
            // screen is exiting. The same ten lines are written as in the level-change save.
            if (IsExiting)
            {
                if (!Guide.IsTrialMode && Global.SaveDevice.IsReady)
                {
                    {
                        Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options,
                            delegate(Stream stream)
                            {
                                using (StreamWriter writer = new StreamWriter(stream))
                                {
                                    writer.WriteLine(currentLevel);
                                    writer.WriteLine(player.getPlayerLevel());
                                    writer.WriteLine(player.getExp());
                                    writer.WriteLine(player.getPlayerLevel());
                                    writer.WriteLine(player.getSpeed());
                                    writer.WriteLine(player.getStrength());
                                    writer.WriteLine(player.getChargeTime());
                                    writer.WriteLine(player.getTotalPoints());
                                    // Lives of 0 are saved as 5 here too.
                                    if (player.getAmountOfLives() == 0)
                                    {
                                        writer.WriteLine("5");
                                    }
                                    else
                                        writer.WriteLine(player.getAmountOfLives());
                                    writer.WriteLine(player.getRemainingStatPoints());
                                }
                            }
                            );
                    }
                }
            }
            
        }
        /// <summary>
        /// Turns a fill fraction into a pixel offset from 0 to 9, one step per tenth, using strict
        /// comparisons. For example, 0.45 gives 4, exactly 0.5 gives 4 and 0.95 gives 9. Values of
        /// 0.1 or less, including negatives, give 0.
        /// </summary>
        public int getExpBarOffset(float expPercent)
        {
            if (expPercent > 0.9)
                return 9;
            if (expPercent > 0.8)
                return 8;
            if (expPercent > 0.7)
                return 7;
            if (expPercent > 0.6)
                return 6;
            if (expPercent > 0.5)
                return 5;
            if (expPercent > 0.4)
                return 4;
            if (expPercent > 0.3)
                return 3;
            if (expPercent > 0.2)
                return 2;
            if (expPercent > 0.1)
                return 1;

            return 0;
        }


        /// <summary>
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // ControllingPlayer.Value below throws if the screen has no controlling player.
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

            // The pause menu is given this screen's content manager and loaded before it is
            // pushed. While it is on top, Update sees coveredByOtherScreen and fades the screen.
            if (input.IsPauseGame(ControllingPlayer) || gamePadDisconnected)
            {
                PauseMenuScreen pause = new PauseMenuScreen();
                pause.content = content;
                pause.LoadContent();
                ScreenManager.AddScreen(pause, ControllingPlayer);
            }
            else
            {
                // Otherwise move the player position.
                if (keyboardState.IsKeyDown(Keys.Left))
                    movement.X--;

                // Keyboard arrows, left thumbstick X (-1 to 1) and d-pad all add to movement.X.
                // Update scales the sum by speed once per frame.
                if (keyboardState.IsKeyDown(Keys.Right))
                    movement.X++;

                Vector2 thumbstick = gamePadState.ThumbSticks.Left;

                movement.X += thumbstick.X;

                if (gamePadState.IsButtonDown(Buttons.DPadLeft))
                    movement.X--;

                if (gamePadState.IsButtonDown(Buttons.DPadRight))
                    movement.X++;

                // A fire request counts only after the ball is launched and the 200 ms cooldown
                // has passed. Update decides which weapon fires and whether ammo allows it.
                if (keyboardState.IsKeyDown(Keys.A) || gamePadState.IsButtonDown(Buttons.RightShoulder) || gamePadState.IsButtonDown(Buttons.RightTrigger))
                {
                    if(!releaseMode)
                        if(canShoot)
                            weaponWasFired = true;
                }
                // L or A aims the launch to the left and R or B to the right. These only count
                // before the ball is released; Draw shows the choice as an arrow.
                if (keyboardState.IsKeyDown(Keys.L) || gamePadState.IsButtonDown(Buttons.A))
                {
                    if (releaseMode)
                        releaseDirection = ReleaseDirection.LEFT;
                }
                if (keyboardState.IsKeyDown(Keys.R) || gamePadState.IsButtonDown(Buttons.B))
                {
                    if (releaseMode)
                        releaseDirection = ReleaseDirection.RIGHT;
                }

                // X launches the held ball up and to the side at 10 horizontal and 7 upward. It
                // then leaves release mode, so later presses do nothing until release mode is set
                // again.
                if (keyboardState.IsKeyDown(Keys.X) || gamePadState.IsButtonDown(Buttons.X))
                {
                    
                    if (releaseMode)
                    {
                        releaseMode = false;
                        // Release the ball with a diagonal upwards velocity, depending on direction pressed
    
                        if (releaseDirection == ReleaseDirection.LEFT)
                            level.getBalls().First.Value.setVelocity(new Vector2(-10,-7));
                        else
                            level.getBalls().First.Value.setVelocity(new Vector2(10, -7));
                }
                   
                }

            }
        }      

        /// <summary>
        /// Draws the gameplay screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                                               Color.CornflowerBlue, 0, 0);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();
            
            // The background is stretched over the whole viewport before the player and level are
            // drawn over it.
            spriteBatch.Draw(background,
                     new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width,
                         ScreenManager.GraphicsDevice.Viewport.Height),
                     Color.White);

            player.draw(gameTime, spriteBatch);
            level.draw(gameTime, spriteBatch);

            // Points already banked plus the current level's points, so the score goes up during
            // play.
            int totalPoints = player.getTotalPoints() + level.getCurrentPoints();

            int gameFontOffset = (int)level.getWallPosition("left");
            int amountPointsDigits = level.getCurrentPoints().ToString().Length;

            // Formatted with "D9" as nine digits with leading zeros; 1234 shows as 000001234. It
            // is measured so the text can be centered on the title-safe area.
            int temporaryOffset = (int)gameFont.MeasureString(totalPoints.ToString("D" + 9)).X;

            spriteBatch.DrawString(gameFont, (totalPoints.ToString("D" + 9)), 
                    new Vector2(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Center.X - temporaryOffset/2,
                    ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Y),
                    Color.White);


            string amountOfLives = "Lives: " + player.getAmountOfLives().ToString();
            Vector2 textSize = gameFont.MeasureString(amountOfLives);             
            // The lives text is right-aligned to the title-safe area by subtracting its measured
            // width.
            spriteBatch.DrawString(gameFont, amountOfLives, new Vector2(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Right - textSize.X,
                    ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Y), Color.White);


            string currentLevel = "Lv " + player.getPlayerLevel().ToString();
            Vector2 sirLevelSize = gameFont.MeasureString(currentLevel);
            spriteBatch.Draw(expShell, new Vector2(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.X,
                    ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Y),Color.White);

            // At player level 16 the fill bar and the remaining-experience number are skipped.
            if (player.getPlayerLevel() != 16)
            {
                // The fraction of the current level completed: exp above the total needed for this
                // level, divided by the exp needed for the next one. For example, exp 150, 100
                // accumulated and 200 next give 0.25.
                float expPercent = (float)(player.getExp() - player.getAccumulatedExperience(player.getPlayerLevel())) / (float)player.getNextExp(player.getPlayerLevel());
                // The bar's width is that fraction of the texture width. It starts 14 pixels into
                // the shell minus getExpBarOffset, so 0.25 starts at X + 12.
                spriteBatch.Draw(expBar, 
                                 new Rectangle(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.X + 14 - getExpBarOffset(expPercent),
                                               ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Y,
                                               (int)(expBar.Width * expPercent),
                                               expBar.Height),
                                 Color.White);


            }


            if (player.getPlayerLevel() != 16)
            {
                // to show level up next to the expshell
                spriteBatch.DrawString(gameFont, player.getExpToNextLevel(player.getPlayerLevel()).ToString(),
                                               new Vector2(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.X + expShell.Width/2 -expShell.Width/10,
                                               ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Y + 5), Color.Green);
            }
            // The "Lv" text is drawn just below the experience shell.
            spriteBatch.DrawString(gameFont, currentLevel,
                            new Vector2(ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.X + 10,
                            ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Y + 2 + expShell.Height), Color.White);

            // If we are in release mode, draw a helping arrow in the direction the ball will be thrown
            if(releaseMode)
            {
                    // The arrow is centered over the paddle and drawn two arrow heights above it.
                    if (releaseDirection == ReleaseDirection.LEFT)
                    {
                        spriteBatch.Draw(leftArrow, new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - leftArrow.Width / 2, player.getPosition().Y - leftArrow.Height * 2),
                                         Color.White);
                    }
                    else if (releaseDirection == ReleaseDirection.RIGHT)
                    {
                        spriteBatch.Draw(rightArrow, new Vector2(player.getPosition().X + player.getBoundingRectangle().Width / 2 - rightArrow.Width / 2, player.getPosition().Y - rightArrow.Height * 2),
                                         Color.White);
                    }
            }



            spriteBatch.End();

            // If the game is transitioning between screens, it will draw a fade effect between screens.
            if (TransitionPosition > 0 || pauseAlpha > 0)
            {
                // The fade uses the stronger of the transition fade and half the pause fade. For
                // example, fully covered with no transition gives a 0.5 blend toward black.
                float alpha = MathHelper.Lerp(1f - TransitionAlpha, 1f, pauseAlpha / 2);

                ScreenManager.FadeBackBufferToBlack(alpha);
            }
        }


        #endregion
    }
}
