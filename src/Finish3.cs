/*
 * Runs a maze game in which one or two balls, steered by a gamepad's thumbsticks, must reach
 * goal-colored pixels and avoid black pixels, level after level, with a title screen, a level
 * intro, an end screen and an in-game menu. Each Update polls the gamepads, then ballcollision
 * samples a hidden collision image under each ball, then Updatelevel swaps in the next level's
 * images when ballcollision has flagged a finished level, and finally the balls move by their
 * velocities. The active screen is held in shared bool fields (mainmenu, beginmenu,
 * selectmenuscreen, aftertrialisover and others), which the four per-pad input methods, the
 * collision code and Draw all read and write. Draw stacks the level image, the balls and every
 * flagged overlay in a fixed order, so later overlays cover earlier ones. LoadContent must run
 * before Update or Draw, because both use the textures, sound bank and content managers it
 * creates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    /// <summary>
    /// The overrides below are the GameScreen hooks for loading, per-frame logic and drawing. All
    /// game state sits in instance fields, so each Finish3 object is a separate game with its own
    /// level, flags and pad history.
    /// </summary>
    public class Finish3 : GameScreen
    {
        /// <summary>
        /// Content is rooted at Content//Finish3 and loads every texture and the font. Content2 is
        /// rooted at Content and loads only songs, so song names carry a Finish3 folder prefix.
        /// </summary>
        ContentManager Content,Content2;

        SpriteBatch spriteBatch;

        /// <summary>
        /// ballA and ballB are the drawn, steered balls. ballX and ballY are smaller boxes that
        /// Update re-centers on them each frame, and CollisionA and CollisionB read pixels under
        /// those boxes. Collisions are therefore tested on a 25-pixel core rather than the full
        /// 35-pixel ball.
        /// </summary>
        GameObject ballA, ballB, ballY, ballX;

        /// <summary>
        /// COLbackground is never drawn. It is only read pixel by pixel to find goal and wall
        /// colors, while backgroundtexture is the visible level picture. Every level change loads
        /// the two together so walls and picture stay in step.
        /// </summary>
        Texture2D ballsprite, nocollisionbackground, COLbackground, backgroundtexture, pausetexture, begintexture, startgametexture;

        /// <summary>
        /// Respawn points for wall hits. ballcollision moves ballA and ballB back to levelpositionA
        /// and levelpositionB after a hit. When a ball reaches its goal, its respawn point becomes
        /// its position at that moment, so later hits return it to where it last finished.
        /// </summary>
        Vector2 levelpositionA, levelpositionB, levelpositionX, levelpositionY;

        /// <summary>
        /// Decremented only in survival mode. A wall hit with lives already at 0 sends play back to
        /// the title screen. The title's survival branch refills it to 10 for each new run.
        /// </summary>
        int lives = 10;

        /// <summary>
        /// Screen and progress flags shared by every method. mainmenu shows the title, and
        /// beginmenu holds the level intro until A is pressed. The menu cycling keeps exactly one
        /// of easy, hard and exitM true. checkA or checkB is true once its ball has reached its
        /// goal or is out of play, which stops that ball moving and being drawn. check marks a
        /// finished level whose images Updatelevel must swap. checkB starts true, so ball B stays
        /// out of play until Updatelevel enables it from level 11.
        /// </summary>
        bool pausemenu = false, mainmenu = true,beginmenu=false, easy = true, hard = false, survivalmode = false, exitM = false, check = false, checkA = false, checkB = true,checkX=true,checkY=true, aftertrialisover = false;

        /// <summary>
        /// Number of the pad that started the current game. Once mainmenu is false, Update polls
        /// only this pad. Whichever pad presses A on the title screen overwrites it with its own
        /// number.
        /// </summary>
        int controller=1;

        /// <summary>
        /// Last frame's state for each pad, used for edge detection: a press counts only when a
        /// button is down now and was up in the stored state. Field initializers run when the
        /// screen object is created, so each starts as the pad state at construction. Each pad's
        /// input method overwrites its own field at the end of the call, so a pad that is not being
        /// polled keeps an old snapshot.
        /// </summary>
        GamePadState previousGamePadState = GamePad.GetState(PlayerIndex.One);
        GamePadState previousGamePadStateTwo = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousGamePadStateThree = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousGamePadStateFour = GamePad.GetState(PlayerIndex.Four);

        /// <summary>
        /// Music plays through MediaPlayer. The short cues (COIN, boing_, CLICK) play through the
        /// XACT soundBank built from audioEngine and waveBank.
        /// </summary>
        Song bgMusic;
        AudioEngine audioEngine;
        SpriteFont font;
        WaveBank waveBank;
        SoundBank soundBank;

        /// <summary>
        /// Current level number, 0 until a game starts. It picks the level images in Updatelevel,
        /// the goal colors in ballcollision and the starting directions on the intro screen. Levels
        /// up to 10 use ball A alone, and from 11 both balls play. The run ends on reaching 13 in
        /// trial mode or 42 in the full version.
        /// </summary>
        int lvl;
        /// <summary>
        /// End-screen image. It starts as the trialscreen asset and is replaced by the youwon asset
        /// when the full game passes level 41.
        /// </summary>
        Texture2D aftertrialisoverTex;
        /// <summary>
        /// Destination rectangle for every full-screen image: 800 by 800 from the origin.
        /// CollisionB also subtracts its corner, which is (0,0), from ball B's sample position.
        /// </summary>
        Rectangle rect;

        /// <summary>
        /// Drawn untinted over each tinted ball sprite in Draw.
        /// </summary>
        Texture2D whiteBall;

        /// <summary>
        /// State of the in-game menu opened by Back or Start. selectmenuscreen shows it, and the
        /// three goto flags mark the highlighted entry, with exactly one true: continue, title or
        /// exit. continuetitleexit holds the image showing that highlight and is reloaded whenever
        /// the highlight moves.
        /// </summary>
        bool selectmenuscreen = false, gotocontinuegame=true,gototitlescreen=false,gotoexitgame=false;
        Texture2D continuetitleexit;
        /// <summary>
        /// Only the ball rectangles are sized here; positions, textures and sounds come from
        /// LoadContent.
        /// </summary>
        public Finish3()
        {
            // The drawn balls are 35 pixels square. With the 25-pixel sampling boxes below, this
            // gives the 5-pixel centering offset used in Update: (35 - 25) / 2 = 5.
            ballA = new GameObject(new Rectangle(0, 0, 35, 35));
            ballB = new GameObject(new Rectangle(0, 0, 35, 35));

            // Sampling boxes for CollisionA and CollisionB. Their size sets how many pixels each
            // test reads: 25 × 25 = 625.
            ballY = new GameObject(new Rectangle(0, 0, 25, 25));
            ballX = new GameObject(new Rectangle(0, 0, 25, 25));
            // This initial respawn point for ball A is replaced with (400,400) whenever a game
            // starts from the title screen.
            levelpositionA = new Vector2(800, 400);
        }
        /// <summary>
        /// Creates the content managers, loads every image, the font, the XACT audio objects and
        /// the title song, and places the balls. Update and Draw depend on all of it.
        /// </summary>
        public override void LoadContent()
        {
            // The null checks let LoadContent run again without creating a second manager. Assets
            // already loaded stay cached in the existing one.
            if (Content == null)Content = new ContentManager(ScreenManager.Game.Services, "Content//Finish3");
            // Songs come from this manager. Their names include the Finish3 folder because this
            // manager is rooted one level higher than Content.
            if(Content2==null)Content2 = new ContentManager(ScreenManager.Game.Services, "Content");
            // Shared SpriteBatch from the screen manager. Draw begins and ends it once per frame.
            spriteBatch = ScreenManager.SpriteBatch;

            // Level 1's picture and collision image. Updatelevel has no case for lvl 1, so level 1
            // depends on this load or on the resets that load 1-1 when returning to the title.
            backgroundtexture = Content.Load<Texture2D>("1-1");
            COLbackground = Content.Load<Texture2D>("1-1C");

            // Title image with the first entry highlighted. The title cycling swaps it for title1
            // to title4 as the highlight moves.
            startgametexture = Content.Load<Texture2D>("title1");
            begintexture = Content.Load<Texture2D>("beginmenu");
            nocollisionbackground = Content.Load<Texture2D>("pause");
            pausetexture = Content.Load<Texture2D>("pause");
            // Overlaid on the tinted ball sprite in Draw; both are cut by the same source
            // rectangle.
            whiteBall = Content.Load<Texture2D>("ball2");
            ballsprite = Content.Load<Texture2D>("ball");


            // The XACT engine must exist before the wave bank and sound bank, because both
            // constructors take it. These paths are file paths with extensions rather than content
            // names, so they carry the Content\Finish3 folder themselves.
            audioEngine = new AudioEngine(@"Content\Finish3\soundengine.xgs");
            font = Content.Load<SpriteFont>("menufont");

            continuetitleexit = Content.Load<Texture2D>("selectcontinue");

            // The wave bank holds the audio data behind the sound bank's cues. It must be loaded
            // for PlayCue to produce sound.
            waveBank = new WaveBank(audioEngine, @"Content\Finish3\Wave Bank.xwb");
            // Every full-screen texture is stretched into this 800 by 800 area.
            rect = new Rectangle(0, 0, 800, 800);

            // Cues played by name elsewhere (COIN, boing_, CLICK) are looked up in this bank.
            soundBank = new SoundBank(audioEngine, @"Content\Finish3\Sound Bank.xsb");

            // Default end image. It is shown when the trial limit is reached, and ballcollision
            // swaps in youwon for the full-version ending.
            aftertrialisoverTex = Content.Load<Texture2D>("trialscreen");

            ballA.Isincontrol = true;
            // All four balls start on the same point. Update re-derives ballX and ballY from ballA
            // and ballB on its first line, so their values here are replaced on the first frame.
            ballA.Position = new Vector2(600, 400);
            ballB.Position = new Vector2(600, 400);
            ballX.Position = new Vector2(600, 400);
            ballY.Position = new Vector2(600, 400);

            // The title song starts at load and loops at a quarter of full volume. Starting a game
            // swaps in the game song with the same settings.
            bgMusic = Content2.Load<Song>("Finish3\\title");
            MediaPlayer.Play(bgMusic);
            MediaPlayer.Volume = 0.25f;
            MediaPlayer.IsRepeating = true;
        }
        public override void UnloadContent()
        {
        }
        /// <summary>
        /// One frame, in this order: input, goal and wall tests, level swap, then movement.
        /// Collision runs before the move, so each test sees the position left by the previous
        /// frame's move.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Keeps each 25-pixel box centered in its 35-pixel ball, since (35 - 25) / 2 = 5. A
            // ball at (400,400) is sampled over x and y from 405 to 429. This must run before
            // ballcollision, or the tests would use last frame's boxes.
            ballX.Position = new Vector2(ballA.Position.X + 5, ballA.Position.Y + 5);
            ballY.Position = new Vector2(ballB.Position.X + 5, ballB.Position.Y + 5);

            // On the title screen every pad is polled, so any pad can start. After that, only the
            // pad stored in controller is read. If pad 1 starts a game this frame, mainmenu is
            // already false and controller is 1 when the next tests run, so pads 2 to 4 are
            // skipped for the rest of the frame.
            if(controller==1 || mainmenu)
            Xbox360Controller();

            if (controller == 2 || mainmenu)
            Xbox360Controller2();

            if (controller == 3 || mainmenu)
            Xbox360Controller3();

            if (controller == 4 || mainmenu)
            Xbox360Controller4();

            // ballcollision may raise check. Updatelevel runs right after it, so the new level's
            // images are in place before the next Draw.
            ballcollision();
            // Does nothing unless check is set, so calling it every frame only costs a bool test.
            Updatelevel();

            // Movement runs only outside the title screen. The intro-screen block below also needs
            // mainmenu false.
            if (mainmenu == false)
            {
                // Balls stand still while the in-game menu or pause screen is up. Velocities are
                // kept, so motion resumes in the same direction afterwards.
                if (pausemenu == false && selectmenuscreen == false)
                {
                    // Easy adds the velocity once per frame. The step does not use gameTime, so
                    // speed is in pixels per frame: a (0,-2) velocity moves 2 pixels up each
                    // Update.
                    if (easy == true)
                    {
                        if (checkA == false)
                        {
                            // A ball whose check flag is true has finished or is out of play, so
                            // it is not moved.
                            ballA.Position = ballA.Position + ballA.Velocity * (float)1;
                        }
                        if (checkB == false)
                        {
                            ballB.Position = ballB.Position + ballB.Velocity * (float)1;
                        }
                    }
                    // Hard doubles the step. The title cycling never leaves easy and hard both
                    // true, so only one of the two blocks runs.
                    if (hard == true)
                    {
                        if (checkA == false)
                        {
                            // Example: velocity (1.5,1.5) moves ball A by (3,3) per frame in hard
                            // mode, compared with (1.5,1.5) in easy.
                            ballA.Position = ballA.Position + ballA.Velocity * (float)2;
                        }
                        if (checkB == false)
                        {
                            ballB.Position = ballB.Position + ballB.Velocity * (float)2;
                        }
                    }
                    // Survival moves at the easy speed. What sets it apart is the lives count kept
                    // in ballcollision.
                    if (survivalmode == true)
                    {
                        if (checkA == false)
                        {
                            ballA.Position = ballA.Position + ballA.Velocity * ((float)1);
                        }
                        if (checkB == false)
                        {
                            ballB.Position = ballB.Position + ballB.Velocity * ((float)1);
                        }
                    }
                }


                // While the level intro shows, velocities are held at zero so the balls wait at
                // their spawn points. This comes after the movement step above, so the zero takes
                // effect from the next frame's move.
                if (beginmenu == true)
                {
                    ballA.Velocity = new Vector2(0,0);
                    ballB.Velocity = new Vector2(0, 0);
                    // Below level 10, ball B is forced out of play. This also switches ball B off
                    // again when a new game restarts at level 1 after an earlier run had enabled
                    // it.
                    if (lvl < 10) checkB = true;
                }
            }
        }
        /// <summary>
        /// Swaps in the visible and collision images for lvl after ballcollision has raised check,
        /// then re-arms the goal flags for the new level. Names follow groups of ten: lvl 1–10 load
        /// 1-n, 11–20 load 2-(lvl-10), 21–30 load 3-(lvl-20), 31–40 load 4-(lvl-30), and 41 loads
        /// 5-1. For example, lvl 17 loads 2-7 and 2-7C. A lvl with no case keeps the previous pair
        /// but still resets the flags.
        /// </summary>
        public void Updatelevel()
        {
            
            // check is raised only in ballcollision and is cleared at the end of this block, so
            // the loads run once per finished level rather than every frame.
            if (check == true)
            {
                // No case exists for lvl 1. Level 1's pair is loaded by LoadContent and by the
                // return-to-title paths.
                if (lvl == 2)
                {
                    // Each branch loads both images of a pair. Loading only one would let walls
                    // and goals drift out of line with what the player sees.
                    backgroundtexture = Content.Load<Texture2D>("1-2");
                    COLbackground = Content.Load<Texture2D>("1-2C");
                }
                else if (lvl == 3)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-3");
                    COLbackground = Content.Load<Texture2D>("1-3C");
                }
                else if (lvl == 4)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-4");
                    COLbackground = Content.Load<Texture2D>("1-4C");
                }
                else if (lvl == 5)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-5");
                    COLbackground = Content.Load<Texture2D>("1-5C");
                }
                else if (lvl == 6)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-6");
                    COLbackground = Content.Load<Texture2D>("1-6C");
                }
                else if (lvl == 7)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-7");
                    COLbackground = Content.Load<Texture2D>("1-7C");
                }
                else if (lvl == 8)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-8");
                    COLbackground = Content.Load<Texture2D>("1-8C");
                }
                else if (lvl == 9)
                {
                    backgroundtexture = Content.Load<Texture2D>("1-9");
                    COLbackground = Content.Load<Texture2D>("1-9C");
                }
                else if (lvl == 10)
                {
                    // lvl 10 still belongs to the first group of names. Ball B stays out of play
                    // on it, because checkB is re-enabled only when lvl is past 10.
                    backgroundtexture = Content.Load<Texture2D>("1-10");
                    COLbackground = Content.Load<Texture2D>("1-10C");
                }

                else if (lvl == 11)
                {
                    // From this group on, both balls are in play. ballcollision looks for the
                    // green and red goal colors here instead of white.
                    backgroundtexture = Content.Load<Texture2D>("2-1");
                    COLbackground = Content.Load<Texture2D>("2-1C");
                }
                else if (lvl == 12)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-2");
                    COLbackground = Content.Load<Texture2D>("2-2C");
                }
                else if (lvl == 13)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-3");
                    COLbackground = Content.Load<Texture2D>("2-3C");
                }
                else if (lvl == 14)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-4");
                    COLbackground = Content.Load<Texture2D>("2-4C");
                }
                else if (lvl == 15)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-5");
                    COLbackground = Content.Load<Texture2D>("2-5C");
                }
                else if (lvl == 16)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-6");
                    COLbackground = Content.Load<Texture2D>("2-6C");
                }
                else if (lvl == 17)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-7");
                    COLbackground = Content.Load<Texture2D>("2-7C");
                }
                else if (lvl == 18)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-8");
                    COLbackground = Content.Load<Texture2D>("2-8C");
                }
                else if (lvl == 19)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-9");
                    COLbackground = Content.Load<Texture2D>("2-9C");
                }
                else if (lvl == 20)
                {
                    backgroundtexture = Content.Load<Texture2D>("2-10");
                    COLbackground = Content.Load<Texture2D>("2-10C");
                }


                else if (lvl == 21)
                {
                    // Third group: lvl 21 to 30 map to 3-1 to 3-10, so lvl 25 loads 3-5 and 3-5C.
                    backgroundtexture = Content.Load<Texture2D>("3-1");
                    COLbackground = Content.Load<Texture2D>("3-1C");
                }
                else if (lvl == 22)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-2");
                    COLbackground = Content.Load<Texture2D>("3-2C");
                }
                else if (lvl == 23)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-3");
                    COLbackground = Content.Load<Texture2D>("3-3C");
                }
                else if (lvl == 24)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-4");
                    COLbackground = Content.Load<Texture2D>("3-4C");
                }
                else if (lvl == 25)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-5");
                    COLbackground = Content.Load<Texture2D>("3-5C");
                }
                else if (lvl == 26)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-6");
                    COLbackground = Content.Load<Texture2D>("3-6C");
                }
                else if (lvl == 27)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-7");
                    COLbackground = Content.Load<Texture2D>("3-7C");
                }
                else if (lvl == 28)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-8");
                    COLbackground = Content.Load<Texture2D>("3-8C");
                }
                else if (lvl == 29)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-9");
                    COLbackground = Content.Load<Texture2D>("3-9C");
                }
                else if (lvl == 30)
                {
                    backgroundtexture = Content.Load<Texture2D>("3-10");
                    COLbackground = Content.Load<Texture2D>("3-10C");
                }


                else if (lvl == 31)
                {
                    // Fourth group: lvl minus 30 gives the second number, so lvl 38 loads 4-8 and
                    // 4-8C.
                    backgroundtexture = Content.Load<Texture2D>("4-1");
                    COLbackground = Content.Load<Texture2D>("4-1C");
                }
                else if (lvl == 32)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-2");
                    COLbackground = Content.Load<Texture2D>("4-2C");
                }
                else if (lvl == 33)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-3");
                    COLbackground = Content.Load<Texture2D>("4-3C");
                }
                else if (lvl == 34)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-4");
                    COLbackground = Content.Load<Texture2D>("4-4C");
                }
                else if (lvl == 35)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-5");
                    COLbackground = Content.Load<Texture2D>("4-5C");
                }
                else if (lvl == 36)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-6");
                    COLbackground = Content.Load<Texture2D>("4-6C");
                }
                else if (lvl == 37)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-7");
                    COLbackground = Content.Load<Texture2D>("4-7C");
                }
                else if (lvl == 38)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-8");
                    COLbackground = Content.Load<Texture2D>("4-8C");
                }
                else if (lvl == 39)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-9");
                    COLbackground = Content.Load<Texture2D>("4-9C");
                }
                else if (lvl == 40)
                {
                    backgroundtexture = Content.Load<Texture2D>("4-10");
                    COLbackground = Content.Load<Texture2D>("4-10C");
                }

                else if (lvl == 41)
                {
                    // Last mapped level. In the full version, finishing it raises lvl to 42 and
                    // ballcollision shows the end screen.
                    backgroundtexture = Content.Load<Texture2D>("5-1");
                    COLbackground = Content.Load<Texture2D>("5-1C");
                }

                // Ball A is back in play for the new level. Clearing check stops these loads from
                // repeating next frame.
                checkA = false;
                check = false;
                // Ball B re-enters play only from level 11. Up to level 10 checkB stays true,
                // which keeps B undrawn and unmoved and lets ball A alone finish the level.
                if (lvl > 10)
                {
                    checkB = false;
                }
            }
        }

        /// <summary>
        /// Decides goal reached, level finished and wall hit, all by reading the collision image
        /// under the sampling boxes. Goal tests run only for a ball still in play, so each ball is
        /// marked finished once per level. When both are finished, the level counter advances and
        /// the intro screen is raised for the next level.
        /// </summary>
        public void ballcollision()
        {
            // Nothing is tested on the title or intro screens, so a ball resting at its spawn
            // point cannot trigger a goal or wall while waiting there.
            if (mainmenu == false && beginmenu == false)
            {
                // Once checkA is true, ball A's goal is not tested again until Updatelevel clears
                // it for the next level.
                if (checkA == false)
                {
                    // Up to level 10, ball A's goal color is white. From level 11 it is the
                    // 0,153,0 green.
                    if (lvl < 11)
                    {
                        // A single pixel of exactly the goal color inside the 25-pixel box is
                        // enough. A pixel that differs by one in any channel does not match.
                        if (CollisionA(Color.White))
                        {
                            // Marking A finished stops its movement and drawing. Its position
                            // becomes the respawn point, and ball positions are not reset between
                            // levels, so the next level starts ball A from this same spot.
                            checkA = true;
                            soundBank.PlayCue("COIN");
                            levelpositionA = ballA.Position;
                        }

                    }
                    else if(lvl>10)
                    {
                        // Same rule as the white goal, with the green color used from level 11.
                        if (CollisionA(new Color(0, 153, 0, 255)))
                        {
                            checkA = true;
                            soundBank.PlayCue("COIN");
                            levelpositionA = ballA.Position;
                        }
                    }
                }
                // Up to level 10 checkB stays true, so this block is skipped and ball B has no
                // goal.
                if (checkB == false)
                {
                    if (lvl > 10)
                    {
                        // Ball B's goal is the 204,0,0 red. It needs its own color so each ball
                        // finishes only on its own target.
                        if (CollisionB(new Color(204, 0, 0, 255)))
                        {
                            checkB = true;
                            soundBank.PlayCue("COIN");
                            levelpositionB = ballB.Position;
                        }
                    }
                }

                // The level is done once both flags are true. Up to level 10 checkB is already
                // true, so reaching ball A's goal alone ends the level.
                if (checkA == true && checkB == true)
                {
                    // Hands the image swap to Updatelevel, which Update calls right after this
                    // method.
                    check = true;
                    if (Guide.IsTrialMode == true)
                    {
                        // lvl is increased only here, by one per finished level. In trial mode the
                        // run ends on reaching 13, after 12 levels have been finished.
                        lvl = lvl + 1;
                        if (lvl == 13)
                        {
                            // The trial end image shows over the intro screen. lvl is 13 and check
                            // is set, so Updatelevel still loads the 2-3 pair in this frame.
                            aftertrialisover = true;
                        }
                    }
                    else
                    {
                        // In the full version, reaching 42 means level 41 was finished.
                        lvl = lvl + 1;
                        if (lvl == 42)
                        {
                            aftertrialisover = true;
                            // Replaces the trial image, so the end screen Draw shows when
                            // aftertrialisover is set becomes the win image.
                            aftertrialisoverTex = Content.Load<Texture2D>("youwon");
                        }
                    }
                    
                    // The intro screen opens for the next level. Update zeroes velocities while it
                    // is up, and the pad's A press there sets the level's starting directions.
                    beginmenu = true;
                }

                // Black pixels mean a wall. A hit under either sampling box resets both balls
                // together.
                if ((CollisionA(Color.Black)) || (CollisionB(Color.Black)))
                {
                    // The cue plays in each frame this test finds black.
                    soundBank.PlayCue("boing_");
                    // With lives left, both balls return to their respawn points and the intro
                    // screen reopens. Survival example: with lives at 1, a hit leaves 0 and
                    // restarts the level, and the next hit finds 0 and goes to the title.
                    if (lives > 0)
                    {
                        ballA.Position = levelpositionA;
                        ballB.Position = levelpositionB;
                        // Lives change only in survival mode, so easy and hard keep the count they
                        // started with.
                        if (survivalmode == true)
                        {
                            lives = lives - 1;
                        }
                        beginmenu = true;
                    }
                    else
                    {
                        // No lives left: the title screen is shown, the visible level image
                        // returns to level 1, and both velocities are cleared.
                        mainmenu = true;
                        backgroundtexture = Content.Load<Texture2D>("1-1");
                        ballA.Velocity = new Vector2(0, 0);
                        ballB.Velocity = new Vector2(0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Handles pad one for whichever screen is active. The tests form a single if/else chain in
        /// priority order: in-game menu, end screen, play, level intro, pause screen, title. Only
        /// the first screen whose flags match handles input this frame. The pad state is stored at
        /// the end, whichever branch ran, for the next frame's edge tests.
        /// </summary>
        public void Xbox360Controller()
        {
            // One snapshot serves every test this frame and then becomes the stored previous
            // state.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.One);
            // Back is read as held, not as a fresh press. It opens the in-game menu from any
            // screen but the title. It is tested before the chain, so the menu starts handling
            // input in this same frame.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                if (mainmenu == false)
                    selectmenuscreen = true;
            }
            // With the in-game menu open, nothing else on this pad is handled: no steering, no
            // intro or title input.
            if (selectmenuscreen == true)
            {
                // Up on the d-pad or left stick moves the highlight one step per press. Holding
                // the direction for many frames still moves it once, because the stored state
                // shows it already down.
                if ((gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadState.IsButtonUp(Buttons.DPadUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickUp) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickUp)))
                {
                    // Moving up wraps: continue goes to exit, exit to title, title to continue.
                    // Each move loads the image for the new highlight: selectcontinue,
                    // selecttitlescreen or selecttitleexit.
                    if (gotocontinuegame)
                    {
                        gotoexitgame = true;
                        gotocontinuegame = false;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                }
                else if ((gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadState.IsButtonUp(Buttons.DPadDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickDown) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickDown)))
                {
                    // Moving down goes the other way: continue to title, title to exit, exit back
                    // to continue. Up and down are in an else-if chain, so a frame with both
                    // pressed only moves up.
                    if (gotocontinuegame)
                    {
                        gotocontinuegame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotoexitgame = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                }

                else if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadState.IsButtonUp(Buttons.A))
                {
                    // A confirms only on a fresh press, and only when neither up nor down fired
                    // this frame.
                    if (gotocontinuegame)
                    {
                        // Continue just closes the menu. Movement resumes next frame, because
                        // Update holds the balls only while selectmenuscreen is set.
                        selectmenuscreen = false;
                    }
                    else if (gototitlescreen)
                    {
                        // Return to title: clears the pause and end-screen flags, shows the title,
                        // and resets the highlight to continue so the menu opens there next time.
                        pausemenu = false;
                        aftertrialisover = false;
                        mainmenu = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                        gototitlescreen = false;
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        selectmenuscreen = false;

                        // Restarts the title song with the same volume and looping as at load.
                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;

                        // Restores level 1's pair so the next game starts on the right images,
                        // since Updatelevel has no lvl 1 case.
                        backgroundtexture = Content.Load<Texture2D>("1-1");
                        COLbackground = Content.Load<Texture2D>("1-1C");
                    }
                    else if (gotoexitgame)
                    {
                        // Exit hands control to the screen manager through the loading screen,
                        // which brings up a BackgroundScreen and a MainMenuScreen. The music is
                        // muted by setting the volume to 0.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else
            if (aftertrialisover == true)
            {
                // The end screen closes while A is down, not only on a fresh press. This frame's
                // state is stored as the previous one, so the title's fresh-press test cannot
                // start a game with the same press next frame.
                if (gamePadState.IsButtonDown(Buttons.A))
                {
                    // Goes straight to the title. The intro flag raised with the end screen is not
                    // cleared here, and the title's start branch sets it again anyway.
                    aftertrialisover = false;
                    mainmenu = true;
                    bgMusic = Content2.Load<Song>("Finish3//title");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;

                    backgroundtexture = Content.Load<Texture2D>("1-1");

                }
            }
            else
            
            if (mainmenu == false && pausemenu == false && beginmenu == false)
            {
                // During play, the left stick sets ball A's velocity. The direction tests are not
                // exclusive, so later ones overwrite earlier ones and the diagonals, tested last,
                // win. With up and right held, the value goes (0,-2), then (2,0), then (1.5,-1.5).
                // With the stick released nothing is written, so the ball keeps its last velocity.
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp))
                {
                    ballA.Velocity = new Vector2(0, -2);
                }
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown))
                {
                    ballA.Velocity = new Vector2(0, 2);
                }
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                {
                    ballA.Velocity = new Vector2(2, 0);
                }
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                {
                    ballA.Velocity = new Vector2(-2, 0);
                }
                // Diagonal speed is about 2.12 (the square root of 1.5² + 1.5²) against 2 for
                // straight moves, so diagonal travel is slightly faster.
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                {
                    ballA.Velocity = new Vector2(1.5f, -1.5f);
                }
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                {
                    ballA.Velocity = new Vector2(1.5f, 1.5f);
                }
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                {
                    ballA.Velocity = new Vector2(-1.5f, -1.5f);
                }
                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                {
                    ballA.Velocity = new Vector2(-1.5f, 1.5f);
                }

                // Right stick steers ball B
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp))
                {
                    // Uses the same overwrite order as ball A. Ball B's velocity is written even
                    // on levels where it is out of play, but Update applies it only while checkB
                    // is false.
                    ballB.Velocity = new Vector2(0, -2);
                }
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown))
                {
                    ballB.Velocity = new Vector2(0, 2);
                }
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                {
                    ballB.Velocity = new Vector2(2, 0);
                }
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                {
                    ballB.Velocity = new Vector2(-2, 0);
                }
                // The diagonal pairs come last for ball B too, so they win over the single
                // directions above.
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                {
                    ballB.Velocity = new Vector2(1.5f, -1.5f);
                }
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                {
                    ballB.Velocity = new Vector2(1.5f, 1.5f);
                }
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                {
                    ballB.Velocity = new Vector2(-1.5f, -1.5f);
                }
                if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                {
                    ballB.Velocity = new Vector2(-1.5f, 1.5f);
                }

                //pause menu
                if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadState.IsButtonUp(Buttons.Start))
                {
                    // Start opens the in-game menu on a fresh press only, so holding Start opens
                    // it once. The menu handles input from the next frame.
                    selectmenuscreen = true;
                    soundBank.PlayCue("CLICK");
                }
            }
            else
            if (beginmenu == true && mainmenu == false && pausemenu == false)
            {
                // The level intro waits for a fresh A press, then gives the level its starting
                // direction. Levels 1–9 set ball A only. From level 10 both balls get a velocity,
                // though ball B moves only once checkB is false, from level 11.
                if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadState.IsButtonUp(Buttons.A))
                {
                    beginmenu = false;
                    soundBank.PlayCue("CLICK");
                    // A lvl with no case here leaves both velocities at the zero that Update kept
                    // writing during the intro.
                    if (lvl == 1)
                    {
                        // Screen y grows downward, so (0,-2) starts level 1 with ball A moving up.
                        ballA.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 2)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 3)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 4)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 5)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 6)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 7)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 8)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 9)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 10)
                    {
                        // Level 10 also gives ball B a velocity, but ball B stays still, because
                        // checkB remains true until Updatelevel runs for lvl 11.
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 11)
                    {
                        // From level 11 both balls start moving together. They share one pad, so
                        // the left stick steers A and the right stick steers B.
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 12)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 13)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 14)
                    {
                        // Some levels start the balls in opposite directions: on lvl 14, A goes
                        // left and B goes right.
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 15)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 16)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 17)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 18)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 19)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 20)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(0, 2);
                    }

                    else if (lvl == 21)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 22)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 23)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 24)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 25)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 26)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 27)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 28)
                    {
                        // lvl 28 and 29 send the balls opposite ways vertically, and lvl 30
                        // opposite ways horizontally.
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 29)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 30)
                    {
                        ballA.Velocity = new Vector2(2, 0);
                        ballB.Velocity = new Vector2(-2, 0);
                    }

                    else if (lvl == 31)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(0, 2);
                    }
                    else if (lvl == 32)
                    {
                        // lvl 32 to 35 all start both balls moving up.
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 33)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 34)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 35)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 36)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 37)
                    {
                        ballA.Velocity = new Vector2(0, 2);
                        ballB.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 38)
                    {
                        ballA.Velocity = new Vector2(0, -2);
                        ballB.Velocity = new Vector2(2, 0);
                    }
                    else if (lvl == 39)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(-2, 0);
                    }
                    else if (lvl == 40)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                    else if (lvl == 41)
                    {
                        ballA.Velocity = new Vector2(-2, 0);
                        ballB.Velocity = new Vector2(0, -2);
                    }
                }
            }
            else
            if (pausemenu == true && mainmenu == false)
            {
                // Start closes the pause screen, again only on a fresh press.
                if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadState.IsButtonUp(Buttons.Start))
                {
                    pausemenu = false;
                    soundBank.PlayCue("CLICK");
                }
            }
            else
            if (mainmenu == true)
            {
                // A starts the highlighted title entry. The mode branches are separate ifs, not
                // else-ifs, but the cycling keeps exactly one of easy, hard and exitM true, so one
                // of them runs. Each game branch starts level 1 on the intro screen, switches to
                // the game song and records this pad in controller.
                if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadState.IsButtonUp(Buttons.A))
                {
                    // Easy and hard start identically here; they differ only in Update's movement
                    // multiplier.
                    if (easy == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 1;
                    }
                    if (hard == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 1;
                    }
                    // Survival also refills lives to 10, so each run gets the full count.
                    if (survivalmode == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        lives = 10;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 1;
                    }
                    // exitM leaves through the loading screen. The resets and click below still
                    // run in this frame.
                    if (exitM == true)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                    // All balls and respawn points return to (400,400) whichever entry was chosen,
                    // so every new game starts from the same spot.
                    ballA.Position = new Vector2(400, 400);
                    ballB.Position = new Vector2(400, 400);
                    ballX.Position = new Vector2(400, 400);
                    ballY.Position = new Vector2(400, 400);

                    // Resetting the respawn points too means a wall hit on level 1 returns the
                    // balls to the start rather than to where a previous run ended.
                    levelpositionA = new Vector2(400, 400);
                    levelpositionB = new Vector2(400, 400);
                    levelpositionX = new Vector2(400, 400);
                    levelpositionY = new Vector2(400, 400);
                    // The click plays for every fresh A press on the title, including exit.
                    soundBank.PlayCue("CLICK");
                }
                // Outside trial mode the title has three entries. Down goes easy, hard, exit and
                // back to easy, and up goes the reverse. Each step loads the matching image:
                // title1 for easy, title2 for hard, title3 for exit.
                if (Guide.IsTrialMode == false)
                {
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadState.IsButtonUp(Buttons.DPadDown)))
                    {
                        // The else-if chain moves the highlight exactly one step. Separate ifs
                        // would move it again from the entry just selected.
                        if (easy == true)
                        {
                            easy = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        // The click plays once per fresh down press, after the highlight has
                        // moved.
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadState.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");
                        if (easy == true)
                        {
                            easy = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
                else
                {

                    // In trial mode only hard and exitM are cycled, with title4 for exit, so up
                    // and down both swap the two. When easy is still the current entry, neither
                    // branch matches and the press only plays the click.
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadState.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadState.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadState.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");

                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
            }
            // Stored after every branch, so next frame's edge tests compare against this frame.
            previousGamePadState = gamePadState;
        }
        /// <summary>
        /// Same screen handling as the pad-one method, reading PlayerIndex.Two and keeping its own
        /// history in previousGamePadStateTwo, so each pad's edge detection is independent. Apart
        /// from the pad index and that field, the only difference is that this pad stores 2 in
        /// controller when it starts a game.
        /// </summary>
        public void Xbox360Controller2()
        {
            // One read of pad two per frame feeds every test below and is then stored as this
            // pad's previous state.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.Two);
            // As on pad one, Back from any screen but the title opens the shared in-game menu.
            // Whichever pad is polled can open it.
            if (GamePad.GetState(PlayerIndex.Two).Buttons.Back == ButtonState.Pressed)
            {
                if (mainmenu == false)
                    selectmenuscreen = true;
            }
            // The menu flags are shared, so a highlight moved by another pad is already in place
            // here.
            if (selectmenuscreen == true)
            {
                // Up moves the shared highlight once per press. The diagonal terms also require
                // both stick directions to have been up in pad two's last stored state.
                if ((gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateTwo.IsButtonUp(Buttons.DPadUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickUp) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickUp)))
                {
                    if (gotocontinuegame)
                    {
                        gotoexitgame = true;
                        gotocontinuegame = false;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                }
                else if ((gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateTwo.IsButtonUp(Buttons.DPadDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickDown) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickDown)))
                {
                    // Down uses the same continue, title, exit order as pad one, so both pads move
                    // the highlight the same way.
                    if (gotocontinuegame)
                    {
                        gotocontinuegame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotoexitgame = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                }

                else if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateTwo.IsButtonUp(Buttons.A))
                {
                    // Confirming here applies the shared highlighted choice exactly as pad one
                    // would.
                    if (gotocontinuegame)
                    {
                        selectmenuscreen = false;
                    }
                    else if (gototitlescreen)
                    {
                        // Same reset to the title as pad one. The highlight returns to continue
                        // for the next time the menu opens.
                        pausemenu = false;
                        aftertrialisover = false;
                        mainmenu = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                        gototitlescreen = false;
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        selectmenuscreen = false;

                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;

                        backgroundtexture = Content.Load<Texture2D>("1-1");
                        COLbackground = Content.Load<Texture2D>("1-1C");
                    }
                    else if (gotoexitgame)
                    {
                        // Exit from pad two goes through the same loading-screen call and mutes
                        // the music.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else
                if (aftertrialisover == true)
                {
                    // Held A closes the end screen, as on pad one. previousGamePadStateTwo is
                    // updated at the end, so the title's fresh-press test does not fire on the
                    // same press.
                    if (gamePadState.IsButtonDown(Buttons.A))
                    {
                        aftertrialisover = false;
                        mainmenu = true;
                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        backgroundtexture = Content.Load<Texture2D>("1-1");
                    }
                }
            else

                    if (mainmenu == false && pausemenu == false && beginmenu == false)
                    {
                        // Pad two steers ball A with its left stick, in the same overwrite order
                        // with diagonals last.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp))
                        {
                            ballA.Velocity = new Vector2(0, -2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown))
                        {
                            ballA.Velocity = new Vector2(0, 2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-2, 0);
                        }
                        // With both stick directions held, this diagonal replaces the single-axis
                        // values set just above.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(1.5f, 1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-1.5f, 1.5f);
                        }

                        // Right stick steers ball B
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp))
                        {
                            // The right stick sets ball B's velocity. Releasing the stick keeps
                            // the last value, as for ball A.
                            ballB.Velocity = new Vector2(0, -2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown))
                        {
                            ballB.Velocity = new Vector2(0, 2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(1.5f, 1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-1.5f, 1.5f);
                        }

                        //pause menu
                        if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadStateTwo.IsButtonUp(Buttons.Start))
                        {
                            // Start opens the in-game menu for pad two, only on a fresh press.
                            selectmenuscreen = true;
                            soundBank.PlayCue("CLICK");
                        }
                    }
                    else
                if (beginmenu == true && mainmenu == false && pausemenu == false)
                    {
                        // Dismissing the intro from pad two sets the same per-level starting
                        // velocities as pad one's table. A change to one table has to be made in
                        // all four pad methods, or the game would depend on which pad started it.
                        if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateTwo.IsButtonUp(Buttons.A))
                        {
                            beginmenu = false;
                            soundBank.PlayCue("CLICK");
                            // Level 1 again starts ball A upward, matching pad one.
                            if (lvl == 1)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 2)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 3)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 4)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 5)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 6)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 7)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 8)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 9)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 10)
                            {
                                // As on pad one, ball B's level 10 velocity is not applied,
                                // because checkB is still true.
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 11)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 12)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 13)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 14)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 15)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 16)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 17)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 18)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 19)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 20)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, 2);
                            }

                            else if (lvl == 21)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 22)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 23)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 24)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 25)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 26)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 27)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 28)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 29)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 30)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }

                            else if (lvl == 31)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 32)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 33)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 34)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 35)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 36)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 37)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 38)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 39)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 40)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 41)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                        }
                    }
                    else
                if (pausemenu == true && mainmenu == false)
                    {
                        // Start closes the pause screen from pad two on a fresh press.
                        if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadStateTwo.IsButtonUp(Buttons.Start))
                        {
                            pausemenu = false;
                            soundBank.PlayCue("CLICK");
                        }
                    }
                    else
            if (mainmenu == true)
            {
                // A on pad two starts the chosen mode and stores 2 in controller, so Update polls
                // only pad two until play returns to the title.
                if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateTwo.IsButtonUp(Buttons.A))
                {
                    if (easy == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // From the next frame, pads 1, 3 and 4 are ignored while mainmenu is
                        // false.
                        controller = 2;
                    }
                    if (hard == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 2;
                    }
                    // Survival from pad two also refills lives to 10.
                    if (survivalmode == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        lives = 10;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 2;
                    }
                    if (exitM == true)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                    // The spawn and respawn resets run for any entry, as on pad one.
                    ballA.Position = new Vector2(400, 400);
                    ballB.Position = new Vector2(400, 400);
                    ballX.Position = new Vector2(400, 400);
                    ballY.Position = new Vector2(400, 400);

                    levelpositionA = new Vector2(400, 400);
                    levelpositionB = new Vector2(400, 400);
                    levelpositionX = new Vector2(400, 400);
                    levelpositionY = new Vector2(400, 400);
                    soundBank.PlayCue("CLICK");
                }
                // Title cycling works on the same shared easy, hard and exitM flags as on pad one,
                // so the highlight one pad sets is where the next pad starts.
                if (Guide.IsTrialMode == false)
                {
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateTwo.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (easy == true)
                        {
                            easy = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateTwo.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");
                        if (easy == true)
                        {
                            easy = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
                else
                {

                    // In trial mode pad two also swaps only hard and exitM, showing title2 or
                    // title4.
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateTwo.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateTwo.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateTwo.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");

                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
            }
            // Only pad two's history is updated here, so the other pads' stored states are
            // untouched.
            previousGamePadStateTwo = gamePadState;
        }
        /// <summary>
        /// Pad-three copy of the screen handling. It reads PlayerIndex.Three, compares against
        /// previousGamePadStateThree and stores 3 in controller when it starts a game. Every flag
        /// it changes is shared with the other pad methods and with Update and Draw.
        /// </summary>
        public void Xbox360Controller3()
        {
            // Pad three's snapshot for this frame. It becomes previousGamePadStateThree at the
            // end.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.Three);
            // Back on pad three opens the in-game menu from any screen but the title.
            if (GamePad.GetState(PlayerIndex.Three).Buttons.Back == ButtonState.Pressed)
            {
                if (mainmenu == false)
                    selectmenuscreen = true;
            }
            // While the shared menu is open, pad three can only move the highlight or confirm.
            if (selectmenuscreen == true)
            {
                // A fresh up press moves the shared highlight one step toward exit, title and then
                // continue.
                if ((gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateThree.IsButtonUp(Buttons.DPadUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickUp) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickUp)))
                {
                    if (gotocontinuegame)
                    {
                        gotoexitgame = true;
                        gotocontinuegame = false;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                }
                else if ((gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateThree.IsButtonUp(Buttons.DPadDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickDown) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickDown)))
                {
                    // A fresh down press steps continue, title, exit and back to continue.
                    if (gotocontinuegame)
                    {
                        gotocontinuegame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotoexitgame = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                }

                else if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateThree.IsButtonUp(Buttons.A))
                {
                    // Fresh A on pad three confirms the highlighted entry.
                    if (gotocontinuegame)
                    {
                        selectmenuscreen = false;
                    }
                    else if (gototitlescreen)
                    {
                        // Return-to-title from pad three resets the same flags, music and level 1
                        // images as the other pads.
                        pausemenu = false;
                        aftertrialisover = false;
                        mainmenu = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                        gototitlescreen = false;
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        selectmenuscreen = false;

                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;

                        backgroundtexture = Content.Load<Texture2D>("1-1");
                        COLbackground = Content.Load<Texture2D>("1-1C");
                    }
                    else if (gotoexitgame)
                    {
                        // Exit from pad three loads the main menu screens and mutes the music.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else
                if (aftertrialisover == true)
                {
                    // Held A on pad three closes the end screen and shows the title.
                    if (gamePadState.IsButtonDown(Buttons.A))
                    {
                        aftertrialisover = false;
                        mainmenu = true;
                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        backgroundtexture = Content.Load<Texture2D>("1-1");
                    }
                }
            else

                    if (mainmenu == false && pausemenu == false && beginmenu == false)
                    {
                        // Pad three's left stick steers ball A, with later tests overriding
                        // earlier ones.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp))
                        {
                            ballA.Velocity = new Vector2(0, -2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown))
                        {
                            ballA.Velocity = new Vector2(0, 2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(1.5f, 1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-1.5f, 1.5f);
                        }

                        // Right stick steers ball B
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp))
                        {
                            // Pad three's right stick steers ball B. The value is only applied
                            // while ball B is in play.
                            ballB.Velocity = new Vector2(0, -2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown))
                        {
                            ballB.Velocity = new Vector2(0, 2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(1.5f, 1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-1.5f, 1.5f);
                        }

                        //pause menu
                        if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadStateThree.IsButtonUp(Buttons.Start))
                        {
                            // A fresh Start on pad three opens the in-game menu.
                            selectmenuscreen = true;
                            soundBank.PlayCue("CLICK");
                        }
                    }
                    else
                if (beginmenu == true && mainmenu == false && pausemenu == false)
                    {
                        // Intro dismissal on pad three uses the same level table as the other
                        // pads.
                        if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateThree.IsButtonUp(Buttons.A))
                        {
                            beginmenu = false;
                            soundBank.PlayCue("CLICK");
                            if (lvl == 1)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 2)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 3)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 4)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 5)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 6)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 7)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 8)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 9)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 10)
                            {
                                // Level 10's ball B velocity stays unused until ball B is enabled
                                // at level 11.
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 11)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 12)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 13)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 14)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 15)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 16)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 17)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 18)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 19)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 20)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, 2);
                            }

                            else if (lvl == 21)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 22)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 23)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 24)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 25)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 26)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 27)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 28)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 29)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 30)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }

                            else if (lvl == 31)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 32)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 33)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 34)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 35)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 36)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 37)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 38)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 39)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 40)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 41)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                        }
                    }
                    else
                if (pausemenu == true && mainmenu == false)
                    {
                        // Pad three closes the pause screen on a fresh Start.
                        if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadStateThree.IsButtonUp(Buttons.Start))
                        {
                            pausemenu = false;
                            soundBank.PlayCue("CLICK");
                        }
                    }
                    else
            if (mainmenu == true)
            {
                // A fresh A on pad three starts the highlighted mode from the title.
                if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateThree.IsButtonUp(Buttons.A))
                {
                    if (easy == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // Pad three now owns the game. Update stops polling the other pads until
                        // mainmenu is true again.
                        controller = 3;
                    }
                    if (hard == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 3;
                    }
                    if (survivalmode == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        lives = 10;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 3;
                    }
                    // exitM from pad three leaves through the loading screen, and the resets below
                    // still run.
                    if (exitM == true)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                    // Balls and respawn points go back to (400,400) for the new game.
                    ballA.Position = new Vector2(400, 400);
                    ballB.Position = new Vector2(400, 400);
                    ballX.Position = new Vector2(400, 400);
                    ballY.Position = new Vector2(400, 400);

                    levelpositionA = new Vector2(400, 400);
                    levelpositionB = new Vector2(400, 400);
                    levelpositionX = new Vector2(400, 400);
                    levelpositionY = new Vector2(400, 400);
                    soundBank.PlayCue("CLICK");
                }
                // Title cycling on pad three mirrors pad one, with three entries outside trial
                // mode.
                if (Guide.IsTrialMode == false)
                {
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateThree.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (easy == true)
                        {
                            easy = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateThree.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");
                        if (easy == true)
                        {
                            easy = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
                else
                {

                    // Trial-mode cycling on pad three swaps hard and exitM only.
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateThree.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateThree.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateThree.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");

                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
            }
            // Saves pad three's state for next frame's edge tests.
            previousGamePadStateThree = gamePadState;
        }
        /// <summary>
        /// Pad-four copy of the screen handling. It reads PlayerIndex.Four, compares against
        /// previousGamePadStateFour and stores 4 in controller when it starts a game. Because every
        /// copy writes the same shared flags, changing a rule in one pad method without the others
        /// would make behavior depend on which pad is in use.
        /// </summary>
        public void Xbox360Controller4()
        {
            // Pad four's snapshot, used for every test below and then stored as its previous
            // state.
            GamePadState gamePadState = GamePad.GetState(PlayerIndex.Four);
            // Back on pad four opens the in-game menu outside the title screen.
            if (GamePad.GetState(PlayerIndex.Four).Buttons.Back == ButtonState.Pressed)
            {
                if (mainmenu == false)
                    selectmenuscreen = true;
            }
            // With the menu open, pad four only moves the highlight or confirms.
            if (selectmenuscreen == true)
            {
                // A fresh up press on pad four moves the highlight in the same wrap order as the
                // other pads.
                if ((gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateFour.IsButtonUp(Buttons.DPadUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickUp) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickUp)))
                {
                    if (gotocontinuegame)
                    {
                        gotoexitgame = true;
                        gotocontinuegame = false;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                }
                else if ((gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateFour.IsButtonUp(Buttons.DPadDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickDown) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickRight)) || (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickLeft) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickDown)))
                {
                    // A fresh down press on pad four moves the highlight the other way.
                    if (gotocontinuegame)
                    {
                        gotocontinuegame = false;
                        gototitlescreen = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitlescreen");
                    }
                    else if (gototitlescreen)
                    {
                        gototitlescreen = false;
                        gotoexitgame = true;
                        continuetitleexit = Content.Load<Texture2D>("selecttitleexit");
                    }
                    else if (gotoexitgame)
                    {
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                    }
                }

                else if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateFour.IsButtonUp(Buttons.A))
                {
                    // Fresh A on pad four applies the highlighted entry.
                    if (gotocontinuegame)
                    {
                        selectmenuscreen = false;
                    }
                    else if (gototitlescreen)
                    {
                        // Pad four's return to title clears the same flags and reloads the title
                        // song and level 1 images.
                        pausemenu = false;
                        aftertrialisover = false;
                        mainmenu = true;
                        continuetitleexit = Content.Load<Texture2D>("selectcontinue");
                        gototitlescreen = false;
                        gotoexitgame = false;
                        gotocontinuegame = true;
                        selectmenuscreen = false;

                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;

                        backgroundtexture = Content.Load<Texture2D>("1-1");
                        COLbackground = Content.Load<Texture2D>("1-1C");
                    }
                    else if (gotoexitgame)
                    {
                        // Exit from pad four brings up the main menu screens and mutes the music.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                }
            }
            else
                if (aftertrialisover == true)
                {
                    // Held A on pad four closes the end screen. The stored state keeps that press
                    // from also starting a game next frame.
                    if (gamePadState.IsButtonDown(Buttons.A))
                    {
                        aftertrialisover = false;
                        mainmenu = true;
                        bgMusic = Content2.Load<Song>("Finish3//title");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        backgroundtexture = Content.Load<Texture2D>("1-1");
                    }
                }
            else

                    if (mainmenu == false && pausemenu == false && beginmenu == false)
                    {
                        // Pad four's left stick sets ball A's velocity, with diagonals tested
                        // last.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp))
                        {
                            ballA.Velocity = new Vector2(0, -2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown))
                        {
                            ballA.Velocity = new Vector2(0, 2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                        {
                            ballA.Velocity = new Vector2(1.5f, 1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                        {
                            ballA.Velocity = new Vector2(-1.5f, 1.5f);
                        }

                        // Right stick steers ball B
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp))
                        {
                            // Pad four's right stick sets ball B's velocity.
                            ballB.Velocity = new Vector2(0, -2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown))
                        {
                            ballB.Velocity = new Vector2(0, 2);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-2, 0);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickRight))
                        {
                            ballB.Velocity = new Vector2(1.5f, 1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickUp) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-1.5f, -1.5f);
                        }
                        if (gamePadState.IsButtonDown(Buttons.RightThumbstickDown) && gamePadState.IsButtonDown(Buttons.RightThumbstickLeft))
                        {
                            ballB.Velocity = new Vector2(-1.5f, 1.5f);
                        }

                        //pause menu
                        if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadStateFour.IsButtonUp(Buttons.Start))
                        {
                            // A fresh Start on pad four opens the in-game menu.
                            selectmenuscreen = true;
                            soundBank.PlayCue("CLICK");
                        }
                    }
                    else
                if (beginmenu == true && mainmenu == false && pausemenu == false)
                    {
                        // Intro dismissal on pad four uses the shared per-level starting table.
                        if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateFour.IsButtonUp(Buttons.A))
                        {
                            beginmenu = false;
                            soundBank.PlayCue("CLICK");
                            if (lvl == 1)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 2)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 3)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 4)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 5)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 6)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 7)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 8)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 9)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 10)
                            {
                                // As on every pad, level 10 gives ball B a velocity that Update
                                // does not apply while checkB is true.
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 11)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 12)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 13)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 14)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 15)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 16)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 17)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 18)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 19)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 20)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, 2);
                            }

                            else if (lvl == 21)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 22)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 23)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 24)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 25)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 26)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 27)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 28)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 29)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 30)
                            {
                                ballA.Velocity = new Vector2(2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }

                            else if (lvl == 31)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(0, 2);
                            }
                            else if (lvl == 32)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 33)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 34)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 35)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 36)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 37)
                            {
                                ballA.Velocity = new Vector2(0, 2);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 38)
                            {
                                ballA.Velocity = new Vector2(0, -2);
                                ballB.Velocity = new Vector2(2, 0);
                            }
                            else if (lvl == 39)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(-2, 0);
                            }
                            else if (lvl == 40)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                            else if (lvl == 41)
                            {
                                ballA.Velocity = new Vector2(-2, 0);
                                ballB.Velocity = new Vector2(0, -2);
                            }
                        }
                    }
                    else
                        if (pausemenu == true && mainmenu == false)
                        {
                            // A fresh Start on pad four closes the pause screen.
                            if (gamePadState.IsButtonDown(Buttons.Start) && previousGamePadStateFour.IsButtonUp(Buttons.Start))
                            {
                                pausemenu = false;
                                soundBank.PlayCue("CLICK");
                            }
                        }
                        else
            if (mainmenu == true)
            {
                // A fresh A on pad four starts the highlighted mode.
                if (gamePadState.IsButtonDown(Buttons.A) && previousGamePadStateFour.IsButtonUp(Buttons.A))
                {
                    if (easy == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        // From here Update polls only pad four until play returns to the title.
                        controller = 4;
                    }
                    if (hard == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 4;
                    }
                    // Survival from pad four refills lives to 10.
                    if (survivalmode == true)
                    {
                        lvl = 1;
                        beginmenu = true;
                        lives = 10;
                        mainmenu = false;
                        levelpositionA = new Vector2(400, 400);

                        bgMusic = Content2.Load<Song>("Finish3//game");
                        MediaPlayer.Play(bgMusic);
                        MediaPlayer.Volume = 0.25f;
                        MediaPlayer.IsRepeating = true;
                        controller = 4;
                    }
                    if (exitM == true)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                        MediaPlayer.Volume = 0;
                    }
                    // New games from pad four also start from (400,400).
                    ballA.Position = new Vector2(400, 400);
                    ballB.Position = new Vector2(400, 400);
                    ballX.Position = new Vector2(400, 400);
                    ballY.Position = new Vector2(400, 400);

                    levelpositionA = new Vector2(400, 400);
                    levelpositionB = new Vector2(400, 400);
                    levelpositionX = new Vector2(400, 400);
                    levelpositionY = new Vector2(400, 400);
                    soundBank.PlayCue("CLICK");
                }
                // Title cycling on pad four uses the same shared flags and images.
                if (Guide.IsTrialMode == false)
                {
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateFour.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (easy == true)
                        {
                            easy = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateFour.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");
                        if (easy == true)
                        {
                            easy = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title3");
                        }
                        else if (hard == true)
                        {
                            hard = false;
                            easy = true;
                            startgametexture = Content.Load<Texture2D>("title1");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
                else
                {

                    // Trial-mode cycling on pad four swaps hard and exitM, with title4 for exit.
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickDown)) || (gamePadState.IsButtonDown(Buttons.DPadDown) && previousGamePadStateFour.IsButtonUp(Buttons.DPadDown)))
                    {
                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                        soundBank.PlayCue("CLICK");
                    }
                    if ((gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadStateFour.IsButtonUp(Buttons.LeftThumbstickUp)) || (gamePadState.IsButtonDown(Buttons.DPadUp) && previousGamePadStateFour.IsButtonUp(Buttons.DPadUp)))
                    {
                        soundBank.PlayCue("CLICK");

                        if (hard == true)
                        {
                            hard = false;
                            exitM = true;
                            startgametexture = Content.Load<Texture2D>("title4");
                        }
                        else if (exitM == true)
                        {
                            exitM = false;
                            hard = true;
                            startgametexture = Content.Load<Texture2D>("title2");
                        }
                    }
                }
            }
            // Saves pad four's state for next frame's edge tests.
            previousGamePadStateFour = gamePadState;
        }
        /// <summary>
        /// Reports whether any pixel of COLbackground under ballX's box has exactly collideColor.
        /// GetData copies a width × height block into a new array, which is 625 colors for the
        /// 25-pixel box, and ballcollision makes up to two calls per frame here. The position is
        /// cast to int, which truncates toward zero: a box at (123.7, 88.2) reads from (123, 88).
        /// The box has to lie within the texture for the read to succeed.
        /// </summary>
        public bool CollisionA(Color collideColor)
        {
            // The array is sized to the element count passed to GetData, so the whole rectangle
            // fits.
            Color[] ballColor = new Color[ballX.Sprite.Width * ballX.Sprite.Height];
            // Arguments in order: mip level 0, the area under the box, the target array, start
            // index 0 and the pixel count.
            COLbackground.GetData<Color>
            (
                0,
                new Rectangle((int)ballX.Position.X, (int)ballX.Position.Y, ballX.Sprite.Width, ballX.Sprite.Height),
                ballColor,
                0,
                ballX.Sprite.Width * ballX.Sprite.Height
            );
            // Returns on the first match, so a box that touches the color with a single pixel
            // already counts.
            foreach (Color color in ballColor)
            {
                if (color == collideColor) return true;
            }
            return false;
        }

        /// <summary>
        /// Same test for ballY, the box around ball B. The sample position is offset by rect's
        /// corner, which is (0,0), so it reads from ballY's own position.
        /// </summary>
        public bool CollisionB(Color collideColor)
        {
            // Sized from ballY's box, so 625 colors for the 25-pixel square.
            Color[] ballColor = new Color[ballY.Sprite.Width * ballY.Sprite.Height];
            // Reads the same collision image as CollisionA, so both balls test against the same
            // level layout.
            COLbackground.GetData<Color>
            (
                0,
                new Rectangle((int)ballY.Position.X - rect.X, (int)ballY.Position.Y - rect.Y, ballY.Sprite.Width, ballY.Sprite.Height),
                ballColor,
                0,
                ballY.Sprite.Width * ballY.Sprite.Height
            );
            // Stops at the first matching pixel. A box with none returns false after checking all
            // of them.
            foreach (Color color in ballColor)
            {
                if (color == collideColor) return true;
            }
            return false;
        }
        /// <summary>
        /// Draws everything in one SpriteBatch pass: the level image and balls during play, then
        /// each flagged overlay. The default Begin draws in call order, so the order of the calls
        /// below is the stacking order, and the in-game menu drawn last covers everything,
        /// including the end screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Begin and End bracket every draw call this frame.
            spriteBatch.Begin();
            // The level and balls are drawn only outside the title screen, so the title image
            // never has a level under it.
            if (mainmenu == false)
            {
                // The level picture fills rect. COLbackground is never drawn.
                spriteBatch.Draw(backgroundtexture, rect, Color.White);
                // A ball is drawn only while it is in play, so a ball that reached its goal
                // vanishes until the next level.
                if (checkA == false)
                {
                    // Each ball is drawn twice at the same spot, cut by the ball's source
                    // rectangle: the ball sprite tinted green, then whiteBall untinted over it.
                    spriteBatch.Draw(ballsprite, ballA.Position, ballA.Sprite, Color.Green);
                    spriteBatch.Draw(whiteBall, ballA.Position, ballA.Sprite, Color.White);
                }
                // Ball B is hidden on levels up to 10, where checkB stays true.
                if (checkB == false)
                {
                    // Ball B uses a red tint, the same hue family as its 204,0,0 goal, with the
                    // same white overlay as ball A.
                    spriteBatch.Draw(ballsprite, ballB.Position, ballB.Sprite, Color.Red);
                    spriteBatch.Draw(whiteBall, ballB.Position, ballB.Sprite, Color.White);
                }
            }
            // Drawn over the level and balls.
            if (pausemenu == true)
            {
                spriteBatch.Draw(pausetexture, rect, Color.White);
            }
            // Intro screen: the begin image over the level, with lives, a prompt and the level
            // label on top.
            if (beginmenu == true)
            {
                spriteBatch.Draw(begintexture, rect, Color.White);
                // Lives matter only in survival, so easy and hard show N/A.
                if (easy == true)
                {
                    spriteBatch.DrawString(font, "Lives: N/A", new Vector2(297f, 335f), Color.Black);
                }
                else if (hard == true)
                {
                    spriteBatch.DrawString(font, "Lives: N/A", new Vector2(297f, 335f), Color.Black);
                }
                else if (survivalmode == true)
                {
                    // Shows the survival count as it stands after any wall hits on this run.
                    spriteBatch.DrawString(font, "Lives: " + lives.ToString(), new Vector2(297f, 335f), Color.Black);
                }
                // Text positions share x = 297 so the three lines align.
                spriteBatch.DrawString(font, "Press ", new Vector2(297f, 435f), Color.Black);

                // The label splits lvl into groups of ten. lvl 1–10 shows 1 - lvl, lvl 23 shows 3
                // - 3 (23 - 20), and lvl 41 shows 5 - 1. The ranges run to 100, past the last
                // mapped level.
                if (lvl < 11)
                {
                    spriteBatch.DrawString(font, "Level: 1 - " + lvl.ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 10 && lvl < 21)
                {
                    // Subtracting 10 turns lvl 11–20 into 1–10 within the second group.
                    spriteBatch.DrawString(font, "Level: 2 - " + (lvl - 10).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 20 && lvl < 31)
                {
                    spriteBatch.DrawString(font, "Level: 3 - " + (lvl - 20).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 30 && lvl < 41)
                {
                    spriteBatch.DrawString(font, "Level: 4 - " + (lvl - 30).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 40 && lvl < 51)
                {
                    // lvl 41, the last mapped level, lands in this range and shows 5 - 1.
                    spriteBatch.DrawString(font, "Level: 5 - " + (lvl - 40).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 50 && lvl < 61)
                {
                    spriteBatch.DrawString(font, "Level: 6 - " + (lvl - 50).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 60 && lvl < 71)
                {
                    spriteBatch.DrawString(font, "Level: 7 - " + (lvl - 60).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 70 && lvl < 81)
                {
                    spriteBatch.DrawString(font, "Level: 8 - " + (lvl - 70).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 80 && lvl < 91)
                {
                    spriteBatch.DrawString(font, "Level: 9 - " + (lvl - 80).ToString(), new Vector2(297, 384), Color.Black);
                }
                else if (lvl > 90 && lvl < 101)
                {
                    spriteBatch.DrawString(font, "Level: 10 - " + (lvl - 90).ToString(), new Vector2(297, 384), Color.Black);
                }

            }
            // The title is drawn only when the level was not, because both tests use mainmenu.
            if (mainmenu == true)
            {
                spriteBatch.Draw(startgametexture, rect, Color.White);
            }
            // In trial mode two notices are written on the title image.
            if (Guide.IsTrialMode == true && mainmenu == true)
            {
                spriteBatch.DrawString(font,"Not in Trial", new Vector2(340f, 605f), Color.Black);
                spriteBatch.DrawString(font, "Not in Trial", new Vector2(340f, 449f), Color.Black);
            }
            // The end image covers the intro screen that ballcollision raises in the same frame.
            if (aftertrialisover == true)
            {
                spriteBatch.Draw(aftertrialisoverTex, rect, Color.White);
            }
            // The in-game menu is drawn last, so its highlight image sits above every other layer.
            if (selectmenuscreen == true)
            {
                spriteBatch.Draw(continuetitleexit, rect, Color.White);
            }
                // Ends the batch so the queued sprites are submitted before the base draw runs.
                spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
