#region Using Statements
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
    /// Screen for the gravity runner game: a title screen, ten levels played in order and five
    /// lives.
    /// </summary>
    public class GravityRunner : GameScreen
    {
        private Song music;
        private AudioEngine audioEngine;
        private WaveBank waveBank;
        private SoundBank soundBank;
        private SpriteFont font;
        private ContentManager content;
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        private Texture2D[] allTextures;
        private Level1 currentLevel;
        private runner player;
        /// <summary>
        /// Previous state of the controlling pad, compared against the current state so a held
        /// button fires only once.
        /// </summary>
        GamePadState prevpad = GamePad.GetState(PlayerIndex.One);
        GamePadState[] prevpads = new GamePadState[4];
        PlayerIndex controllingIndex = PlayerIndex.One; //this is the "Main" player, the one who can pause and reset.
        /// <summary>
        /// resetLevels fills only indices 0 to 9, and level n is at index n - 1.
        /// </summary>
        Level1[] allLevels = new Level1[20];
        int level = 1;
        int lives = 5;
        bool isLevelOver = false;
        bool playerDead = false;
        bool gameOver = false;
        bool winGame = false;
        bool isPaused = false;
        bool title = true;
        bool play = true; //true = player is playing, false = player is exiting
        
        public GravityRunner()
            : base()
        {
            //This section initializes the array of previous gamepad states for 4 gamepads
            prevpads[0] = GamePad.GetState(PlayerIndex.One);
            prevpads[1] = GamePad.GetState(PlayerIndex.Two);
            prevpads[2] = GamePad.GetState(PlayerIndex.Three);
            prevpads[3] = GamePad.GetState(PlayerIndex.Four);
        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(((Game)this.ScreenManager.Game).Services, "content");
            music = content.Load<Song>("GravityRunner//song");
            MediaPlayer.Play(music);
            MediaPlayer.Volume = .25f;
            MediaPlayer.IsRepeating = true;

            // The XACT engine must be updated every frame, which happens at the top of Update.
            audioEngine = new AudioEngine("Content//GravityRunner//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//GravityRunner//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//GravityRunner//Sound Bank.xsb");

            //This is where we load all of the levels.
            Texture2D[] list = {content.Load<Texture2D>("GravityRunner//block"),
                                    content.Load<Texture2D>("GravityRunner//char"),
                                    content.Load<Texture2D>("GravityRunner//Title"),
                                    content.Load<Texture2D>("GravityRunner//display"),
                                    content.Load<Texture2D>("GravityRunner//sign1"),
                                    content.Load<Texture2D>("GravityRunner//sign2"),
                                    content.Load<Texture2D>("GravityRunner//sign3"),
                                    content.Load<Texture2D>("GravityRunner//sign4"),
                                    content.Load<Texture2D>("GravityRunner//sign5"),
                                    content.Load<Texture2D>("GravityRunner//gameover"),
                                    content.Load<Texture2D>("GravityRunner//youwin"),
                                    content.Load<Texture2D>("GravityRunner//pause")};
            // Draw relies on this order: 0 block, 1 char, 2 title, 3 display, 4 to 8 signs, 9 game
            // over, 10 win, 11 pause.
            allTextures = list;

            //Load the font
            font = content.Load<SpriteFont>("runnerfont");

            currentLevel = new TitleLevel(allTextures[0], soundBank);
            player = new runner(allTextures[1], currentLevel, controllingIndex, soundBank);
            // Needs allTextures and soundBank to be loaded first.
            resetLevels();

            spriteBatch = this.ScreenManager.SpriteBatch;
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            audioEngine.Update();


            Controllers();                   //checks for gamepad input
            // Reassigned every frame because Controllers can replace currentLevel.
            player.LVL = currentLevel;
            isLevelOver = currentLevel.LevelOver;
            playerDead = player.Dead;
            // Dying with one life left is game over. Lives only drop when Start is pressed after a
            // death.
            if (playerDead && lives - 1 == 0)
                gameOver = true;
            // Finishing level 10 sets both isLevelOver and winGame, so the Start handler checks
            // winGame first.
            if (isLevelOver && level == 10)
                winGame = true;
            // Play freezes on a finished level, a death or a pause until Start is pressed.
            if (!isLevelOver && !playerDead && !isPaused)
            {
                player.Update(gameTime, title);
                currentLevel.Update(gameTime);
            }



        }

        /// <summary>
        /// On the title screen any of the four pads can move the selection, and the pad that
        /// presses A becomes controllingIndex. In game only controllingIndex is read.
        /// </summary>
        public void Controllers()
        {
            //This creates the array of gamepads and gets the state of each.
            GamePadState[] pads = new GamePadState[4];
            pads[0] = GamePad.GetState(PlayerIndex.One);
            pads[1] = GamePad.GetState(PlayerIndex.Two);
            pads[2] = GamePad.GetState(PlayerIndex.Three);
            pads[3] = GamePad.GetState(PlayerIndex.Four);

            //And then handle the state of the designated controlling player
            GamePadState pad = GamePad.GetState(controllingIndex);

            //Loop to check each gamepad for the title screen buttons
            for (int i = 0; i < pads.Length; ++i)
            {
                if (title)    //title screen events
                {
                    // A press counts only when the button is down now and was up on the previous
                    // frame.
                    if ((pads[i].IsButtonDown(Buttons.DPadUp) && prevpads[i].IsButtonUp(Buttons.DPadUp)) || (pads[i].IsButtonDown(Buttons.LeftThumbstickUp) && prevpads[i].IsButtonUp(Buttons.LeftThumbstickUp)))
                    {
                        if (!play)  //this makes sure a sound only plays if the user actually changes the selection
                        {
                            play = true;
                            soundBank.PlayCue("click");
                        }
                    }
                    else if ((pads[i].IsButtonDown(Buttons.DPadDown) && prevpads[i].IsButtonUp(Buttons.DPadDown)) || (pads[i].IsButtonDown(Buttons.LeftThumbstickDown) && prevpads[i].IsButtonUp(Buttons.LeftThumbstickDown)))
                    {
                        if (play)
                        {
                            play = false;
                            soundBank.PlayCue("click");
                        }
                    }

                    else if (pads[i].IsButtonDown(Buttons.A) && prevpads[i].IsButtonUp(Buttons.A))
                    {
                        if (play)
                        {
                            resetLevels();          //make sure all levels are reset whenever the player goes to the title screen, multiple playthroughs were being weird
                            title = false;
                            if (i == 0) controllingIndex = PlayerIndex.One;
                            else if (i == 1) controllingIndex = PlayerIndex.Two;
                            else if (i == 2) controllingIndex = PlayerIndex.Three;
                            else if (i == 3) controllingIndex = PlayerIndex.Four;
                            currentLevel = new Level1(allTextures[0], soundBank);  //These 5 lines initialize everything to the initial starting values
                            level = 1;
                            lives = 5;
                            isLevelOver = false;
                            playerDead = false;
                            gameOver = false;
                            soundBank.PlayCue("select");

                            player.pIndex = controllingIndex;
                            player.Y += 10;
                        }
                        else
                        {
                            LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
                                               new MainMenuScreen(false));
                            // Music is muted rather than stopped when leaving for the main menu.
                            MediaPlayer.Volume = 0f;
                            soundBank.PlayCue("back");
                        }
                    }
                }
            }

            if (!title)
            {
                // Back only works while paused. It returns to the title with a fresh runner.
                if ((pad.IsButtonDown(Buttons.Back) && prevpad.IsButtonUp(Buttons.Back)) && isPaused)  //go back to title screen (after pausing)
                {
                    soundBank.PlayCue("back");
                    playerDead = false;      //these 4 lines handle the death checks/game over checks
                    gameOver = false;
                    // The new runner is built with the old level. Update sets player.LVL to the
                    // new title level on the next frame.
                    player = new runner(allTextures[1], currentLevel, controllingIndex, soundBank);
                    title = true;
                    currentLevel = new TitleLevel(allTextures[0], soundBank);
                    isPaused = false;
                }
                else if (pad.IsButtonDown(Buttons.Start) && prevpad.IsButtonUp(Buttons.Start))
                {
                    // Levels are rebuilt before every branch, so a level re-entered after an
                    // advance or a death starts fresh.
                    resetLevels();
                    if (winGame)  //win stuff
                    {
                        soundBank.PlayCue("complete");
                        playerDead = false;              //these 4 lines handle the death checks/game over checks
                        gameOver = false;

                        player.Position = new Vector2(400, 300);

                        title = true;
                        currentLevel = new TitleLevel(allTextures[0], soundBank);
                        player = new runner(allTextures[1], currentLevel, controllingIndex, soundBank);
                        winGame = false;
                    }
                    else if (isLevelOver)   //if the level has ended
                    {
                        soundBank.PlayCue("select");
                        level++;
                        // After level++ this is index level - 1, so it fetches the next level from
                        // the newly reset array.
                        currentLevel = allLevels[level - 1];
                        if (player.Position.Y == 150)   //These 2 checks handle if the player moved up or down
                            player.Y = 160;            //a fix for getting stuck on the ceiling or top
                        if (player.Position.Y == 600)   //a fix for getting stuck on the floor or bottom
                            player.Y = 590;
                    }
                    else if (gameOver)             //handeling a game over
                    {
                        soundBank.PlayCue("back");
                        playerDead = false;              //these 4 lines handle the death checks/game over checks
                        gameOver = false;
                        
                        title = true;
                        currentLevel = new TitleLevel(allTextures[0], soundBank);
                        player = new runner(allTextures[1], currentLevel, controllingIndex, soundBank);
                    }
                    else if (playerDead)       //Handeling a player death
                    {
                        soundBank.PlayCue("select");
                        playerDead = false;      
                        player = new runner(allTextures[1], currentLevel, controllingIndex, soundBank);
                        // Taken from the array that was just reset, so the same level restarts
                        // from the beginning.
                        currentLevel = allLevels[level - 1];
                        lives--;
                    }
                    else      //pause button
                    {
                        // Start with no finished level, death or game over pending only toggles
                        // pause.
                        isPaused = !isPaused;
                        soundBank.PlayCue("click");
                    }
                    
                }
            }

            /*This is after all the controls are done - we take the current
            state of the gamepad and make it the "old" state so next time we
            can know for sure if a button is down but wasn't before or vice versa*/
            for (int i = 0; i < pads.Length; ++i)
                prevpads[i] = pads[i];
            // Saved only after all handling, so every check this frame compares against the
            // previous frame.
            prevpad = pad;
        }

        /// <summary>
        /// Builds new level objects so timers and layouts restart. Level n is at index n - 1.
        /// </summary>
        public void resetLevels()
        {
            allLevels[0] = new Level1(allTextures[0], soundBank);
            allLevels[1] = new Level2(allTextures[0], soundBank);
            allLevels[2] = new Level3(allTextures[0], soundBank);
            allLevels[3] = new Level4(allTextures[0], soundBank);
            allLevels[4] = new Level5(allTextures[0], soundBank);
            allLevels[5] = new Level6(allTextures[0], soundBank);
            allLevels[6] = new Level7(allTextures[0], soundBank);
            allLevels[7] = new Level8(allTextures[0], soundBank);
            allLevels[8] = new Level9(allTextures[0], soundBank);
            allLevels[9] = new Level10(allTextures[0], soundBank);
        }

        public override void Draw(GameTime gameTime)
        {
            Rectangle screen = new Rectangle(0, 0, 1000, 800);
            Color color = Color.White;

            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);
            spriteBatch.Begin();
            currentLevel.draw(spriteBatch);         //this draws the level

            player.draw(spriteBatch);               //this draws the player

            if (title)
                spriteBatch.Draw(allTextures[2], screen, Color.White); //this draws gravity runner title screen
            else
                spriteBatch.Draw(allTextures[3], screen, Color.White);   //this draws the display


            // Only one overlay is drawn, in priority order: game over, then death, then pause,
            // then the level's sign.
            if (gameOver)
                spriteBatch.Draw(allTextures[9], screen, Color.White);  //for a game over screen
            else if (playerDead)
                spriteBatch.Draw(allTextures[8], screen, Color.White);     //this is drawn whenever a player dies
            else if (isPaused)
                spriteBatch.Draw(allTextures[11], screen, Color.White); //this is drawn when the player is paused
            else if (currentLevel.Show)
                spriteBatch.Draw(allTextures[currentLevel.ShowNum + 4], screen, Color.White); //this is drawn in some levels

            //All this below is for showing the current level and lives, with the exception of displaying the win screen at the end after beating level 10
            if (playerDead)
                spriteBatch.DrawString(font, "Level: " + level + "        Lives: " + (lives - 1), new Vector2(175, 50), Color.Black);
            else if (winGame)
                spriteBatch.Draw(allTextures[10], screen, Color.White);
            else if (isLevelOver)
            {
                // Shows the next level number because level is only incremented once Start is
                // pressed.
                spriteBatch.DrawString(font, "Level: " + (level + 1) + "        Lives: " + (lives), new Vector2(175, 50), Color.Black);
                spriteBatch.Draw(allTextures[7], screen, Color.White);
            }
            else
                spriteBatch.DrawString(font, "Level: " + level + "        Lives: " + lives, new Vector2(175, 50), Color.Black);


            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
