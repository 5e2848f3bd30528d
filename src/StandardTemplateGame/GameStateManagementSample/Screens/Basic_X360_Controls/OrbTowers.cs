/*
 * Runs a tower-defence game as a single screen of the screen manager. It loads textures, a font,
 * songs and XACT audio, then builds a Level, a Player and a WaveManager, and moves between title,
 * story, play, pause, win and game-over states that are held in boolean fields. Update advances
 * audio, runs the wave and player simulation only while play is active, checks for the win round
 * and for negative money, and passes input to one of four nearly identical controller methods.
 * Each controller method reads one pad, reacts only to fresh presses by comparing against the
 * state it saved on its previous poll, and edits the shared flags and menu cursors. Draw then
 * stacks the map, units, text and whichever menu or full-screen image the flags select, and
 * restarts rebuild Player and WaveManager and rewire them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    /// <summary>
    /// Keeps all of its game flow in fields instead of separate screen objects. isTitle, startGame,
    /// winGame, gameOver and isgamePaused are read by Update, by every controller method and by
    /// Draw, so changing how one of them is set changes both input handling and what is drawn.
    /// </summary>
    public class OrbTowers : GameScreen
    {
        #region Fields

        /// <summary>
        /// Created once when the screen is constructed and shared by every Player and WaveManager
        /// built later, including rebuilt ones. Its grass and path textures are added only in
        /// LoadContent, so a restart reuses the same Level with the textures it already has.
        /// </summary>
        Level level = new Level();

        /// <summary>
        /// Loaded in LoadContent and used by Draw for the money, wave and menu text. It is also
        /// handed to every new Player through setFont.
        /// </summary>
        SpriteFont font;

        /// <summary>
        /// The three XACT objects are created once in LoadContent and passed to each Player,
        /// including those rebuilt on restart, so sound playback uses the same engine and banks for
        /// the whole life of the screen.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        /// <summary>
        /// Set by Update when the wave round reaches 21. While it is true the simulation stops and
        /// Draw shows winTex over the full screen, until a controller method clears it on A or B.
        /// </summary>
        bool winGame = false;
        /// <summary>
        /// True while the story image is shown, between pressing A on Play in the title menu and
        /// the next fresh A press.
        /// </summary>
        bool startGame = false;
        /// <summary>
        /// Textures and the font come from a manager rooted at the OrbTowers content folder. Songs
        /// are loaded through Content2, which is rooted one level up, so their asset names carry
        /// the OrbTowers prefix.
        /// </summary>
        ContentManager Content;
        ContentManager Content2;
        /// <summary>
        /// Borrowed from ScreenManager in LoadContent rather than created here. Draw calls Begin
        /// and End on it itself.
        /// </summary>
        SpriteBatch spriteBatch;
        Texture2D winTex;
        Texture2D startTex;
        /// <summary>
        /// Replaced by a new instance on every restart. Each replacement must again be given
        /// RadiTex, setFont, the three audio objects and getController, which is why every restart
        /// branch repeats those assignments.
        /// </summary>
        Player player;
        /// <summary>
        /// Swapped among the move-icon frames by MethodmoveiconAnimation and drawn at player.Move,
        /// above the map and below the towers.
        /// </summary>
        Texture2D moveTex;
        /// <summary>
        /// Constructed from player and level. After player is replaced it has to be rebuilt too, so
        /// that it holds the new Player.
        /// </summary>
        WaveManager waveManager;
        /// <summary>
        /// An 800 by 800 area starting at x = 100. On the 1000-wide full-screen rectangle used
        /// elsewhere this leaves 100 pixels on each side (100 + 800 + 100 = 1000). Menus, the
        /// round-over image, the pause image and the game-over image are all drawn here.
        /// </summary>
        Rectangle viewportRect = new Rectangle(100, 0, 800, 800);
        /// <summary>
        /// Serves as both the build screen and the upgrade screen. The controller methods switch it
        /// between buildscreen and Upgradescreen1 to Upgradescreen3, depending on which menu is
        /// open and which upgrade entry is selected.
        /// </summary>
        Texture2D buildMenuTex;
        Texture2D roundOverTex;
        /// <summary>
        /// The highlight image drawn at selectRect on top of the build screen.
        /// </summary>
        Texture2D buildSelect;
        Texture2D levelTex;
        /// <summary>
        /// The starting value is the top-left cell of the build grid, Aura Hero. Cells use x = 358,
        /// 465 or 572 (107 pixels apart) and y = 335 or 422 (87 pixels apart), all 71 by 67.
        /// </summary>
        Rectangle selectRect = new Rectangle(358, 335, 71, 67);
        /// <summary>
        /// Given to Player as RadiTex in LoadContent, on every restart, and around each
        /// player.Update call.
        /// </summary>
        Texture2D radiTex;
        Texture2D pauseTex;
        Texture2D titleTex;
        Texture2D gameOverTex;
        /// <summary>
        /// Each pad has its own saved state, read once when the screen object is created so that
        /// the first poll has something to compare with. A pad's method saves its reading only when
        /// it is polled, so a pad that is skipped while another pad owns the game keeps its older
        /// snapshot until it is polled again.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestatetwo = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestatethree = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestatefour = GamePad.GetState(PlayerIndex.Four);
        /// <summary>
        /// Switched by RightShoulder while waveManager.RoundOver is true. Draw shows the round-over
        /// image only when this is false.
        /// </summary>
        bool hidetheWaveMenu = false;
        /// <summary>
        /// Set by Update when player.Money drops below zero and cleared by each rebuild branch.
        /// While it is true the controller methods handle the game-over menu instead of play input,
        /// and Update skips the simulation.
        /// </summary>
        bool gameOver = false;
        /// <summary>
        /// Switched by Start during play. While true, Update skips the simulation and Draw adds
        /// pauseTex on top.
        /// </summary>
        bool isgamePaused = false;
        /// <summary>
        /// Starts true, so the screen opens on the title menu and Update polls all four pads until
        /// one of them presses A on Play.
        /// </summary>
        bool isTitle = true;
        /// <summary>
        /// One of "Play", "Learn" or "Exit", in that left-to-right order. Moving past either end
        /// does nothing, and titleTex is swapped each time this changes.
        /// </summary>
        string titleSelect = "Play";
        /// <summary>
        /// The game-over cursor: true when Play is selected, false when Exit is selected.
        /// gameOverTex is kept in step as gameoverplay or gameoverexit.
        /// </summary>
        bool gameOverPlay = true;

        /// <summary>
        /// Holds the current song. Every assignment is followed by MediaPlayer.Play, a volume of
        /// 0.25 and repeat turned on.
        /// </summary>
        Song music;
        /// <summary>
        /// The number (1 to 4) of the pad that owns the game. It is set when that pad presses A on
        /// Play, and outside the title screen Update polls only the matching controller method.
        /// </summary>
        int controller = 1;

        /// <summary>
        /// The two-entry pause cursor. Every assignment in this class sets one to true and the
        /// other to false, with pauseTex as Pause1 for PauseUn and Pause2 for PauseTitle.
        /// </summary>
        bool PauseUn = true, PauseTitle = false;
        #endregion

        #region Initialization
        /// <summary>
        /// Does nothing. All setup is done in LoadContent, which needs ScreenManager for the game
        /// services and the sprite batch.
        /// </summary>
        public OrbTowers()
        {

        }
        /// <summary>
        /// Loads everything the screen uses and wires it into the first Player and WaveManager.
        /// Player must be built before WaveManager because WaveManager takes it as an argument, and
        /// the audio objects must exist before they are handed to Player at the end.
        /// </summary>
        public override void LoadContent()
        {
            // The null checks let a second LoadContent call reuse the managers that already exist
            // instead of creating new ones.
            if (Content == null)
                Content = new ContentManager(ScreenManager.Game.Services, "Content//OrbTowers");
    
            if (Content2 == null)
                Content2 = new ContentManager(ScreenManager.Game.Services, "Content");
            // The batch belongs to ScreenManager and is shared, so this screen only keeps a
            // reference and does not dispose it.
            spriteBatch = ScreenManager.SpriteBatch;
            
            // The initial images match the initial cursors: titlePlay for titleSelect "Play", and
            // gameoverplay for gameOverPlay true.
            titleTex = Content.Load<Texture2D>("titlePlay");
            gameOverTex = Content.Load<Texture2D>("gameoverplay");

            // Full-screen images for the win state (end) and the story state shown after Play
            // (story).
            winTex = Content.Load<Texture2D>("end");
            startTex = Content.Load<Texture2D>("story");

            // The pause overlay starts on the resume entry, matching PauseUn = true.
            pauseTex = Content.Load<Texture2D>("pause1");
            // Grass and path are used only to build the Level, added in this order. They are not
            // kept in fields.
            Texture2D grass = Content.Load<Texture2D>("grass");
            Texture2D path = Content.Load<Texture2D>("path");
            font = Content.Load<SpriteFont>("gamefont");
            level.AddTexture(grass);
            level.AddTexture(path);
            // The bullet and tower arrays each have six entries and are passed to Player in this
            // fixed order. Reordering the literals changes which texture Player receives at each
            // position.
            Texture2D[] bulletTex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("weapon2") };
            Texture2D[] towerTex = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };

            // Seven enemy textures, passed to WaveManager with the health-bar texture.
            Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

            // The first Player. Its audio, font and RadiTex are assigned further down, after
            // construction.
            player = new Player(level, towerTex, bulletTex);

            Texture2D healthTex = Content.Load<Texture2D>("healthbar");
            // Takes the Player just built and the shared Level, so that the waves it creates can
            // work with this player and map.
            waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);
            // The first move-icon frame. MethodmoveiconAnimation replaces it during play.
            moveTex = Content.Load<Texture2D>("moveicon");
            // buildscreen is the build-menu image. The three upgrade images that share this field
            // are loaded later, when they are first needed.
            buildMenuTex = Content.Load<Texture2D>("buildscreen");
            buildSelect = Content.Load<Texture2D>("BuildSelectIcon");
            levelTex = Content.Load<Texture2D>("OneWayGrass");
            roundOverTex = Content.Load<Texture2D>("RoundOver");
            radiTex = Content.Load<Texture2D>("Radius");
            // RadiTex and setFont are properties set after construction, so Player has them before
            // the first Update or Draw.
            player.RadiTex = radiTex;
            player.setFont = font;

            // The title theme starts here, through Content2, so its name includes the OrbTowers
            // folder. MediaPlayer volume runs from 0 to 1, so 0.25 is a quarter of full volume,
            // and repeat keeps it looping.
            music = Content2.Load<Song>("OrbTowers//ZombieTheme");
            MediaPlayer.Play(music);
            MediaPlayer.Volume = 0.25f;
            MediaPlayer.IsRepeating = true;
            // XACT project files are opened by path, relative to the game's working directory and
            // not through a ContentManager: the engine settings (.xgs), then the wave bank (.xwb),
            // then the sound bank (.xsb), each bank tied to the engine.
            audioEngine = new AudioEngine(@"Content//OrbTowers//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, @"Content//OrbTowers//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, @"Content//OrbTowers//Sound Bank.xsb");

            // The same engine and banks go to Player. The rebuild branches repeat these three
            // assignments for each new Player.
            player.getAudioEngine = audioEngine;
            player.getSoundBank = soundBank;
            player.getWaveBank = waveBank;
        }

        /// <summary>
        /// ContentManager.Unload disposes every asset loaded through Content, which covers all the
        /// textures and the font held in fields, so none of them may be drawn afterwards.
        /// </summary>
        public override void UnloadContent()
        {
            Content.Unload();
        }
        #endregion

        #region Update and Draw
        /// <summary>
        /// Runs once per frame. Audio is updated first, then the simulation if play is active, then
        /// the win check, then input from the pads that are allowed to act, and finally the
        /// money-based loss check. Input changes made here take effect in the simulation on the
        /// next frame.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,bool coveredByOtherScreen)
        {
            // XACT needs AudioEngine.Update to be called regularly to move playing cues forward,
            // so it runs in every state, including the title and pause.
            audioEngine.Update();
            // The simulation runs only when none of the full-screen title, win or story images is
            // up, and in addition (below) neither game over nor pause is active.
            if (!isTitle&& !winGame && !startGame)
            {
                if (!gameOver && !isgamePaused)
                {
                    // Waves update before the player, so player.Update receives the enemy
                    // collection as it stands after this frame's wave step.
                    waveManager.Update(gameTime);
                    // RadiTex is set to the screen's texture both before and after player.Update.
                    // Whatever the update does with that property, radiTex is what is left in it
                    // when Draw runs.
                    player.RadiTex = radiTex;
                    player.Update(gameTime, waveManager.Enemies);
                    player.RadiTex = radiTex;
                    //Animations
                   MethodmoveiconAnimation();
                }
            }
            // This check runs in every state. When Round becomes 21, winGame is set and Round is
            // moved to 22, so on the next frame the check fails and the win screen is triggered
            // once. Example: round 21 is reached, winGame becomes true, Round becomes 22, the
            // player presses A, and play resumes without the win screen reappearing.
            if (waveManager.Round == 21)
            {
                winGame = true;
                waveManager.Round += 1;
            }
               // Each condition is evaluated at the moment of its own call. During the title
               // screen all four pads are polled in index order, and they share titleSelect, so
               // presses on two pads in the same frame both apply. Example: pad 3 presses A on
               // Play, so Controller3 sets isTitle false and controller 3, and then Controller4's
               // condition is false in that same frame.
               if (isTitle || controller == 1)
                    Controller();
              
                if (isTitle || controller == 2)
                    Controller2();

                if (isTitle || controller == 3)
                    Controller3();
                if (isTitle || controller == 4)
                    Controller4();
                
                // Checked every frame, in any state. Draw and the controller methods react to
                // gameOver, while Update skips the simulation from the next frame on.
                if (player.Money < 0)
                {
                    gameOver = true;
                }
        }


        #region Controls  Controller conntrols each of the player controllers via calling the user index function
        /// <summary>
        /// Handles pad one. The branches are tried in order: title menu, story screen, then the win
        /// screen, play (with its pause, build and upgrade menus) or the game-over menu. A button
        /// counts only when it is down now and was up in previousgamestate, so holding a button
        /// acts once. The current state is saved at the very end, after every branch has compared
        /// against the old one.
        /// </summary>
        public void Controller()
        {
            // A single reading is taken at the start, so every check in this call sees the same
            // frame's input.
            GamePadState statemenu = GamePad.GetState(PlayerIndex.One);

            // In the title menu, right moves the selection Play to Learn to Exit and left moves it
            // back. Both the D-pad and the left stick count, because XNA reports stick directions
            // past its threshold as buttons.
            if (isTitle)
            {
                if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight) ||
                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    // titleSelect and titleTex are changed together, so the image always shows the
                    // highlighted entry. On Exit a right press matches neither case and nothing
                    // changes.
                    if (titleSelect == "Play")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Exit";
                        titleTex = Content.Load<Texture2D>("titleExit");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft)
                       ||
                       statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) &&
                       previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    // Left mirrors right: Exit to Learn to Play. A left press on Play matches
                    // neither case and is ignored.
                    if (titleSelect == "Exit")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Play";
                        titleTex = Content.Load<Texture2D>("titlePlay");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                    // Pressing A on Play makes pad one the owner of the game. isTitle is cleared
                    // and startGame set, so the story image appears and, from the next frame, only
                    // this pad is polled.
                    if (titleSelect == "Play")
                    {
                        isTitle = false;
                        startGame = true;
                        // The owner number is stored in three places (the screen, waveManager and
                        // player), and all three are given the same value here.
                        controller = 1;
                        waveManager.getController = 1;
                        player.getController = 1;
                        // The story song replaces the title theme, with the same volume and
                        // looping settings.
                        music = Content2.Load<Song>("OrbTowers//ZombieStory");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    // Exit hands control to the main menu through LoadingScreen, with a background
                    // screen and the main menu screen. MediaPlayer is shared by the whole game, so
                    // the volume is set to 0 here; the song itself is not stopped.
                    if (titleSelect == "Exit")
                    {
                        LoadingScreen.Load(ScreenManager, false, null,
                                                               new BackgroundScreen(),
                                                               new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else if (startGame)
            {
                // The story screen waits for a fresh A. The A that chose Play cannot skip it: on
                // that frame the title branch was taken, and on the following frames A is still
                // down in previousgamestate, so the button has to be released and pressed again.
                if (statemenu.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                    // Clearing startGame lets Update run the simulation from the next frame, with
                    // the battle song started here.
                    startGame = false;
                    music = Content2.Load<Song>("OrbTowers//zombiebattle");
                    MediaPlayer.Play(music);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;
                }
            }
            else
            {
                // On the win screen, A just clears winGame, so play continues with the same
                // objects; Round is already past 21, so the win check in Update does not fire
                // again. B returns to the title with a freshly built game.
                if (winGame)
                {
                    if (statemenu.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                    {
                        winGame = false;
                    }
                    else if (statemenu.IsButtonDown(Buttons.B) && previousgamestate.IsButtonUp(Buttons.B))
                    {
                        winGame = false;
                        isTitle = true;
                        // The arrays are loaded again for the new Player and WaveManager.
                        // ContentManager returns the cached instance for an asset name it has
                        // already loaded, so these calls reuse the textures from LoadContent.
                        Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                        Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                        Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                        // The new Player is built first because the new WaveManager takes it. The
                        // old pair is simply replaced.
                        player = new Player(level, tex2, tex);
                        Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                        waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                        // The game-over cursor and flag are reset so that the next game starts
                        // without the game-over image and with Play selected.
                        gameOverPlay = true;
                        gameOverTex = Content.Load<Texture2D>("gameoverplay");
                        gameOver = false;

                        // The new Player gets the shared audio objects, RadiTex and font, just as
                        // the first one did in LoadContent.
                        player.getAudioEngine = audioEngine;
                        player.getSoundBank = soundBank;
                        player.RadiTex = radiTex;
                        player.setFont = font;
                        player.getWaveBank = waveBank;
                        // controller stays 1, but isTitle is now true, so Update polls all four
                        // pads again and any pad can start the next game.
                        controller = 1;
                        // The title theme is restarted to match the title screen that is now
                        // showing.
                        music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // Pause state is cleared and the cursor put back on resume, so the next
                        // game starts unpaused with Pause1 ready.
                        isgamePaused = false;
                        PauseUn = true;
                        PauseTitle = false;
                        pauseTex = Content.Load<Texture2D>("Pause1");
                        controller = 1;
                        // The new Player and WaveManager receive the owner number, because the
                        // objects built above have not had it set yet.
                        player.getController = controller;
                        waveManager.getController = 1;
                    }

                }
                else if (!isTitle && !winGame && !startGame)
                {
                    // Play input while the game is not over. The Start toggle is handled first,
                    // then the pause menu if paused, then the round and build menus if not paused.
                    if (!gameOver)
                    {
                        // Start switches pause on or off and puts the pause cursor back on resume,
                        // so the menu opens with Pause1 each time.
                        if (statemenu.IsButtonDown(Buttons.Start) && previousgamestate.IsButtonUp(Buttons.Start))
                        {
                            isgamePaused = !isgamePaused;
                            PauseUn = true;
                            PauseTitle = false;
                            pauseTex = Content.Load<Texture2D>("Pause1");

                        }

                        // Because this test follows the Start toggle in the same call, Start
                        // pauses the game and any menu press in the same frame is read against the
                        // paused state.
                        if (isgamePaused)
                        {
                            // Up selects resume (Pause1) and down selects return-to-title
                            // (Pause2). There are only two entries, so repeated presses in one
                            // direction change nothing.
                            if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestate.IsButtonUp(Buttons.DPadUp) ||
                                statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp))
                            {
                                PauseUn = true;
                                PauseTitle = false;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                            }
                            else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestate.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown))
                            {
                                PauseTitle = true;
                                PauseUn = false;
                                pauseTex = Content.Load<Texture2D>("Pause2");
                            }
                            else if (statemenu.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                            {
                                // A on the title entry rebuilds the Player and WaveManager like
                                // the win-screen B branch and shows the title. A on the resume
                                // entry skips this block and only unpauses below.
                                if (PauseTitle)
                                {
                                    isTitle = true;
                                    Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                                    Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                                    Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                                    // The new Player is built before the new WaveManager, which
                                    // takes it as an argument.
                                    player = new Player(level, tex2, tex);
                                    Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                                    waveManager.getController = 1;
                                    waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);

                                    // The game-over state is reset together with the rebuild, so
                                    // the title is not covered by a leftover game-over image.
                                    gameOverPlay = true;
                                    gameOverTex = Content.Load<Texture2D>("gameoverplay");
                                    gameOver = false;
                                    // The new Player gets the audio objects, RadiTex and font;
                                    // getController is set after this block, along with the resume
                                    // path.
                                    player.getAudioEngine = audioEngine;
                                    player.RadiTex = radiTex;
                                    player.setFont = font;
                                    player.getSoundBank = soundBank;
                                    player.getWaveBank = waveBank;
                                    // Going back to the title brings back the title theme.
                                    music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                    MediaPlayer.Play(music);
                                    MediaPlayer.Volume = 0.25f;
                                    MediaPlayer.IsRepeating = true;
                                }
                                // Both pause choices end here: the pause is cleared, the cursor is
                                // reset, and pad one is stored as owner on whichever Player and
                                // WaveManager are now in use. When resuming, these are the same
                                // values they already had.
                                isgamePaused = false;
                                PauseUn = true;
                                PauseTitle = false;
                                waveManager.getController = 1;
                                controller = 1;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                                controller = 1;
                                player.getController = controller;

                            }
                        }
                        // Tested after the pause block, so an A press that just unpaused lets the
                        // round and menu handling below run in the same call.
                        if (!isgamePaused)
                        {
                            if (waveManager.RoundOver) //If the wave is over, waitng for wave to start.
                            {
                                // RightShoulder shows or hides the round-over overlay, but only
                                // while waveManager.RoundOver is true.
                                if (statemenu.IsButtonDown(Buttons.RightShoulder) && previousgamestate.IsButtonUp(Buttons.RightShoulder))
                                {
                                    hidetheWaveMenu = !hidetheWaveMenu;
                                }

                            }
                            // The upgrade menu is checked before the build menu, and Draw uses the
                            // same order, so if player reports both, only the upgrade menu is
                            // navigated and drawn.
                            if (player.showupgradeMenu)
                            {
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestate.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp))
                                {
                                    // The upgrade list runs Power, Range, Sell from top to bottom,
                                    // with Upgradescreen1, 2 and 3 as the matching images. Up
                                    // moves one step toward Power and stops there.
                                    if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Power";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                    }
                                    else if (player.upgrade == "Sell")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }

                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestate.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down moves one step toward Sell. Example: from Power, two
                                    // down presses give Range and then Sell, and a third press
                                    // changes nothing.
                                    if (player.upgrade == "Power")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }
                                    else if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Sell";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen3");
                                    }
                                }
                            }
                            else if (player.showbuildMenu)
                            {
                                // Reloaded every frame the build menu is open, so an upgrade image
                                // left in buildMenuTex is replaced by the build image. The cached
                                // asset is returned, so no new texture is created.
                                buildMenuTex = Content.Load<Texture2D>("buildscreen");
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestate.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp))
                                {

                                    // The build grid is two rows of three: Aura Hero, Energy Hero
                                    // and Spirit Hero on top, and Dark Spirit Hero, Super Hero and
                                    // Elemental Hero below. Up moves from a bottom cell to the top
                                    // cell in the same column; on the top row it does nothing.
                                    if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestate.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down moves from a top cell to the bottom cell in the same
                                    // column, keeping x and changing y from 335 to 422. On the
                                    // bottom row it does nothing.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight))
                                {

                                    // Right moves one column along the same row, adding 107 to x.
                                    // Example: Aura Hero at 358 becomes Energy Hero at 465, then
                                    // Spirit Hero at 572. Spirit Hero and Elemental Hero have no
                                    // case here, so the right edge stays put.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft)
                                    ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft))
                                {
                                    // Left moves one column back along the same row. Aura Hero and
                                    // Dark Spirit Hero have no case here, so the left edge stays
                                    // put.
                                    if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                }
                            }
                            else
                            {
                                // With neither menu open, the upgrade cursor goes back to Power
                                // with its image, and the highlight returns to the top-left cell,
                                // so the upgrade menu next opens on Power.
                                player.upgrade = "Power";
                                buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                selectRect = new Rectangle(358, 335, 71, 67);
                            }

                        }
                    }
                    else 
                    {
                        // Game-over menu: up selects Play and down selects Exit, each changing the
                        // image as well. A press toward the entry that is already selected does
                        // nothing.
                        if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestate.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickUp))
                        {
                            if (!gameOverPlay)
                            {
                                gameOverPlay = true;
                                gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            }

                        }
                        else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestate.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickDown))
                        {
                            if (gameOverPlay == true)
                            {
                                gameOverPlay = false;
                                gameOverTex = Content.Load<Texture2D>("gameoverexit");
                            }

                        }
                        else if (statemenu.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                        {
                            // A rebuilds the game in both cases. These loads return the cached
                            // textures from LoadContent.
                            Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                            Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                            Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};
                            
                            // Exit goes back to the title with the theme song. Play leaves isTitle
                            // false, so the new game starts right away under the same pad.
                            if (!gameOverPlay)
                            {
                                isTitle = true;
                                music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                MediaPlayer.Play(music);
                                MediaPlayer.Volume = 0.25f;
                                MediaPlayer.IsRepeating = true;
                            }
                            // The new Player gets RadiTex and font before the WaveManager is built
                            // from it; the audio objects follow further down.
                            player = new Player(level, tex2, tex);
                            player.RadiTex = radiTex;
                            player.setFont = font;
                            Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                            waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                            // gameOver is cleared here, so from the next frame Update runs the
                            // simulation again (for Play) and Draw drops the game-over image.
                            gameOverPlay = true;
                            gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            gameOver = false;
                            player.getAudioEngine = audioEngine;
                            player.getSoundBank = soundBank;
                            player.getWaveBank = waveBank;
                            // Pad one is recorded as owner on the new Player and WaveManager,
                            // which have not had it set yet.
                            controller = 1;
                            player.getController = controller;
                            waveManager.getController = 1;
                        }
                    }
                }
            }

            // Saved last so that every edge check in this call compared against the previous poll.
            // Saving it earlier would make every press look like a held button and nothing would
            // register.
            previousgamestate = statemenu;
        }
        /// <summary>
        /// The same state machine as Controller, but for pad two. It reads PlayerIndex.Two,
        /// compares against previousgamestatetwo, and writes 2 as the owner wherever Controller
        /// writes 1. Update calls it during the title, or when controller is 2.
        /// </summary>
        public void Controller2()
        {
            // One reading of pad two for the whole call. It is saved into previousgamestatetwo at
            // the end.
            GamePadState statemenu = GamePad.GetState(PlayerIndex.Two);
            if (isTitle)
            {
                if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestatetwo.IsButtonUp(Buttons.DPadRight) ||
                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    // Pad two moves the same shared titleSelect as the other pads, so its left and
                    // right presses act on the selection whichever pad changed it last.
                    if (titleSelect == "Play")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Exit";
                        titleTex = Content.Load<Texture2D>("titleExit");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestatetwo.IsButtonUp(Buttons.DPadLeft)
                       ||
                       statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) &&
                       previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    if (titleSelect == "Exit")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Play";
                        titleTex = Content.Load<Texture2D>("titlePlay");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatetwo.IsButtonUp(Buttons.A))
                {
                    // A on Play from pad two makes it the owner. Once controller is 2, Update
                    // stops polling pads one, three and four until the title returns.
                    if (titleSelect == "Play")
                    {
                        isTitle = false;
                        startGame = true;
                        controller = 2;
                        waveManager.getController = 2;
                        player.getController = 2;
                        music = Content2.Load<Song>("OrbTowers//ZombieStory");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    // Exit from pad two leaves for the main menu in the same way as from pad one,
                    // and silences MediaPlayer by setting its volume to 0.
                    if (titleSelect == "Exit")
                    {
                        LoadingScreen.Load(ScreenManager, false, null,
                                                               new BackgroundScreen(),
                                                               new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else if (startGame)
            {
                // Leaving the story screen needs a fresh A on pad two, the only pad polled once it
                // owns the game.
                if (statemenu.IsButtonDown(Buttons.A) && previousgamestatetwo.IsButtonUp(Buttons.A))
                {
                    startGame = false;
                    music = Content2.Load<Song>("OrbTowers//zombiebattle");
                    MediaPlayer.Play(music);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;
                }
            }
            else
            {
                if (winGame)
                {
                    // A on the win screen resumes play under pad two with the existing objects.
                    if (statemenu.IsButtonDown(Buttons.A) && previousgamestatetwo.IsButtonUp(Buttons.A))
                    {
                        winGame = false;
                    }
                    else if (statemenu.IsButtonDown(Buttons.B) && previousgamestatetwo.IsButtonUp(Buttons.B))
                    {
                        winGame = false;
                        isTitle = true;
                        Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                        Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                        Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                        // B rebuilds Player and WaveManager for a new game. Player comes first
                        // because WaveManager needs it.
                        player = new Player(level, tex2, tex);
                        Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                        waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                        gameOverPlay = true;
                        gameOverTex = Content.Load<Texture2D>("gameoverplay");
                        gameOver = false;
                        // The new Player gets the shared audio objects, RadiTex and font, as in
                        // LoadContent.
                        player.getAudioEngine = audioEngine;
                        player.getSoundBank = soundBank;
                        player.RadiTex = radiTex;
                        player.setFont = font;
                        player.getWaveBank = waveBank;
                        // controller stays 2, but with isTitle set, Update will poll every pad on
                        // the title screen.
                        controller = 2;
                        music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // Pause state is reset so the next game begins unpaused with the resume
                        // entry selected.
                        isgamePaused = false;
                        PauseUn = true;
                        PauseTitle = false;
                        pauseTex = Content.Load<Texture2D>("Pause1");
                        controller = 2;
                        // The new objects get owner 2 here, after they have been constructed.
                        player.getController = controller;
                        waveManager.getController = 2;

                    }

                }
                else if (!isTitle && !winGame && !startGame)
                {
                    if (!gameOver)
                    {
                        // Start on pad two switches the shared pause flag and resets the pause
                        // cursor to resume.
                        if (statemenu.IsButtonDown(Buttons.Start) && previousgamestatetwo.IsButtonUp(Buttons.Start))
                        {
                            isgamePaused = !isgamePaused;
                            PauseUn = true;
                            PauseTitle = false;
                            pauseTex = Content.Load<Texture2D>("Pause1");

                        }

                        if (isgamePaused)
                        {
                            // Up picks resume and down picks return-to-title; pauseTex follows the
                            // choice.
                            if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatetwo.IsButtonUp(Buttons.DPadUp) ||
                                statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickUp))
                            {
                                PauseUn = true;
                                PauseTitle = false;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                            }
                            else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatetwo.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickDown))
                            {
                                PauseTitle = true;
                                PauseUn = false;
                                pauseTex = Content.Load<Texture2D>("Pause2");
                            }
                            else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatetwo.IsButtonUp(Buttons.A))
                            {
                                // A on the title entry rebuilds everything and shows the title; A
                                // on resume only runs the common unpause steps below.
                                if (PauseTitle)
                                {
                                    isTitle = true;
                                    Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                                    Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                                    Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                                    // As in the other restart branches, the Player is built before
                                    // the WaveManager that takes it.
                                    player = new Player(level, tex2, tex);
                                    Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                                    waveManager.getController = 2;
                                    waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);

                                    // The game-over cursor and flag are cleared along with the
                                    // rebuild.
                                    gameOverPlay = true;
                                    gameOverTex = Content.Load<Texture2D>("gameoverplay");
                                    gameOver = false;
                                    player.getAudioEngine = audioEngine;
                                    player.RadiTex = radiTex;
                                    player.setFont = font;
                                    player.getSoundBank = soundBank;
                                    player.getWaveBank = waveBank;
                                    // The title theme restarts because the title screen is about
                                    // to be shown.
                                    music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                    MediaPlayer.Play(music);
                                    MediaPlayer.Volume = 0.25f;
                                    MediaPlayer.IsRepeating = true;
                                }
                                // Both choices unpause and reset the cursor, then owner 2 is
                                // stored on the current screen, WaveManager and Player.
                                isgamePaused = false;
                                PauseUn = true;
                                PauseTitle = false;
                                waveManager.getController = 2;
                                controller = 2;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                                controller = 2;
                                player.getController = controller;

                            }
                        }
                        if (!isgamePaused)
                        {
                            if (waveManager.RoundOver) //If the wave is over, waitng for wave to start.
                            {
                                // RightShoulder on pad two shows or hides the round-over overlay
                                // while the round is over.
                                if (statemenu.IsButtonDown(Buttons.RightShoulder) && previousgamestatetwo.IsButtonUp(Buttons.RightShoulder))
                                {
                                    hidetheWaveMenu = !hidetheWaveMenu;
                                }

                            }
                            // Upgrade navigation has priority over the build menu. The list order
                            // Power, Range, Sell is the same on every pad.
                            if (player.showupgradeMenu)
                            {
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatetwo.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickUp))
                                {
                                    // Up from Sell gives Range, and up from Range gives Power.
                                    // Power has no case, so it is the top stop.
                                    if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Power";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                    }
                                    else if (player.upgrade == "Sell")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }

                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatetwo.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down from Power gives Range, and down from Range gives Sell.
                                    // Sell has no case, so it is the bottom stop.
                                    if (player.upgrade == "Power")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }
                                    else if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Sell";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen3");
                                    }
                                }
                            }
                            else if (player.showbuildMenu)
                            {
                                // The build image is put back every frame the build menu is open;
                                // repeat loads return the cached texture.
                                buildMenuTex = Content.Load<Texture2D>("buildscreen");
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatetwo.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickUp))
                                {

                                    // Up on pad two: the bottom row at y 422 maps to the top row
                                    // at y 335 in the same column.
                                    if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatetwo.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down on pad two: the top row maps to the bottom row.
                                    // Example: Energy Hero at (465, 335) becomes Super Hero at
                                    // (465, 422).
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestatetwo.IsButtonUp(Buttons.DPadRight) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickRight))
                                {

                                    // Right on pad two moves along the row in steps of 107 pixels;
                                    // the third column has no case and stays put.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestatetwo.IsButtonUp(Buttons.DPadLeft)
                                    ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickLeft))
                                {
                                    // Left on pad two moves back along the row; the first column
                                    // has no case and stays put.
                                    if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                }
                            }
                            else
                            {
                                // With no menu open, the upgrade cursor and the highlight
                                // rectangle go back to their first positions.
                                player.upgrade = "Power";
                                buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                selectRect = new Rectangle(358, 335, 71, 67);
                            }

                        }
                    }
                    else
                    {
                         // The game-over cursor on pad two: up selects Play, down selects Exit.
                         if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatetwo.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickUp))
                        {
                            if (!gameOverPlay)
                            {
                                gameOverPlay = true;
                                gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            }

                        }
                        else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatetwo.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatetwo.IsButtonUp(Buttons.LeftThumbstickDown))
                        {
                            if (gameOverPlay == true)
                            {
                                gameOverPlay = false;
                                gameOverTex = Content.Load<Texture2D>("gameoverexit");
                            }

                        }
                         else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatetwo.IsButtonUp(Buttons.A))
                        {
                            // A on the game-over menu rebuilds the game, reusing the cached
                            // textures.
                            Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                            Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                            Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};
                            
                            // Exit returns to the title with the theme; Play continues straight
                            // into a new game under pad two.
                            if (!gameOverPlay)
                            {
                                isTitle = true;
                                music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                MediaPlayer.Play(music);
                                MediaPlayer.Volume = 0.25f;
                                MediaPlayer.IsRepeating = true;
                            }
                            // The new Player is set up with RadiTex and font before the
                            // WaveManager that takes it is built.
                            player = new Player(level, tex2, tex);
                            player.RadiTex = radiTex;
                            player.setFont = font;
                            Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                            waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                            // Clearing gameOver lets play or the title take over from the next
                            // frame.
                            gameOverPlay = true;
                            gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            gameOver = false;
                            player.getAudioEngine = audioEngine;
                            player.getSoundBank = soundBank;
                            player.getWaveBank = waveBank;
                            // Owner 2 is stored on the screen and passed to the freshly built
                            // objects.
                            controller = 2;
                            player.getController = controller;
                            waveManager.getController = 2;

                        }
                    }
                }
            }

            // Pad two's reading is saved last, for the next comparison.
            previousgamestatetwo = statemenu;
        }
        /// <summary>
        /// The same state machine for pad three. It reads PlayerIndex.Three, keeps its previous
        /// state in previousgamestatethree and writes 3 as the owner. Update calls it during the
        /// title, or when controller is 3.
        /// </summary>
        public void Controller3()
        {
            // One reading of pad three, saved into previousgamestatethree at the end of the call.
            GamePadState statemenu = GamePad.GetState(PlayerIndex.Three);
            if (isTitle)
            {
                if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestatethree.IsButtonUp(Buttons.DPadRight) ||
                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    // Pad three moves the shared title selection; with right held on two pads,
                    // each pad's fresh press moves it one step.
                    if (titleSelect == "Play")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Exit";
                        titleTex = Content.Load<Texture2D>("titleExit");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestatethree.IsButtonUp(Buttons.DPadLeft)
                       ||
                       statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) &&
                       previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    if (titleSelect == "Exit")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Play";
                        titleTex = Content.Load<Texture2D>("titlePlay");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatethree.IsButtonUp(Buttons.A))
                {
                    // A on Play from pad three makes it the owner. controller,
                    // waveManager.getController and player.getController all become 3.
                    if (titleSelect == "Play")
                    {
                        isTitle = false;
                        startGame = true;
                        controller = 3;
                        waveManager.getController = 3;
                        player.getController = 3;
                        music = Content2.Load<Song>("OrbTowers//ZombieStory");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    // Exit from pad three goes to the main menu and mutes MediaPlayer.
                    if (titleSelect == "Exit")
                    {
                        LoadingScreen.Load(ScreenManager, false, null,
                                                               new BackgroundScreen(),
                                                               new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else if (startGame)
            {
                // A fresh A on pad three leaves the story screen and starts the battle song; the
                // simulation runs from the next frame.
                if (statemenu.IsButtonDown(Buttons.A) && previousgamestatethree.IsButtonUp(Buttons.A))
                {
                    startGame = false;
                    music = Content2.Load<Song>("OrbTowers//zombiebattle");
                    MediaPlayer.Play(music);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;
                }
            }
            else
            {
                if (winGame)
                {
                    // A dismisses the win screen and continues the current game.
                    if (statemenu.IsButtonDown(Buttons.A) && previousgamestatethree.IsButtonUp(Buttons.A))
                    {
                        winGame = false;
                    }
                    else if (statemenu.IsButtonDown(Buttons.B) && previousgamestatethree.IsButtonUp(Buttons.B))
                    {
                        // B clears the win screen, shows the title and rebuilds the game so the
                        // next start begins fresh.
                        winGame = false;
                        isTitle = true;
                        Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                        Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                        Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                        // Player first, then WaveManager with it, replacing both old objects.
                        player = new Player(level, tex2, tex);
                        Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                        waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                        // Game-over state is reset so the title is not hidden by the game-over
                        // image.
                        gameOverPlay = true;
                        gameOverTex = Content.Load<Texture2D>("gameoverplay");
                        gameOver = false;
                        // The new Player gets the shared audio objects, RadiTex and font.
                        player.getAudioEngine = audioEngine;
                        player.getSoundBank = soundBank;
                        player.RadiTex = radiTex;
                        player.setFont = font;
                        player.getWaveBank = waveBank;
                        // controller is 3, but the title screen polls all pads, so any pad may
                        // start the next game.
                        controller = 3;
                        music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // Pause flag and cursor are reset for the next game.
                        isgamePaused = false;
                        PauseUn = true;
                        PauseTitle = false;
                        pauseTex = Content.Load<Texture2D>("Pause1");
                        controller = 3;
                        // The new objects are told their owner is pad 3.
                        player.getController = controller;
                        waveManager.getController = 3;

                    }

                }
                else if (!isTitle && !winGame && !startGame)
                {
                    if (!gameOver)
                    {
                        // Start on pad three switches pause and resets its cursor.
                        if (statemenu.IsButtonDown(Buttons.Start) && previousgamestatethree.IsButtonUp(Buttons.Start))
                        {
                            isgamePaused = !isgamePaused;
                            PauseUn = true;
                            PauseTitle = false;
                            pauseTex = Content.Load<Texture2D>("Pause1");

                        }

                        if (isgamePaused)
                        {
                            // Up chooses resume (Pause1); down chooses return-to-title (Pause2).
                            if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatethree.IsButtonUp(Buttons.DPadUp) ||
                                statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickUp))
                            {
                                PauseUn = true;
                                PauseTitle = false;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                            }
                            else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatethree.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickDown))
                            {
                                PauseTitle = true;
                                PauseUn = false;
                                pauseTex = Content.Load<Texture2D>("Pause2");
                            }
                            else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatethree.IsButtonUp(Buttons.A))
                            {
                                // A on return-to-title rebuilds everything and shows the title; on
                                // resume only the steps after this block run.
                                if (PauseTitle)
                                {
                                    isTitle = true;
                                    Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                                    Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                                    Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                                    // A new Player, then a WaveManager built from it.
                                    player = new Player(level, tex2, tex);
                                    Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                                    waveManager.getController = 3;
                                    waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);

                                    // The game-over flag and cursor are reset with the rebuild.
                                    gameOverPlay = true;
                                    gameOverTex = Content.Load<Texture2D>("gameoverplay");
                                    gameOver = false;
                                    // The new Player is given audio, RadiTex and font.
                                    player.getAudioEngine = audioEngine;
                                    player.RadiTex = radiTex;
                                    player.setFont = font;
                                    player.getSoundBank = soundBank;
                                    player.getWaveBank = waveBank;
                                    // The title theme restarts for the title screen.
                                    music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                    MediaPlayer.Play(music);
                                    MediaPlayer.Volume = 0.25f;
                                    MediaPlayer.IsRepeating = true;
                                }
                                // Both choices unpause, reset the cursor and store owner 3 on
                                // whatever objects are now current.
                                isgamePaused = false;
                                PauseUn = true;
                                PauseTitle = false;
                                waveManager.getController = 3;
                                controller = 3;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                                controller = 3;
                                player.getController = controller;

                            }
                        }
                        if (!isgamePaused)
                        {
                            if (waveManager.RoundOver) //If the wave is over, waitng for wave to start.
                            {
                                // RightShoulder on pad three shows or hides the round-over overlay
                                // during the break between rounds.
                                if (statemenu.IsButtonDown(Buttons.RightShoulder) && previousgamestatethree.IsButtonUp(Buttons.RightShoulder))
                                {
                                    hidetheWaveMenu = !hidetheWaveMenu;
                                }

                            }
                            // The upgrade menu takes precedence over the build menu here and in
                            // Draw.
                            if (player.showupgradeMenu)
                            {
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatethree.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickUp))
                                {
                                    // Up steps toward Power, swapping in Upgradescreen1 or 2;
                                    // Power stays put.
                                    if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Power";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                    }
                                    else if (player.upgrade == "Sell")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }

                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatethree.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down steps toward Sell, swapping in Upgradescreen2 or 3;
                                    // Sell stays put.
                                    if (player.upgrade == "Power")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }
                                    else if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Sell";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen3");
                                    }
                                }
                            }
                            else if (player.showbuildMenu)
                            {
                                // The build image is restored every frame the build menu is
                                // showing.
                                buildMenuTex = Content.Load<Texture2D>("buildscreen");
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatethree.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickUp))
                                {

                                    // Up on pad three moves from the lower row to the upper row in
                                    // the same column; the upper row stays put.
                                    if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatethree.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down on pad three moves from the upper row to the lower row
                                    // in the same column; the lower row stays put.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestatethree.IsButtonUp(Buttons.DPadRight) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickRight))
                                {

                                    // Right on pad three: Aura Hero to Energy Hero to Spirit Hero
                                    // on top, Dark Spirit Hero to Super Hero to Elemental Hero
                                    // below.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestatethree.IsButtonUp(Buttons.DPadLeft)
                                    ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickLeft))
                                {
                                    // Left on pad three reverses those moves. Example: Elemental
                                    // Hero at x 572 becomes Super Hero at 465, then Dark Spirit
                                    // Hero at 358.
                                    if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                }
                            }
                            else
                            {
                                // Without an open menu, the upgrade cursor returns to Power and
                                // the highlight to the top-left cell.
                                player.upgrade = "Power";
                                buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                selectRect = new Rectangle(358, 335, 71, 67);
                            }

                        }
                    }
                    else
                    {
                         // The game-over cursor on pad three: up for Play, down for Exit.
                         if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatethree.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickUp))
                        {
                            if (!gameOverPlay)
                            {
                                gameOverPlay = true;
                                gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            }

                        }
                        else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatethree.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatethree.IsButtonUp(Buttons.LeftThumbstickDown))
                        {
                            if (gameOverPlay == true)
                            {
                                gameOverPlay = false;
                                gameOverTex = Content.Load<Texture2D>("gameoverexit");
                            }

                        }
                         else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatethree.IsButtonUp(Buttons.A))
                        {
                            // A rebuilds the game; the loads return cached textures.
                            Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                            Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                            Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};
                            
                            // Choosing Exit shows the title with its theme; choosing Play goes
                            // straight into the new game.
                            if (!gameOverPlay)
                            {
                                isTitle = true;
                                music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                MediaPlayer.Play(music);
                                MediaPlayer.Volume = 0.25f;
                                MediaPlayer.IsRepeating = true;
                            }
                            // The new Player gets RadiTex and font, then a WaveManager is built
                            // from it.
                            player = new Player(level, tex2, tex);
                            player.RadiTex = radiTex;
                            player.setFont = font;
                            Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                            waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                            // The game-over cursor and flag are cleared for the new game.
                            gameOverPlay = true;
                            gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            gameOver = false;
                            player.getAudioEngine = audioEngine;
                            player.getSoundBank = soundBank;
                            player.getWaveBank = waveBank;
                            // Pad three stays owner and the new objects are told so.
                            controller = 3;
                            player.getController = controller;
                            waveManager.getController = 3;

                        }
                    }
                }
            }

            // Pad three's reading is saved as the baseline for its next poll.
            previousgamestatethree = statemenu;
        }
        /// <summary>
        /// The same state machine for pad four. It reads PlayerIndex.Four, keeps
        /// previousgamestatefour and writes 4 as the owner. Update calls it last, during the title
        /// or when controller is 4.
        /// </summary>
        public void Controller4()
        {
            // One reading of pad four, saved into previousgamestatefour at the end.
            GamePadState statemenu = GamePad.GetState(PlayerIndex.Four);
            if (isTitle)
            {
                if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestatefour.IsButtonUp(Buttons.DPadRight) ||
                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickRight))
                {
                    // Pad four is polled last each frame, so on the title screen its moves apply
                    // after any move by pads one to three in the same frame.
                    if (titleSelect == "Play")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Exit";
                        titleTex = Content.Load<Texture2D>("titleExit");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestatefour.IsButtonUp(Buttons.DPadLeft)
                       ||
                       statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) &&
                       previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    if (titleSelect == "Exit")
                    {
                        titleSelect = "Learn";
                        titleTex = Content.Load<Texture2D>("titleLearn");
                    }
                    else if (titleSelect == "Learn")
                    {
                        titleSelect = "Play";
                        titleTex = Content.Load<Texture2D>("titlePlay");
                    }
                }
                else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatefour.IsButtonUp(Buttons.A))
                {
                    // A on Play from pad four hands it the game; controller and both getController
                    // values become 4.
                    if (titleSelect == "Play")
                    {
                        isTitle = false;
                        startGame = true;
                        controller = 4;
                        waveManager.getController = 4;
                        player.getController = 4;
                        music = Content2.Load<Song>("OrbTowers//ZombieStory");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                    }
                    // Exit from pad four goes to the main menu and mutes the music.
                    if (titleSelect == "Exit")
                    {
                        LoadingScreen.Load(ScreenManager, false, null,
                                                               new BackgroundScreen(),
                                                               new MainMenuScreen(false));
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else if (startGame)
            {
                // A fresh A on pad four ends the story screen and starts the battle song.
                if (statemenu.IsButtonDown(Buttons.A) && previousgamestatefour.IsButtonUp(Buttons.A))
                {
                    startGame = false;
                    music = Content2.Load<Song>("OrbTowers//zombiebattle");
                    MediaPlayer.Play(music);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;
                }
            }
            else
            {
                if (winGame)
                {
                    // A closes the win screen and play continues.
                    if (statemenu.IsButtonDown(Buttons.A) && previousgamestatefour.IsButtonUp(Buttons.A))
                    {
                        winGame = false;
                    }
                    else if (statemenu.IsButtonDown(Buttons.B) && previousgamestatefour.IsButtonUp(Buttons.B))
                    {
                        // B shows the title and rebuilds the game objects.
                        winGame = false;
                        isTitle = true;
                        Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                        Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                        Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                        // The new Player comes first, since the new WaveManager takes it.
                        player = new Player(level, tex2, tex);
                        Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                        waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                        // Game-over state is reset along with the rebuild.
                        gameOverPlay = true;
                        gameOverTex = Content.Load<Texture2D>("gameoverplay");
                        gameOver = false;
                        // The new Player is wired to audio, RadiTex and font.
                        player.getAudioEngine = audioEngine;
                        player.getSoundBank = soundBank;
                        player.RadiTex = radiTex;
                        player.setFont = font;
                        player.getWaveBank = waveBank;
                        // Owner stays 4, though the title screen will poll all pads.
                        controller = 4;
                        music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                        MediaPlayer.Play(music);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // Pause is cleared and its cursor reset to resume.
                        isgamePaused = false;
                        PauseUn = true;
                        PauseTitle = false;
                        pauseTex = Content.Load<Texture2D>("Pause1");
                        controller = 4;
                        // Owner 4 is pushed to the new Player and WaveManager.
                        player.getController = controller;
                        waveManager.getController = 4;
                    }

                }
                else if (!isTitle && !winGame && !startGame)
                {
                    if (!gameOver)
                    {
                        // Start on pad four switches the pause flag and resets the cursor.
                        if (statemenu.IsButtonDown(Buttons.Start) && previousgamestatefour.IsButtonUp(Buttons.Start))
                        {
                            isgamePaused = !isgamePaused;
                            PauseUn = true;
                            PauseTitle = false;
                            pauseTex = Content.Load<Texture2D>("Pause1");

                        }

                        if (isgamePaused)
                        {
                            // Up picks resume and down picks return-to-title, with the matching
                            // pause image.
                            if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatefour.IsButtonUp(Buttons.DPadUp) ||
                                statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickUp))
                            {
                                PauseUn = true;
                                PauseTitle = false;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                            }
                            else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatefour.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickDown))
                            {
                                PauseTitle = true;
                                PauseUn = false;
                                pauseTex = Content.Load<Texture2D>("Pause2");
                            }
                            else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatefour.IsButtonUp(Buttons.A))
                            {
                                // A on return-to-title rebuilds and shows the title; A on resume
                                // falls through to the unpause steps.
                                if (PauseTitle)
                                {
                                    isTitle = true;
                                    Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                                    Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                                    Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                                    // A new Player, then a new WaveManager from it.
                                    player = new Player(level, tex2, tex);
                                    Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                                    waveManager.getController = 4;
                                    waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);

                                    // The game-over flag and cursor are reset.
                                    gameOverPlay = true;
                                    gameOverTex = Content.Load<Texture2D>("gameoverplay");
                                    gameOver = false;
                                    // The new Player gets audio, RadiTex and font.
                                    player.getAudioEngine = audioEngine;
                                    player.RadiTex = radiTex;
                                    player.setFont = font;
                                    player.getSoundBank = soundBank;
                                    player.getWaveBank = waveBank;
                                    // The title theme plays again for the title screen.
                                    music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                    MediaPlayer.Play(music);
                                    MediaPlayer.Volume = 0.25f;
                                    MediaPlayer.IsRepeating = true;
                                }
                                // Both choices unpause, reset the cursor and store owner 4 on the
                                // current objects.
                                isgamePaused = false;
                                PauseUn = true;
                                PauseTitle = false;
                                waveManager.getController = 4;
                                controller = 4;
                                pauseTex = Content.Load<Texture2D>("Pause1");
                                controller = 4;
                                player.getController = controller;

                            }
                        }
                        if (!isgamePaused)
                        {
                            if (waveManager.RoundOver) //If the wave is over, waitng for wave to start.
                            {
                                // RightShoulder on pad four shows or hides the round-over overlay
                                // while RoundOver is true.
                                if (statemenu.IsButtonDown(Buttons.RightShoulder) && previousgamestatefour.IsButtonUp(Buttons.RightShoulder))
                                {
                                    hidetheWaveMenu = !hidetheWaveMenu;
                                }

                            }
                            // The upgrade menu wins over the build menu, matching Draw.
                            if (player.showupgradeMenu)
                            {
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatefour.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickUp))
                                {
                                    // Up moves toward Power, which is the top stop.
                                    if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Power";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                    }
                                    else if (player.upgrade == "Sell")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }

                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatefour.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down moves toward Sell, which is the bottom stop.
                                    if (player.upgrade == "Power")
                                    {
                                        player.upgrade = "Range";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen2");
                                    }
                                    else if (player.upgrade == "Range")
                                    {
                                        player.upgrade = "Sell";
                                        buildMenuTex = Content.Load<Texture2D>("Upgradescreen3");
                                    }
                                }
                            }
                            else if (player.showbuildMenu)
                            {
                                // The build image is put back each frame the build menu is open.
                                buildMenuTex = Content.Load<Texture2D>("buildscreen");
                                if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatefour.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickUp))
                                {

                                    // Up on pad four: the lower row goes to the upper row in the
                                    // same column.
                                    if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatefour.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickDown))
                                {
                                    // Down on pad four: the upper row goes to the lower row in the
                                    // same column.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadRight) && previousgamestatefour.IsButtonUp(Buttons.DPadRight) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickRight))
                                {

                                    // Right on pad four moves one column right; the third column
                                    // stays put.
                                    if (player.buildtowerName.Equals("Aura Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Spirit Hero";
                                        selectRect = new Rectangle(572, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Dark Spirit Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Elemental Hero";
                                        selectRect = new Rectangle(572, 422, 71, 67);
                                    }
                                }
                                else if (statemenu.IsButtonDown(Buttons.DPadLeft) && previousgamestatefour.IsButtonUp(Buttons.DPadLeft)
                                    ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickLeft))
                                {
                                    // Left on pad four moves one column left; the first column
                                    // stays put.
                                    if (player.buildtowerName.Equals("Energy Hero"))
                                    {
                                        player.buildtowerName = "Aura Hero";
                                        selectRect = new Rectangle(358, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Spirit Hero"))
                                    {
                                        player.buildtowerName = "Energy Hero";
                                        selectRect = new Rectangle(465, 335, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Super Hero"))
                                    {
                                        player.buildtowerName = "Dark Spirit Hero";
                                        selectRect = new Rectangle(358, 422, 71, 67);
                                    }
                                    else if (player.buildtowerName.Equals("Elemental Hero"))
                                    {
                                        player.buildtowerName = "Super Hero";
                                        selectRect = new Rectangle(465, 422, 71, 67);
                                    }
                                }
                            }
                            else
                            {
                                // With no menu open, the upgrade cursor and the highlight are
                                // reset to their first positions.
                                player.upgrade = "Power";
                                buildMenuTex = Content.Load<Texture2D>("Upgradescreen1");
                                selectRect = new Rectangle(358, 335, 71, 67);
                            }

                        }
                    }
                    else
                    {
                        // The game-over cursor on pad four: up for Play, down for Exit.
                        if (statemenu.IsButtonDown(Buttons.DPadUp) && previousgamestatefour.IsButtonUp(Buttons.DPadUp) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickUp))
                        {
                            if (!gameOverPlay)
                            {
                                gameOverPlay = true;
                                gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            }

                        }
                        else if (statemenu.IsButtonDown(Buttons.DPadDown) && previousgamestatefour.IsButtonUp(Buttons.DPadDown) ||
                                    statemenu.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamestatefour.IsButtonUp(Buttons.LeftThumbstickDown))
                        {
                            if (gameOverPlay == true)
                            {
                                gameOverPlay = false;
                                gameOverTex = Content.Load<Texture2D>("gameoverexit");
                            }

                        }
                        else if (statemenu.IsButtonDown(Buttons.A) && previousgamestatefour.IsButtonUp(Buttons.A))
                        {
                            // A rebuilds the game from cached textures.
                            Texture2D[] tex = { Content.Load<Texture2D>("KunaiBullet"), Content.Load<Texture2D>("arrow"), Content.Load<Texture2D>("JellyShot"), Content.Load<Texture2D>("SpikeBall"), Content.Load<Texture2D>("FireBall"), Content.Load<Texture2D>("SpikeBall") };
                            Texture2D[] tex2 = { Content.Load<Texture2D>("Kunai"), Content.Load<Texture2D>("tower"), Content.Load<Texture2D>("JellyCannon"), Content.Load<Texture2D>("8WayCannon"), Content.Load<Texture2D>("MagicTower"), Content.Load<Texture2D>("3WayCannon") };
                            Texture2D[] enemyTex = { Content.Load<Texture2D>("enemy"), Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                        Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs")};

                            // Exit goes to the title with its theme; Play starts a new game at
                            // once.
                            if (!gameOverPlay)
                            {
                                isTitle = true;
                                music = Content2.Load<Song>("OrbTowers//ZombieTheme");
                                MediaPlayer.Play(music);
                                MediaPlayer.Volume = 0.25f;
                                MediaPlayer.IsRepeating = true;
                            }
                            // The new Player gets RadiTex and font before the WaveManager is built
                            // from it.
                            player = new Player(level, tex2, tex);
                            player.RadiTex = radiTex;
                            player.setFont = font;
                            Texture2D healthTex = Content.Load<Texture2D>("healthbar");
                            waveManager = new WaveManager(player, level, 10000, enemyTex, healthTex);


                            // The game-over state is cleared for the new game.
                            gameOverPlay = true;
                            gameOverTex = Content.Load<Texture2D>("gameoverplay");
                            gameOver = false;
                            player.getAudioEngine = audioEngine;
                            player.getSoundBank = soundBank;
                            player.getWaveBank = waveBank;
                            // Pad four stays owner and the new objects are told so.
                            controller = 4;
                            player.getController = controller;
                            waveManager.getController = 4;

                        }
                    }
                }
            }

            // Saved last, so that pad four's next poll compares against this frame.
            previousgamestatefour = statemenu;
        }
        #endregion

        /// <summary>
        /// Animates the move Star
        /// </summary>
        public void MethodmoveiconAnimation()
        {
            // Picks a frame from player.Moveint, using one set of images when player.canBuild is
            // true and another when it is false. Only the bands below 10, 21 to 29, 31 to 39 and
            // 41 to 49 load a frame. Values from 10 to 20, exactly 30 or 40, or 50 and above leave
            // moveTex on its last frame. Example: Moveint 35 gives moveicon3 (or moveicon23), and
            // 40 keeps whatever was shown at 39.
            if (player.canBuild)
            {
                // Because the tests use < and > with no equals, a value that sits on a band edge
                // matches none of the cases.
                if (player.Moveint < 10)
                {
                    moveTex = Content.Load<Texture2D>("moveicon");
                }
                else if (player.Moveint > 20 && player.Moveint < 30)
                {
                    // The fourth band reuses the second frame, so frame 2 appears on both sides of
                    // frame 3.
                    moveTex = Content.Load<Texture2D>("moveicon2");
                }
                else if (player.Moveint > 30 && player.Moveint < 40)
                {
                    moveTex = Content.Load<Texture2D>("moveicon3");
                }
                else if (player.Moveint > 40 && player.Moveint < 50)
                {
                    moveTex = Content.Load<Texture2D>("moveicon2");
                }

            }
            else
            {
                // The alternative frame set for when canBuild is false follows the same band
                // pattern. Repeat loads return cached textures, so calling this every frame does
                // not create new ones.
                if (player.Moveint < 10)
                {
                    moveTex = Content.Load<Texture2D>("moveicon21");
                }
                else if (player.Moveint > 20 && player.Moveint < 30)
                {
                    moveTex = Content.Load<Texture2D>("moveicon22");
                }
                else if (player.Moveint > 30 && player.Moveint < 40)
                {
                    moveTex = Content.Load<Texture2D>("moveicon23");
                }
                else if (player.Moveint > 40 && player.Moveint < 50)
                {
                    moveTex = Content.Load<Texture2D>("moveicon21");

                }
            }
        }

        /// <summary>
        /// All of the drawing code will be put here
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {
            // Every draw is on one sprite batch between Begin and End, so later draws cover
            // earlier ones. The order runs: map, units, text, then menus and overlays.
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);
            spriteBatch.Begin();
            // Level tiles are drawn first, with the full 1000 by 800 level image over them.
            level.Draw(spriteBatch);
            spriteBatch.Draw(levelTex, new Rectangle(0, 0, 1000, 800), Color.White);  //Level Texture gets drawn after the map texture (grass/path)
            spriteBatch.Draw(moveTex, player.Move, Color.White);   //move texture gets drawn on map but below towers
            // Player draws before waveManager, so the wave's sprites appear above the player's.
            player.Draw(spriteBatch);
            waveManager.Draw(spriteBatch);

            // Money is drawn in every state, including under the title and win images.
            spriteBatch.DrawString(font, "$" + player.Money.ToString(), new Vector2(160, 650), Color.White);

            // The wave counter is hidden while Round is 0. From Round 20 upward it shows Round
            // minus 1. Example: Round 19 shows 19, Round 20 shows 19, and Round 22 (set by the win
            // check) shows 21.
            if (waveManager.Round != 0)
            {
                if (waveManager.Round > 19)
                    spriteBatch.DrawString(font, "Wave: " + (waveManager.Round - 1).ToString(), new Vector2(450, 60), Color.White);
                else
                    spriteBatch.DrawString(font, "Wave: " + waveManager.Round.ToString(), new Vector2(450, 60), Color.White);
            }

            // At most one of the build menu, the upgrade menu and the round-over image is drawn,
            // with the build menu tested first. Pause, game over, title, win and story are
            // separate ifs drawn after it, so they cover it.
            if (player.showbuildMenu)
            {
                spriteBatch.Draw(buildMenuTex, viewportRect, Color.White); //BuildMenuTexture is drawn after player to be on top of Towers so the icons can be easily seen
                // The highlight is drawn over the build image at selectRect, which the controller
                // methods move in step with buildtowerName.
                spriteBatch.Draw(buildSelect, selectRect, Color.White);
                spriteBatch.DrawString(font, player.buildtowerName, new Vector2(351, 532), Color.White);
                spriteBatch.DrawString(font, "Cost: " + player.buildtowerCost, new Vector2(451, 499), Color.White);
            }
            else if (player.showupgradeMenu)
            {
                spriteBatch.Draw(buildMenuTex, viewportRect, Color.White);
                spriteBatch.DrawString(font, player.NameTow, new Vector2(362, 285), Color.White);

                // Power levels below 4 show the next cost and the current level. At level 4 or
                // above, fixed MAX text replaces the cost.
                if (player.currentTowerPower < 4)
                {
                    spriteBatch.DrawString(font, "Cost: " + player.CostPower.ToString(), new Vector2(362, 324), Color.White);
                    spriteBatch.DrawString(font, "Power: " + player.currentTowerPower.ToString(), new Vector2(362, 361), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font, "Cost: |||", new Vector2(362, 324), Color.White);
                    spriteBatch.DrawString(font, "Power: Lvl 4 MAX", new Vector2(362, 361), Color.White);
                }
                // Range uses the same rule with currentTowerRadius: below 4 it shows cost and
                // level, otherwise it shows the MAX text.
                if (player.currentTowerRadius < 4)
                {
                    spriteBatch.DrawString(font, "Cost: " + player.CostRadius.ToString(), new Vector2(362, 400), Color.White);
                    spriteBatch.DrawString(font, "Range: " + player.currentTowerRadius.ToString(), new Vector2(362, 437), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font, "Cost: |||", new Vector2(362, 400), Color.White);
                    spriteBatch.DrawString(font, "Range: Lvl 4 MAX", new Vector2(362, 437), Color.White);
                }
                spriteBatch.DrawString(font, "Sell: " + player.CostSell.ToString(), new Vector2(425, 502), Color.White);
            }
            else if (waveManager.RoundOver && !hidetheWaveMenu && !gameOver)
            {
                // Shown between rounds unless RightShoulder has hidden it or the game is over.
                spriteBatch.Draw(roundOverTex, viewportRect, Color.White);
            }
            // The pause image goes over the play area and any menu. The game-over image follows,
            // so it would cover the pause image if both were set.
            if (isgamePaused)
            {
                spriteBatch.Draw(pauseTex, viewportRect, Color.White);
            }
            if (gameOver)
            {
                spriteBatch.Draw(gameOverTex, viewportRect, Color.White);
            }
            // The title, win and story images cover the whole 1000 by 800 area and are drawn last,
            // so they hide the game scene that was drawn underneath.
            if (isTitle)
            {
                spriteBatch.Draw(titleTex, new Rectangle(0, 0, 1000, 800), Color.White);
            }
            if (winGame)
                spriteBatch.Draw(winTex, new Rectangle(0, 0, 1000, 800), Color.White);
            if (startGame)
                spriteBatch.Draw(startTex, new Rectangle(0, 0, 1000, 800), Color.White);
            // The batch is ended before base.Draw, so this screen's sprites are submitted before
            // the base class draws.
            spriteBatch.End();
            base.Draw(gameTime);
        }
        #endregion
    }
}
