/*
 * Runs a lawn game as one GameScreen with a title menu, an arcade mode where the player's runner
 * faces one enemy per level, and a score mode of five rounds played alone. Each Update first polls
 * all four gamepads through ControllerOne to ControllerFour. These handlers move a shared set of
 * boolean flags between the title, start prompt, play, pause and result states. The board
 * simulation runs only while every blocking flag is clear. During play, runners drop a bomb on the
 * tile they just left every fifth update, and a drop onto an existing bomb records a dead spot
 * instead. Draw paints the board, then the overlay for whichever flags are set, and the title
 * image last.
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
    /// All game state lives in the fields below and is shared by the four controller handlers,
    /// Update and Draw. A change made by one handler is seen by the handlers that run after it in
    /// the same frame.
    /// </summary>
    public class LawnRunner : GameScreen
    {
        //content
        Song music;
        /// <summary>
        /// XACT audio objects created at the end of LoadContent. The engine is pumped once per
        /// frame in Update. The sound bank plays the menu cues named back, move and select.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        /// <summary>
        /// Every controller handler plays its cues from this bank, so it must be loaded before the
        /// first Update.
        /// </summary>
        SoundBank soundBank;
        /// <summary>
        /// Font for the score, lives, level and rounds text that Draw writes over the result and
        /// pause panels.
        /// </summary>
        SpriteFont font;
        /// <summary>
        /// Created on the first LoadContent with root directory content. The controller handlers
        /// also load the box texture through it each time they build runners, so it must stay
        /// loaded while the screen is active.
        /// </summary>
        ContentManager content;
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Taken from the ScreenManager in LoadContent rather than created here, so Draw uses the
        /// batch the screen manager provides.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// Indexed by position in LoadContent: 0 bomb, 1 background, 2 broken box, 3 dirt patch, 4
        /// start prompt, 5 round-over panel, 6 result panel for both winRound and lose, 7 and 19
        /// the two game-over panels, 8 and 9 the pause images, 10 to 17 the title images, 18 the
        /// arcade win panel. Update and Draw use these numbers directly, so inserting into the load
        /// list shifts every later index.
        /// </summary>
        Texture2D[] allTextures;
        /// <summary>
        /// The pad allowed to pause, move in the pause menu and confirm start prompts and result
        /// screens. It is set to whichever pad pressed A to start a mode.
        /// </summary>
        PlayerIndex controllingIndex = PlayerIndex.One;
        /// <summary>
        /// Last frame's state for each pad, so an action fires only on the frame a button goes from
        /// up to down. Each handler stores its pad's state as its final step. These fields are read
        /// when the screen object is constructed, so a button already held at that moment does not
        /// register until it is released and pressed again.
        /// </summary>
        GamePadState prevpad1 = GamePad.GetState(PlayerIndex.One);
        GamePadState prevpad2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState prevpad3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState prevpad4 = GamePad.GetState(PlayerIndex.Four);

        /// <summary>
        /// Runners on the board. Index 0 is the player's runner, because every path that fills the
        /// list adds it first, and Update reads bombRunners[0].isDead. In arcade mode index 1 is
        /// the level's enemy.
        /// </summary>
        List<BombRunner> bombRunners = new List<BombRunner>();
        /// <summary>
        /// Bombs dropped this round, each placed 25 pixels behind a runner. A new bomb is added
        /// only when no existing bomb has exactly that position, so each tile holds at most one.
        /// </summary>
        List<Bomb> bombs = new List<Bomb>();
        /// <summary>
        /// 25 by 25 rectangles marking tiles where a runner tried to drop onto an existing bomb.
        /// Each corner position is recorded once. These tiles are drawn with the dirt texture and
        /// count against the score.
        /// </summary>
        List<Rectangle> deadSpots = new List<Rectangle>();
        /// <summary>
        /// Rises by 5 on each play update and is reset once it reaches 25, so the drop tick comes
        /// on every fifth update: 5, 10, 15, 20, 25, then back to 0.
        /// </summary>
        int steps = 0;
        /// <summary>
        /// isTitle, startRound, roundOver, gameOver, winRound, lose, isPaused and wonArcade each
        /// block the play step in Update. The board moves only when all eight are false.
        /// </summary>
        bool isTitle = true;
        /// <summary>
        /// Highlighted title option. Adding 10 gives the title texture. The range is 0 to 2 on the
        /// main page, 3 and 4 on the players page, 5 and 6 on the mode page, and 7 on the controls
        /// page.
        /// </summary>
        int titleNum = 0;
        /// <summary>
        /// Current title page: main, players, mode or controls. Left and right use it to pick the
        /// clamp range for titleNum, and B checks it to decide whether to return to main.
        /// </summary>
        string titleMenu = "main";
        bool startRound = false;
        bool roundOver = false;
        /// <summary>
        /// Score-mode total, updated when a round end is confirmed with A. A round adds 50 for each
        /// bomb not matched by a dead spot and subtracts 50 for each dead spot. Returning to the
        /// title resets it to 0.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Rounds left in score mode. Starting that mode sets it to 5, and each confirmed round end
        /// lowers it by one. Reaching 0 sets gameOver. Draw shows rounds - 1 as the rounds still to
        /// come after the current one.
        /// </summary>
        int rounds = 5;
        /// <summary>
        /// Arcade level, counted from 1. enemyList[lvl - 1] is the opponent for the level. Reaching
        /// 20 sets wonArcade.
        /// </summary>
        int lvl = 1;
        /// <summary>
        /// True only while an arcade run is active. It decides whether a dead spot removes the
        /// runner that made it, and whether the player's death costs a life or simply ends the
        /// round.
        /// </summary>
        bool isArcade = false;
        bool gameOver = false;
        bool winRound = false;
        /// <summary>
        /// Arcade lives, reset to 5 on each return to the title. A death with lives above 0 sets
        /// lose, and the retry subtracts one. A death at 0 sets gameOver. Starting from 5, five
        /// deaths can be retried and the sixth ends the run.
        /// </summary>
        int lives = 5;
        bool lose = false;
        bool wonArcade = false;
        /// <summary>
        /// Counts arcade wins that were confirmed with A. This class only increments it.
        /// </summary>
        int gamesCompleted = 0;
        bool isPaused = false;
        /// <summary>
        /// Pause menu selection. 0 resumes play and 1 quits to the title. Draw also uses it to pick
        /// pause texture 8 or 9.
        /// </summary>
        int pauseNum = 0;
        /// <summary>
        /// Twenty enemy slots, one per arcade level. LoadContent fills only slots 0 to 8. Slots 9
        /// to 19 stay null until a win or lose in a controller handler rebuilds the whole array.
        /// That rebuild always comes before lvl can rise above 1, so lvl - 1 never reaches a null
        /// slot.
        /// </summary>
        BombRunner[] enemyList = new BombRunner[20];
        /// <summary>
        /// Does no work. Content, sounds, music and the first enemies are all created in
        /// LoadContent.
        /// </summary>
        public LawnRunner()
        { }
        /// <summary>
        /// Loads every asset the screen needs, fills the first enemy slots and starts the music. It
        /// must run before Update or Draw, because both use allTextures, soundBank, audioEngine and
        /// spriteBatch directly.
        /// </summary>
        public override void LoadContent()
        {
            //load content
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");

            // Appending to this list is harmless. Inserting or reordering shifts the fixed indices
            // that Update and Draw rely on, such as 2 for the broken box, 3 for dirt and 10 to 17
            // for the title images.
            allTextures = new Texture2D[] {
                content.Load<Texture2D>("Lawnrunner//bomb"),
                content.Load<Texture2D>("Lawnrunner//background"),
                content.Load<Texture2D>("Lawnrunner//brokenbox"),
                content.Load<Texture2D>("Lawnrunner//dirtpatch"),
                content.Load<Texture2D>("Lawnrunner//start"),
                content.Load<Texture2D>("Lawnrunner//roundOver"),
                content.Load<Texture2D>("Lawnrunner//lose"),
                content.Load<Texture2D>("Lawnrunner//GameOver"),
                content.Load<Texture2D>("Lawnrunner//pause1"),
                content.Load<Texture2D>("Lawnrunner//pause2"),
                content.Load<Texture2D>("Lawnrunner//title1"),
                content.Load<Texture2D>("Lawnrunner//title2"),
                content.Load<Texture2D>("Lawnrunner//title3"),
                content.Load<Texture2D>("Lawnrunner//title21"),
                content.Load<Texture2D>("Lawnrunner//title22"),
                content.Load<Texture2D>("Lawnrunner//title31"),
                content.Load<Texture2D>("Lawnrunner//title32"),
                content.Load<Texture2D>("Lawnrunner//title4"),
                content.Load<Texture2D>("Lawnrunner//arcadewin"),
                content.Load<Texture2D>("Lawnrunner//GameOver2")
            };
            // The font asset sits at the content root, not in the Lawnrunner folder like the
            // textures.
            font = content.Load<SpriteFont>("lawnfont");
            // spriteBatch is borrowed here and not created, so it is not disposed by this screen.
            spriteBatch = ScreenManager.SpriteBatch;
            // Levels 1 to 9 get these enemy kinds: two LawnEnemy, two LawnEnemy2 and five
            // LawnEnemy3. All start at (500, 400), while the player's runner is placed at (300,
            // 200) by the controller handlers. Every enemy is built with PlayerIndex.One whatever
            // pad is in control.
            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
            // Music starts as soon as the screen loads, at a quarter of full volume, and loops.
            // The quit option on the title sets the volume to 0 rather than stopping playback.
            music = content.Load<Song>("Lawnrunner//Mower");
            MediaPlayer.Play(music);
            MediaPlayer.Volume = .25f;
            MediaPlayer.IsRepeating = true;

            // The XACT engine, wave bank and sound bank are opened from fixed relative paths
            // instead of through the content manager, so content.Unload does not release them. The
            // banks need the engine created first.
            audioEngine = new AudioEngine("Content//Lawnrunner//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Lawnrunner//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Lawnrunner//Sound Bank.xsb");
        }

        /// <summary>
        /// Releases the textures, font and song loaded through this screen's own content manager.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// Per-frame order: pump the audio engine, handle the four pads from One to Four, then
        /// advance the board only if no menu, overlay or pause flag is set. The focus and cover
        /// parameters are not consulted, so pads are read even while another screen covers this
        /// one.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // XACT needs regular engine updates for cues to start and finish. Calling it before
            // the handlers lets cues queued last frame progress.
            audioEngine.Update();
            // Input runs before the simulation, so a state change made by a press, such as pausing
            // or dismissing the start prompt, takes effect in the same frame. Because pads are
            // handled in a fixed order, a change made by pad One is already visible to pad Two's
            // handler.
            ControllerOne();
            ControllerTwo();
            ControllerThree();
            ControllerFour();

            // The play step. startRound is among the blocking flags, so the board stays frozen
            // behind the start prompt until the controlling pad presses A.
            if (!isTitle && !startRound && !roundOver && !gameOver && !winRound && !lose && !isPaused && !wonArcade)
            {
                // Counts toward the drop tick. Reaching 25 takes five play updates, and pausing or
                // any overlay stops the count where it is.
                steps += 5;
                // Each runner moves, then on a drop tick places a bomb on the tile it just left,
                // chosen from prevDirection. A runner going right drops 25 pixels to its left,
                // left drops to its right, up drops below and down drops above. Example: a runner
                // at (300, 200) moving right targets (275, 200).
                foreach (BombRunner b in bombRunners)
                {
                    bool another;

                    // Two Update overloads run for each runner. The first takes only the time. The
                    // second also receives the shared bombs and runners lists, so runners can
                    // react to the board.
                    b.Update(gameTime);
                    b.Update(gameTime, bombs, bombRunners);
                    // Checked for every runner before steps is reset after the loop, so all
                    // runners drop on the same tick.
                    if (steps == 25)
                    {
                        if (b.prevDirection.Equals("right"))
                        {
                            // Looks for an existing bomb at the target tile. Positions are
                            // compared as exact Vector2 values, so only a bomb at exactly that
                            // point counts.
                            another = false;
                            for (int i = 0; i < bombs.Count; i++)
                            {
                                if (bombs[i].Position.Equals(new Vector2(b.Position.X - 25, b.Position.Y)))
                                { another = true; }
                            }
                            if (!another)
                                bombs.Add(new Bomb(allTextures[0], new Vector2(b.Position.X - 25, b.Position.Y)));
                            else
                            {
                                // The tile already has a bomb, so it becomes a dead spot unless
                                // one is already recorded at the same corner. A repeat visit
                                // therefore adds nothing.
                                another = false;
                                for (int i = 0; i < deadSpots.Count; i++)
                                {
                                    if (new Vector2(deadSpots[i].X, deadSpots[i].Y).Equals(new Vector2(b.Position.X - 25, b.Position.Y)))
                                    { another = true; }
                                }
                                if (!another)
                                {
                                    // The rectangle's corner is the target tile, and its 25 by 25
                                    // size matches the bomb spacing.
                                    deadSpots.Add(new Rectangle((int)b.Position.X - 25, (int)b.Position.Y, 25, 25));
                                    if(isArcade){
                                        // In arcade mode the runner that hit a bomb leaves the
                                        // board. break exits the foreach at once, because
                                        // continuing to enumerate a List after Remove throws. It
                                        // also skips the remaining runners and the 676 check for
                                        // this update.
                                        bombRunners.Remove(b);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (b.prevDirection.Equals("left"))
                        {
                            // Mirror of the right case with the target 25 pixels to the right of
                            // the runner.
                            another = false;
                            for (int i = 0; i < bombs.Count; i++)
                            {
                                // Example: a runner at (300, 200) moving left targets (325, 200).
                                if (bombs[i].Position.Equals(new Vector2(b.Position.X + 25, b.Position.Y)))
                                { another = true; }
                            }
                            if (!another)
                                bombs.Add(new Bomb(allTextures[0], new Vector2(b.Position.X + 25, b.Position.Y)));
                            else
                            {
                                // Dead-spot handling is the same as in the right case, using the
                                // tile to the runner's right.
                                another = false;
                                for (int i = 0; i < deadSpots.Count; i++)
                                {
                                    if (new Vector2(deadSpots[i].X, deadSpots[i].Y).Equals(new Vector2(b.Position.X + 25, b.Position.Y)))
                                    {
                                        another = true;
                                    }
                                }
                                if (!another)
                                {
                                    deadSpots.Add(new Rectangle((int)b.Position.X + 25, (int)b.Position.Y, 25, 25));
                                    if (isArcade)
                                    {
                                        bombRunners.Remove(b);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (b.prevDirection.Equals("up"))
                        {
                            // Mirror of the right case with the target 25 pixels below the runner,
                            // since screen Y grows downward.
                            another = false;
                            for (int i = 0; i < bombs.Count; i++)
                            {
                                if (bombs[i].Position.Equals(new Vector2(b.Position.X, b.Position.Y + 25)))
                                { another = true; }
                            }
                            if (!another)
                                bombs.Add(new Bomb(allTextures[0], new Vector2(b.Position.X, b.Position.Y + 25)));
                            else
                            {
                                another = false;
                                for (int i = 0; i < deadSpots.Count; i++)
                                {
                                    // Dead-spot check for the tile below. Example: a runner at
                                    // (300, 200) moving up uses the corner (300, 225).
                                    if (new Vector2(deadSpots[i].X, deadSpots[i].Y).Equals(new Vector2(b.Position.X, b.Position.Y + 25)))
                                    {
                                        another = true;
                                    }
                                }
                                if (!another)
                                {
                                    deadSpots.Add(new Rectangle((int)b.Position.X, (int)b.Position.Y + 25, 25, 25));
                                    if (isArcade)
                                    {
                                        bombRunners.Remove(b);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (b.prevDirection.Equals("down"))
                        {
                            // Mirror of the right case with the target 25 pixels above the runner.
                            another = false;
                            for (int i = 0; i < bombs.Count; i++)
                            {
                                if (bombs[i].Position.Equals(new Vector2(b.Position.X, b.Position.Y - 25)))
                                { another = true; }
                            }
                            if (!another)
                                bombs.Add(new Bomb(allTextures[0], new Vector2(b.Position.X, b.Position.Y - 25)));
                            else
                            {
                                another = false;
                                for (int i = 0; i < deadSpots.Count; i++)
                                {
                                    // Dead-spot check for the tile above. Example: a runner at
                                    // (300, 200) moving down uses the corner (300, 175).
                                    if (new Vector2(deadSpots[i].X, deadSpots[i].Y).Equals(new Vector2(b.Position.X, b.Position.Y - 25)))
                                    {
                                        another = true;
                                    }
                                }
                                if (!another)
                                {
                                    deadSpots.Add(new Rectangle((int)b.Position.X, (int)b.Position.Y - 25, 25, 25));
                                    if (isArcade)
                                    {
                                        bombRunners.Remove(b);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The round ends once the bomb list holds exactly 676 entries. The check runs
                    // after each runner, so the flag can be set mid-loop while the remaining
                    // runners still update this frame.
                    if (bombs.Count == 676)
                        roundOver = true;
                }
                // Index 0 is the player's runner. Its death swaps its texture to the broken box.
                // In arcade mode a death sets lose while lives remain and gameOver at 0 lives. In
                // score mode it only ends the round. Example: with lives at 2, lose is set and the
                // retry lowers lives to 1.
                if (bombRunners[0].isDead)
                {
                    bombRunners[0].tex = allTextures[2];
                    if (isArcade)
                    {
                        if (lives > 0)
                            lose = true;
                        else
                            gameOver = true;
                    }
                    else
                        roundOver = true;
                }
                // Arcade removals eventually leave a single runner. If it is the player, the round
                // is won. Otherwise the player was removed, and the outcome depends on lives as in
                // the death check above.
                if (isArcade)
                {
                    // The survivor is identified by comparing ToString with the full name of the
                    // player's type. The check depends on ToString returning that name for the
                    // player's runner and a different string for the enemy kinds.
                    if (bombRunners.Count == 1 && bombRunners[0].ToString().Equals("GameStateManagement.BombRunner"))
                        winRound = true;
                    else if (bombRunners.Count == 1 && lives > 0)
                    {
                        // Losing by removal uses the same lose flag as losing by death, so the
                        // retry path in the controller handlers is shared.
                        lose = true;
                    }
                    else if (bombRunners.Count == 1)
                        gameOver = true;
                }
                // Reset after the runner loop so every runner saw the same tick value. The break
                // above exits only the foreach, so this reset still runs on an update where a
                // runner was removed.
                if (steps == 25)
                    steps = 0;
            }
        }

        /// <summary>
        /// Handles pad One. ControllerTwo to ControllerFour apply the same rules to their own pads.
        /// Pausing, pause navigation and in-game confirmations respond only when this pad is
        /// controllingIndex. Title navigation and title selection respond to any pad, so whichever
        /// pad starts a mode takes control. Every action compares against prevpad1 so it fires only
        /// on a fresh press.
        /// </summary>
        public void ControllerOne()
        {
            // Read the controller state
            GamePadState pad0 = GamePad.GetState(PlayerIndex.One);

            //One
            if (controllingIndex == PlayerIndex.One)
            {
                // Start pauses during play or during the start prompt, but not on the title,
                // result screens or while already paused, and it never unpauses. This chain is
                // separate from the Right/Left/B/A chain below, so Start and A can both act in one
                // frame.
                if ((pad0.IsButtonDown(Buttons.Start)) && (prevpad1.IsButtonUp(Buttons.Start)))
                {
                    if (!isTitle && !roundOver && !gameOver && !winRound && !lose && !isPaused && !wonArcade)
                    {
                        isPaused = true;
                        soundBank.PlayCue("back");
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickUp)) && (prevpad1.IsButtonUp(Buttons.LeftThumbstickUp))) || ((pad0.IsButtonDown(Buttons.DPadUp)) && (prevpad1.IsButtonUp(Buttons.DPadUp))))
                {
                    // Up selects resume and down selects quit. The move cue plays only when the
                    // selection actually changes, so repeated presses on the same option are
                    // silent.
                    if (isPaused)
                    {
                        if (pauseNum == 1)
                            soundBank.PlayCue("move");
                        pauseNum = 0;
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickDown)) && (prevpad1.IsButtonUp(Buttons.LeftThumbstickDown))) || ((pad0.IsButtonDown(Buttons.DPadDown)) && (prevpad1.IsButtonUp(Buttons.DPadDown))))
                {
                    // Down moves to the quit option, which the A branch below treats as abandoning
                    // the run.
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            soundBank.PlayCue("move");
                        pauseNum = 1;
                    }
                }
            }
            //Right
            if (((pad0.IsButtonDown(Buttons.LeftThumbstickRight)) && (prevpad1.IsButtonUp(Buttons.LeftThumbstickRight))) || ((pad0.IsButtonDown(Buttons.DPadRight)) && (prevpad1.IsButtonUp(Buttons.DPadRight))))
            {
                // On the title, right moves the highlight and clamps it to the current page, with
                // a maximum of 2 on main, 4 on players and 6 on mode. The cue plays only when the
                // new value stayed in range. Example: on the mode page at 6, titleNum becomes 7,
                // is clamped back to 6, and no cue plays.
                if (isTitle)
                {
                    titleNum++;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum > 2)
                            titleNum = 2;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum > 4)
                            titleNum = 4;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum > 6)
                            titleNum = 6;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //Left
            else if (((pad0.IsButtonDown(Buttons.LeftThumbstickLeft)) && (prevpad1.IsButtonUp(Buttons.LeftThumbstickLeft))) || ((pad0.IsButtonDown(Buttons.DPadLeft)) && (prevpad1.IsButtonUp(Buttons.DPadLeft))))
            {
                // Mirror of right, with minimums of 0 on main, 3 on players and 5 on mode. The
                // controls page stays pinned to 7 in both directions.
                if (isTitle)
                {
                    titleNum--;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum < 0)
                            titleNum = 0;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum < 3)
                            titleNum = 3;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum < 5)
                            titleNum = 5;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //B
            else if ((pad0.IsButtonDown(Buttons.B)) && (prevpad1.IsButtonUp(Buttons.B)))
            {
                // B from any sub-page returns to the main page with the first option highlighted.
                // On the main page, and outside the title, it does nothing.
                if (isTitle)
                {
                    if (titleMenu.Equals("players"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("controls"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                }
            }
            //Select/A
            else if (((pad0.IsButtonDown(Buttons.A)) && (prevpad1.IsButtonUp(Buttons.A))))
            {
                // Captured before the control block can set isTitle. An A press that returns to
                // the title from pause or a result screen is then not also read as a title
                // selection in the same frame, where the freshly reset titleNum 0 would jump
                // straight to the mode page.
                bool wasTitle = isTitle;
                if (controllingIndex == PlayerIndex.One)
                {
                    // While paused, option 0 just resumes. Option 1 abandons the run: it clears
                    // the lists and resets level, lives, score, mode and flags back to the title's
                    // main page. The select cue plays in both cases.
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            isPaused = false;
                        else
                        {
                            pauseNum = 0;
                            isPaused = false;
                            isTitle = true;
                            lvl = 1;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            titleNum = 0;
                            titleMenu = "main";
                            gameOver = false;
                            isArcade = false;
                            score = 0;
                            wonArcade = false;
                            startRound = false;
                            lives = 5;
                        }
                        soundBank.PlayCue("select");
                    }
                    else if (wonArcade || gameOver)
                    {
                        if (wonArcade)
                            gamesCompleted++;
                        wonArcade = false;
                        pauseNum = 0;
                        isPaused = false;
                        isTitle = true;
                        lvl = 1;
                        bombs.Clear();
                        deadSpots.Clear();
                        bombRunners.Clear();
                        steps = 0;
                        titleNum = 0;
                        titleMenu = "main";
                        isArcade = false;
                        score = 0;
                        gameOver = false;
                        lives = 5;
                        soundBank.PlayCue("select");
                    }
                    else
                    {
                        // If none of win, lose or round over is set, A only clears startRound, so
                        // the prompt disappears and play begins. A win advances the level after
                        // rebuilding the enemy array with new objects: slots 0 and 1 LawnEnemy, 2
                        // and 3 LawnEnemy2, 4 to 8 LawnEnemy3 and 9 onward LawnEnemy4, all at
                        // (500, 400).
                        if (winRound)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            // Fills every slot from 9 to the end of the array, which is 11 slots
                            // for 20.
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            winRound = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            // Example: winning level 2 makes lvl 3 and adds enemyList[2], a
                            // LawnEnemy2. Winning level 19 makes lvl 20, sets wonArcade and still
                            // adds enemyList[19], which is in range. The wonArcade flag then keeps
                            // the play step from running.
                            lvl++;
                            if (lvl == 20)
                                wonArcade = true;
                            steps = 0;
                            // The player's runner is added before the enemy so it stays at index 0
                            // for the death check in Update.
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.One));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (lose)
                        {
                            // A retry of the same level with freshly built enemies and one life
                            // fewer. lvl is unchanged, so enemyList[lvl - 1] gives the same kind
                            // of opponent as before, as a new object.
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            lose = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            // Lives are spent here on confirmation rather than when the death is
                            // detected. This is why the lose panel shows lives minus one.
                            lives--;
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.One));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (roundOver)
                        {
                            // Ends a score-mode round. The round's delta is added to score from
                            // the lists before they are cleared, then a new round starts with only
                            // the player's runner. Example: 120 bombs and 20 dead spots give (100
                            // * 50) - (20 * 50) = 4000.
                            startRound = true;
                            roundOver = false;
                            score += ((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50);
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.One));
                            // rounds starts at 5, so the fifth confirmed round end brings it to 0.
                            // The game-over panel then replaces the start prompt. The runner added
                            // just above remains, but the gameOver flag blocks play.
                            rounds--;
                            if (rounds == 0)
                            {
                                startRound = false;
                                gameOver = true;
                            }
                            soundBank.PlayCue("select");
                        }
                        else if (startRound)
                            startRound = false;
                    }
                }
                // Title actions by highlighted option: 0 and 3 open the mode page at option 5, 1
                // opens the controls page, 2 leaves for the main menu, 5 starts arcade mode and 6
                // starts score mode. Options 4 and 7 do nothing.
                if (wasTitle)
                {
                    if (titleNum == 0)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 1)
                    {
                        // The controls page has a single position, 7, which left and right keep
                        // fixed until B returns to main.
                        titleMenu = "controls";
                        titleNum = 7;
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 2)
                    {
                        // Replaces this screen through the loading screen with a background and
                        // the main menu. Because the music keeps playing, its volume is set to 0
                        // instead.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                    else if (titleNum == 3)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 5)
                    {
                        // Starting arcade rebuilds slot 0 so the first enemy is a new object. lvl
                        // is already 1 here, because every path back to the title resets it, so
                        // enemyList[lvl - 1] is that enemy. The pad that pressed A becomes
                        // controllingIndex.
                        enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.One));
                        bombRunners.Add(enemyList[lvl - 1]);
                        isArcade = true;
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        lives = 5;
                        steps = 0;
                        lvl = 1;
                        soundBank.PlayCue("select");
                        controllingIndex = PlayerIndex.One;
                    }
                    else if (titleNum == 6)
                    {
                        // Starting score mode places only the player's runner and sets five
                        // rounds. isArcade is still false from the title reset, so dead spots do
                        // not remove runners and the player's death ends just the round.
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.One));
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        soundBank.PlayCue("select");
                        steps = 0;
                        rounds = 5;
                        controllingIndex = PlayerIndex.One;
                    }
                }
            }

            // Stored last so the next frame's edge checks compare against this frame's buttons.
            prevpad1 = pad0;
        }

        /// <summary>
        /// Same rules as ControllerOne for pad Two, with prevpad2 as its history. Runners it
        /// creates receive PlayerIndex.Two, while enemies are still built with PlayerIndex.One.
        /// </summary>
        public void ControllerTwo()
        {
            // Read the controller state
            GamePadState pad0 = GamePad.GetState(PlayerIndex.Two);

            //Two
            if (controllingIndex == PlayerIndex.Two)
            {
                // Reached only when pad Two holds control, which happens after it started the
                // current mode from the title.
                if ((pad0.IsButtonDown(Buttons.Start)) && (prevpad2.IsButtonUp(Buttons.Start)))
                {
                    if (!isTitle && !roundOver && !gameOver && !winRound && !lose && !isPaused && !wonArcade)
                    {
                        isPaused = true;
                        soundBank.PlayCue("back");
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickUp)) && (prevpad2.IsButtonUp(Buttons.LeftThumbstickUp))) || ((pad0.IsButtonDown(Buttons.DPadUp)) && (prevpad2.IsButtonUp(Buttons.DPadUp))))
                {
                    if (isPaused)
                    {
                        if (pauseNum == 1)
                            soundBank.PlayCue("move");
                        pauseNum = 0;
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickDown)) && (prevpad2.IsButtonUp(Buttons.LeftThumbstickDown))) || ((pad0.IsButtonDown(Buttons.DPadDown)) && (prevpad2.IsButtonUp(Buttons.DPadDown))))
                {
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            soundBank.PlayCue("move");
                        pauseNum = 1;
                    }
                }
            }
            //Right
            if (((pad0.IsButtonDown(Buttons.LeftThumbstickRight)) && (prevpad2.IsButtonUp(Buttons.LeftThumbstickRight))) || ((pad0.IsButtonDown(Buttons.DPadRight)) && (prevpad2.IsButtonUp(Buttons.DPadRight))))
            {
                if (isTitle)
                {
                    // Pad Two can move the title highlight even while another pad holds control,
                    // because this branch does not check controllingIndex.
                    titleNum++;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum > 2)
                            titleNum = 2;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum > 4)
                            titleNum = 4;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum > 6)
                            titleNum = 6;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //Left
            else if (((pad0.IsButtonDown(Buttons.LeftThumbstickLeft)) && (prevpad2.IsButtonUp(Buttons.LeftThumbstickLeft))) || ((pad0.IsButtonDown(Buttons.DPadLeft)) && (prevpad2.IsButtonUp(Buttons.DPadLeft))))
            {
                if (isTitle)
                {
                    titleNum--;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum < 0)
                            titleNum = 0;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum < 3)
                            titleNum = 3;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum < 5)
                            titleNum = 5;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //B
            else if ((pad0.IsButtonDown(Buttons.B)) && (prevpad2.IsButtonUp(Buttons.B)))
            {
                if (isTitle)
                {
                    if (titleMenu.Equals("players"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("controls"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                }
            }
            //Select/A
            else if (((pad0.IsButtonDown(Buttons.A)) && (prevpad2.IsButtonUp(Buttons.A))))
            {
                // Read before the control check, so pad Two can pick title options, and thereby
                // take control, no matter which pad held it before.
                bool wasTitle = isTitle;
                if (controllingIndex == PlayerIndex.Two)
                {
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            isPaused = false;
                        else
                        {
                            pauseNum = 0;
                            isPaused = false;
                            isTitle = true;
                            lvl = 1;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            titleNum = 0;
                            titleMenu = "main";
                            gameOver = false;
                            isArcade = false;
                            score = 0;
                            wonArcade = false;
                            startRound = false;
                            lives = 5;
                        }
                        soundBank.PlayCue("select");
                    }
                    else if (wonArcade || gameOver)
                    {
                        if (wonArcade)
                            gamesCompleted++;
                        wonArcade = false;
                        pauseNum = 0;
                        isPaused = false;
                        isTitle = true;
                        lvl = 1;
                        bombs.Clear();
                        deadSpots.Clear();
                        bombRunners.Clear();
                        steps = 0;
                        titleNum = 0;
                        titleMenu = "main";
                        isArcade = false;
                        score = 0;
                        gameOver = false;
                        lives = 5;
                        soundBank.PlayCue("select");
                    }
                    else
                    {
                        if (winRound)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            winRound = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            lvl++;
                            if (lvl == 20)
                                wonArcade = true;
                            steps = 0;
                            // The new player runner is tied to pad Two, matching the pad that
                            // started arcade mode.
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Two));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (lose)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            lose = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            lives--;
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Two));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (roundOver)
                        {
                            startRound = true;
                            roundOver = false;
                            // Same score delta as pad One's handler, so whichever pad confirms,
                            // the total changes identically.
                            score += ((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50);
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Two));
                            rounds--;
                            if (rounds == 0)
                            {
                                startRound = false;
                                gameOver = true;
                            }
                            soundBank.PlayCue("select");
                        }
                        else if (startRound)
                            startRound = false;
                    }
                }
                if (wasTitle)
                {
                    if (titleNum == 0)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 1)
                    {
                        titleMenu = "controls";
                        titleNum = 7;
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 2)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                    else if (titleNum == 3)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 5)
                    {
                        enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Two));
                        bombRunners.Add(enemyList[lvl - 1]);
                        isArcade = true;
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        lives = 5;
                        steps = 0;
                        lvl = 1;
                        soundBank.PlayCue("select");
                        // From this point, pause and result confirmations listen only to pad Two.
                        controllingIndex = PlayerIndex.Two;
                    }
                    else if (titleNum == 6)
                    {
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Two));
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        soundBank.PlayCue("select");
                        steps = 0;
                        rounds = 5;
                        controllingIndex = PlayerIndex.Two;
                    }
                }
            }

            // Pad Two's history is kept apart from the other pads, so a press on one pad never
            // masks a press on another.
            prevpad2 = pad0;
        }

        /// <summary>
        /// Same rules as ControllerOne for pad Three, using prevpad3. The runners it builds carry
        /// PlayerIndex.Three.
        /// </summary>
        public void ControllerThree()
        {
            // Read the controller state
            GamePadState pad0 = GamePad.GetState(PlayerIndex.Three);

            //Three
            if (controllingIndex == PlayerIndex.Three)
            {
                // Pausing from pad Three requires that pad Three started the current mode.
                if ((pad0.IsButtonDown(Buttons.Start)) && (prevpad3.IsButtonUp(Buttons.Start)))
                {
                    if (!isTitle && !roundOver && !gameOver && !winRound && !lose && !isPaused && !wonArcade)
                    {
                        isPaused = true;
                        soundBank.PlayCue("back");
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickUp)) && (prevpad3.IsButtonUp(Buttons.LeftThumbstickUp))) || ((pad0.IsButtonDown(Buttons.DPadUp)) && (prevpad3.IsButtonUp(Buttons.DPadUp))))
                {
                    if (isPaused)
                    {
                        if (pauseNum == 1)
                            soundBank.PlayCue("move");
                        pauseNum = 0;
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickDown)) && (prevpad3.IsButtonUp(Buttons.LeftThumbstickDown))) || ((pad0.IsButtonDown(Buttons.DPadDown)) && (prevpad3.IsButtonUp(Buttons.DPadDown))))
                {
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            soundBank.PlayCue("move");
                        pauseNum = 1;
                    }
                }
            }
            //Right
            if (((pad0.IsButtonDown(Buttons.LeftThumbstickRight)) && (prevpad3.IsButtonUp(Buttons.LeftThumbstickRight))) || ((pad0.IsButtonDown(Buttons.DPadRight)) && (prevpad3.IsButtonUp(Buttons.DPadRight))))
            {
                if (isTitle)
                {
                    titleNum++;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum > 2)
                            titleNum = 2;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum > 4)
                            titleNum = 4;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum > 6)
                            titleNum = 6;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //Left
            else if (((pad0.IsButtonDown(Buttons.LeftThumbstickLeft)) && (prevpad3.IsButtonUp(Buttons.LeftThumbstickLeft))) || ((pad0.IsButtonDown(Buttons.DPadLeft)) && (prevpad3.IsButtonUp(Buttons.DPadLeft))))
            {
                if (isTitle)
                {
                    titleNum--;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum < 0)
                            titleNum = 0;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum < 3)
                            titleNum = 3;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum < 5)
                            titleNum = 5;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //B
            else if ((pad0.IsButtonDown(Buttons.B)) && (prevpad3.IsButtonUp(Buttons.B)))
            {
                if (isTitle)
                {
                    if (titleMenu.Equals("players"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("controls"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                }
            }
            //Select/A
            else if (((pad0.IsButtonDown(Buttons.A)) && (prevpad3.IsButtonUp(Buttons.A))))
            {
                bool wasTitle = isTitle;
                // Confirmations for resume, retry, next level and round end act only when pad
                // Three holds control. The title block after it does not check control.
                if (controllingIndex == PlayerIndex.Three)
                {
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            isPaused = false;
                        else
                        {
                            pauseNum = 0;
                            isPaused = false;
                            isTitle = true;
                            lvl = 1;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            titleNum = 0;
                            titleMenu = "main";
                            gameOver = false;
                            isArcade = false;
                            score = 0;
                            wonArcade = false;
                            startRound = false;
                            lives = 5;
                        }
                        soundBank.PlayCue("select");
                    }
                    else if (wonArcade || gameOver)
                    {
                        if (wonArcade)
                            gamesCompleted++;
                        wonArcade = false;
                        pauseNum = 0;
                        isPaused = false;
                        isTitle = true;
                        lvl = 1;
                        bombs.Clear();
                        deadSpots.Clear();
                        bombRunners.Clear();
                        steps = 0;
                        titleNum = 0;
                        titleMenu = "main";
                        isArcade = false;
                        score = 0;
                        gameOver = false;
                        lives = 5;
                        soundBank.PlayCue("select");
                    }
                    else
                    {
                        if (winRound)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            winRound = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            lvl++;
                            if (lvl == 20)
                                wonArcade = true;
                            steps = 0;
                            // The player's runner follows pad Three here. The next enemy still
                            // comes from enemyList[lvl - 1] after lvl was raised.
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Three));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (lose)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            lose = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            lives--;
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Three));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (roundOver)
                        {
                            startRound = true;
                            roundOver = false;
                            score += ((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50);
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Three));
                            rounds--;
                            if (rounds == 0)
                            {
                                startRound = false;
                                gameOver = true;
                            }
                            soundBank.PlayCue("select");
                        }
                        else if (startRound)
                            startRound = false;
                    }
                }
                if (wasTitle)
                {
                    if (titleNum == 0)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 1)
                    {
                        titleMenu = "controls";
                        titleNum = 7;
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 2)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                    else if (titleNum == 3)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 5)
                    {
                        enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Three));
                        bombRunners.Add(enemyList[lvl - 1]);
                        isArcade = true;
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        lives = 5;
                        steps = 0;
                        lvl = 1;
                        soundBank.PlayCue("select");
                        // After this, only pad Three can pause or confirm until the run returns to
                        // the title.
                        controllingIndex = PlayerIndex.Three;
                    }
                    else if (titleNum == 6)
                    {
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Three));
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        soundBank.PlayCue("select");
                        steps = 0;
                        rounds = 5;
                        controllingIndex = PlayerIndex.Three;
                    }
                }
            }

            // Saved at the end so the edge checks above used the previous frame's state of pad
            // Three.
            prevpad3 = pad0;
        }

        /// <summary>
        /// Same rules as ControllerOne for pad Four, using prevpad4. It runs last each frame, so it
        /// sees any state that pads One to Three changed in this frame.
        /// </summary>
        public void ControllerFour()
        {
            // Read the controller state
            GamePadState pad0 = GamePad.GetState(PlayerIndex.Four);

            //Four
            if (controllingIndex == PlayerIndex.Four)
            {
                // Pausing from pad Four requires that pad Four started the current mode.
                if ((pad0.IsButtonDown(Buttons.Start)) && (prevpad4.IsButtonUp(Buttons.Start)))
                {
                    if (!isTitle && !roundOver && !gameOver && !winRound && !lose && !isPaused && !wonArcade)
                    {
                        isPaused = true;
                        soundBank.PlayCue("back");
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickUp)) && (prevpad4.IsButtonUp(Buttons.LeftThumbstickUp))) || ((pad0.IsButtonDown(Buttons.DPadUp)) && (prevpad4.IsButtonUp(Buttons.DPadUp))))
                {
                    if (isPaused)
                    {
                        if (pauseNum == 1)
                            soundBank.PlayCue("move");
                        pauseNum = 0;
                    }
                }
                else if (((pad0.IsButtonDown(Buttons.LeftThumbstickDown)) && (prevpad4.IsButtonUp(Buttons.LeftThumbstickDown))) || ((pad0.IsButtonDown(Buttons.DPadDown)) && (prevpad4.IsButtonUp(Buttons.DPadDown))))
                {
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            soundBank.PlayCue("move");
                        pauseNum = 1;
                    }
                }
            }
            //Right
            if (((pad0.IsButtonDown(Buttons.LeftThumbstickRight)) && (prevpad4.IsButtonUp(Buttons.LeftThumbstickRight))) || ((pad0.IsButtonDown(Buttons.DPadRight)) && (prevpad4.IsButtonUp(Buttons.DPadRight))))
            {
                if (isTitle)
                {
                    titleNum++;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum > 2)
                            titleNum = 2;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum > 4)
                            titleNum = 4;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum > 6)
                            titleNum = 6;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //Left
            else if (((pad0.IsButtonDown(Buttons.LeftThumbstickLeft)) && (prevpad4.IsButtonUp(Buttons.LeftThumbstickLeft))) || ((pad0.IsButtonDown(Buttons.DPadLeft)) && (prevpad4.IsButtonUp(Buttons.DPadLeft))))
            {
                if (isTitle)
                {
                    titleNum--;
                    if (titleMenu.Equals("main"))
                    {
                        if (titleNum < 0)
                            titleNum = 0;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("players"))
                    {
                        if (titleNum < 3)
                            titleNum = 3;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        if (titleNum < 5)
                            titleNum = 5;
                        else
                            soundBank.PlayCue("move");
                    }
                    else if (titleMenu.Equals("controls"))
                        titleNum = 7;
                }
            }
            //B
            else if ((pad0.IsButtonDown(Buttons.B)) && (prevpad4.IsButtonUp(Buttons.B)))
            {
                if (isTitle)
                {
                    if (titleMenu.Equals("players"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("mode"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                    else if (titleMenu.Equals("controls"))
                    {
                        titleNum = 0;
                        titleMenu = "main";
                        soundBank.PlayCue("back");
                    }
                }
            }
            //Select/A
            else if (((pad0.IsButtonDown(Buttons.A)) && (prevpad4.IsButtonUp(Buttons.A))))
            {
                bool wasTitle = isTitle;
                // Confirmations act only when pad Four holds control. Title selection below uses
                // wasTitle and works from this pad regardless.
                if (controllingIndex == PlayerIndex.Four)
                {
                    if (isPaused)
                    {
                        if (pauseNum == 0)
                            isPaused = false;
                        else
                        {
                            pauseNum = 0;
                            isPaused = false;
                            isTitle = true;
                            lvl = 1;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            titleNum = 0;
                            titleMenu = "main";
                            gameOver = false;
                            isArcade = false;
                            score = 0;
                            wonArcade = false;
                            startRound = false;
                            lives = 5;
                        }
                        soundBank.PlayCue("select");
                    }
                    else if (wonArcade || gameOver)
                    {
                        if (wonArcade)
                            gamesCompleted++;
                        wonArcade = false;
                        pauseNum = 0;
                        isPaused = false;
                        isTitle = true;
                        lvl = 1;
                        bombs.Clear();
                        deadSpots.Clear();
                        bombRunners.Clear();
                        steps = 0;
                        titleNum = 0;
                        titleMenu = "main";
                        isArcade = false;
                        score = 0;
                        gameOver = false;
                        lives = 5;
                        soundBank.PlayCue("select");
                    }
                    else
                    {
                        if (winRound)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            winRound = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            lvl++;
                            if (lvl == 20)
                                wonArcade = true;
                            steps = 0;
                            // The player's runner for the next level follows pad Four. It is added
                            // before the enemy to keep index 0.
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Four));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (lose)
                        {
                            enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[1] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[2] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[3] = new LawnEnemy2(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[4] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[5] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[6] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[7] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            enemyList[8] = new LawnEnemy3(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            for (int i = 9; i < enemyList.Length; i++)
                            {
                                enemyList[i] = new LawnEnemy4(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                            }
                            startRound = true;
                            lose = false;
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            lives--;
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Four));
                            bombRunners.Add(enemyList[lvl - 1]);
                            soundBank.PlayCue("select");
                        }
                        else if (roundOver)
                        {
                            startRound = true;
                            roundOver = false;
                            // The round delta is computed from the lists before they are cleared
                            // on the following lines, which is why the clearing comes after it.
                            score += ((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50);
                            bombs.Clear();
                            deadSpots.Clear();
                            bombRunners.Clear();
                            steps = 0;
                            bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Four));
                            rounds--;
                            if (rounds == 0)
                            {
                                startRound = false;
                                gameOver = true;
                            }
                            soundBank.PlayCue("select");
                        }
                        else if (startRound)
                            startRound = false;
                    }
                }
                if (wasTitle)
                {
                    if (titleNum == 0)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 1)
                    {
                        titleMenu = "controls";
                        titleNum = 7;
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 2)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                    else if (titleNum == 3)
                    {
                        titleNum = 5;
                        titleMenu = "mode";
                        soundBank.PlayCue("select");
                    }
                    else if (titleNum == 5)
                    {
                        enemyList[0] = new LawnEnemy(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(500, 400), PlayerIndex.One);
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Four));
                        bombRunners.Add(enemyList[lvl - 1]);
                        isArcade = true;
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        lives = 5;
                        steps = 0;
                        lvl = 1;
                        soundBank.PlayCue("select");
                        // From here pause and confirmations listen only to pad Four until the
                        // title is reached again.
                        controllingIndex = PlayerIndex.Four;
                    }
                    else if (titleNum == 6)
                    {
                        bombRunners.Add(new BombRunner(content.Load<Texture2D>("Lawnrunner//box"), new Vector2(300, 200), PlayerIndex.Four));
                        startRound = true;
                        titleNum = 0;
                        titleMenu = "main";
                        isTitle = false;
                        soundBank.PlayCue("select");
                        steps = 0;
                        rounds = 5;
                        controllingIndex = PlayerIndex.Four;
                    }
                }
            }

            // Saved at the end so the next frame's comparison uses this frame's state of pad Four.
            prevpad4 = pad0;
        }

        /// <summary>
        /// Draws in layers: background, bombs, dead spots, runners, then overlays by flag, with the
        /// title image last so it hides everything while isTitle is set. The board is drawn in
        /// every state, so it stays visible behind the start prompt, pause images and result
        /// panels.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The board area is treated as 1000 by 800 pixels. The background, pause and title
            // images are stretched to fill it.
            Rectangle screenLimit = new Rectangle(0, 0, 1000, 800);
            Color everyColor = Color.White;
            this.ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                                                   Color.Black, 0, 0);
            spriteBatch.Begin();
            // Drawn first so every later sprite appears on top of it.
            spriteBatch.Draw(allTextures[1], screenLimit, Color.White);
            foreach (Bomb b in bombs)
            {
                b.Draw(spriteBatch);
            }
            foreach (Rectangle spot in deadSpots)
            {
                // Dead spots are drawn after bombs, so the dirt texture covers the bomb already
                // sitting on that tile.
                spriteBatch.Draw(allTextures[3], spot, Color.White);
            }
            foreach (BombRunner b in bombRunners)
            {
                b.Draw(spriteBatch);
            }
            // Start prompt shown at the centre while the board waits for A from the controlling
            // pad.
            if (startRound)
                spriteBatch.Draw(allTextures[4], new Rectangle(400, 350, 200, 100), Color.White);
            if (roundOver)
            {
                spriteBatch.Draw(allTextures[5], new Rectangle(350, 250, 300, 300), Color.White);
                // Round-over panel lines: the dead-spot count times 50 shown as a negative, the
                // clean bomb count times 50, then the current score with the round's delta, and
                // rounds - 1 as the rounds still to come. Score has not been updated yet because
                // the controllers add the delta only when A is pressed.
                spriteBatch.DrawString(font, deadSpots.Count.ToString() + "x50= " + (-deadSpots.Count * 50).ToString(), new Vector2(450, 325), Color.White);
                spriteBatch.DrawString(font, (bombs.Count - deadSpots.Count).ToString() + "x50= " + ((bombs.Count - deadSpots.Count) * 50).ToString(), new Vector2(450, 360), Color.White);
                // The operator text is chosen from the sign of the delta, which is computed the
                // same way as in the controller handlers.
                if ((((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50)) < 0)
                    spriteBatch.DrawString(font, score.ToString() + "-" + (((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50)).ToString(), new Vector2(450, 400), Color.White);
                else
                    spriteBatch.DrawString(font, score.ToString() + "+" + (((bombs.Count - deadSpots.Count) * 50) - (deadSpots.Count * 50)).ToString(), new Vector2(450, 400), Color.White);
                spriteBatch.DrawString(font, (rounds - 1).ToString(), new Vector2(450, 432), Color.White);
            }
            // Win and lose share texture 6. A win shows lives and the level step, for example 3+1=
            // 4. A loss shows the life about to be spent, for example 2-1= 1, and the unchanged
            // level.
            if (winRound || lose)
            {
                spriteBatch.Draw(allTextures[6], new Rectangle(350, 250, 300, 300), Color.White);
                if (winRound)
                {
                    spriteBatch.DrawString(font, lives.ToString(), new Vector2(440, 360), Color.White);
                    spriteBatch.DrawString(font, lvl.ToString() + "+1= " + (lvl + 1).ToString(), new Vector2(440, 395), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font, lives.ToString() + "-1= " + (lives - 1).ToString(), new Vector2(440, 360), Color.White);
                    spriteBatch.DrawString(font, lvl.ToString(), new Vector2(440, 395), Color.White);
                }
            }
            // An arcade game over shows the level reached on texture 7. A score-mode game over
            // shows the final score on texture 19.
            if (gameOver)
            {
                if (isArcade)
                {
                    spriteBatch.Draw(allTextures[7], new Rectangle(350, 250, 300, 300), Color.White);
                    spriteBatch.DrawString(font, lvl.ToString(), new Vector2(445, 385), Color.White);
                }
                else
                {
                    spriteBatch.Draw(allTextures[19], new Rectangle(350, 250, 300, 300), Color.White);
                    spriteBatch.DrawString(font, score.ToString(), new Vector2(445, 385), Color.White);
                }
            }
            // Arcade win panel showing the lives left at the end of the run.
            if (wonArcade)
            {
                spriteBatch.Draw(allTextures[18], new Rectangle(350, 250, 300, 300), Color.White);
                spriteBatch.DrawString(font, lives.ToString(), new Vector2(450, 405), Color.White);
            }
            if (isPaused)
            {
                // pauseNum 0 or 1 selects texture 8 or 9, so the image shows which option is
                // highlighted. The text shows lives and level in arcade mode, and score and rounds
                // left otherwise.
                spriteBatch.Draw(allTextures[pauseNum + 8], screenLimit, Color.White);
                if (isArcade)
                {
                    spriteBatch.DrawString(font, "Lives: " + lives.ToString(), new Vector2(435, 490), Color.White);
                    spriteBatch.DrawString(font, "Level: " + lvl.ToString(), new Vector2(435, 525), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font, "Score: " + score.ToString(), new Vector2(435, 490), Color.White);
                    spriteBatch.DrawString(font, "Rounds Left: " + (rounds - 1).ToString(), new Vector2(435, 525), Color.White);
                }
            }
            // titleNum plus 10 maps the title options 0 to 7 onto textures 10 to 17, one image per
            // highlighted option.
            if (isTitle)
                spriteBatch.Draw(allTextures[titleNum + 10], screenLimit, Color.White);

            // Every overlay is drawn inside the single Begin and End pair, so draw order alone
            // decides what covers what.
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
