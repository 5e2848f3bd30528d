#region File Description
//-----------------------------------------------------------------------------
// TNEG.cs
//-----------------------------------------------------------------------------
#endregion

using System;
using System.Linq;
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
    /// Runs a whole game inside one screen. One ball, or two in Dual Stick mode, falls onto rows of
    /// floor segments that keep rising, and the game ends once a ball's rectangle is no longer
    /// fully inside the play area. The title menu, how-to page, pause, game over and trial end are
    /// not separate screens but boolean flags. Update, the four ControllerN methods and Draw all
    /// test those flags. Each frame Update runs the power-up timers, the reset used while not
    /// playing, ball and row physics, and then polls all four gamepads. Draw layers full-size
    /// overlay images over the playfield according to the same flags.
    /// </summary>
    public class TNEG : GameScreen
    {
        #region Fields

        GraphicsDeviceManager graphics;
        /// <summary>
        /// Borrowed from the ScreenManager in LoadContent rather than created here, so Draw shares
        /// the manager's batch and has to pair its own Begin and End calls.
        /// </summary>
        SpriteBatch spriteBatch;
        SpriteFont font;
        /// <summary>
        /// topPart is drawn in Draw as a black 800 by 50 strip across the top of the screen, after
        /// the rows, so it hides any segment that has risen above Y 50.
        /// </summary>
        Texture2D topPart, circleTexture, circleTexture2, wallTexture, speedTex, GameOverTex, highTex;
        /// <summary>
        /// The two walls sit at X 100 to 110 and 700 to 710, matching the 100 to 700 span the floor
        /// layouts use. Touching one zeroes the ball's sideways velocity and nudges the ball back
        /// by one pixel per frame.
        /// </summary>
        Rectangle leftWallRect = new Rectangle(100, 50, 10, 800);
        Rectangle rightWallRect = new Rectangle(700, 50, 10, 800);
        Texture2D powerUpTex, powerUpTexName;
        Texture2D pauseTex, trialOverTex;
        /// <summary>
        /// Number of the gamepad (1 to 4) that chose Play or Dual Stick on the title menu. Only
        /// that pad's ControllerN steers, pauses and restarts. It starts at 0, which matches no
        /// pad, and changes only when a new title selection is made.
        /// </summary>
        int Controller = 0;
        ContentManager Content;
        /// <summary>
        /// Each pad's state is captured at construction so the first frame's edge tests (down now,
        /// up before) compare against a real state. A button already held when the screen is built
        /// is not read as a new press.
        /// </summary>
        GamePadState previousgamepad1 = GamePad.GetState(PlayerIndex.One),
  previousgamepad2 = GamePad.GetState(PlayerIndex.Two),
  previousgamepad3 = GamePad.GetState(PlayerIndex.Three),
  previousgamepad4 = GamePad.GetState(PlayerIndex.Four);
        SpriteFont font2;
        /// <summary>
        /// Gameover, TRIALOVER and the mode flags further down decide which parts of Update and
        /// Draw run. puSTOP, puSPEEDUP and puFAST are timed effects that stay on for 151 frames.
        /// puTELEPORT and puPLUS10 act for a single frame. puSHOWNORMAL keeps the power-up banner
        /// on screen afterwards.
        /// </summary>
        bool Gameover = false, visiblePowerup = false, Speedup = false, TRIALOVER = false, puFAST = false, puTELEPORT = false, puSTOP = false, puSPEEDUP = false, puPLUS10 = false, puSHOWNORMAL = false;
        /// <summary>
        /// Level starts at 1 and goes up by one each time the seventh row is recycled. The other
        /// counters count frames. puSHOWPOWERUPINT drives the banner in Draw, which shows it while
        /// the counter is between 1 and 39, or whenever puSHOWNORMAL is set.
        /// </summary>
        int Level = 1, speedupint = 0, puFASTINT = 0, puSTOPINT = 0, puSPEEDUPINT = 0, puSHOWPOWERUPINT = 0;
        /// <summary>
        /// Seconds survived, added from elapsed game time on each playing frame, plus 10 for each
        /// +10 power-up. Draw shows it truncated to a whole number.
        /// </summary>
        float Score = 0;
        /// <summary>
        /// Set and cleared by Start on the active pad. It stops the gameplay physics in Update, but
        /// the power-up timers at the top of Update keep counting.
        /// </summary>
        bool Pause = false;

        /// <summary>
        /// True at start, so Update's reset block re-rolls the rows every frame until a game
        /// begins, and Draw shows the title art.
        /// </summary>
        bool titleScreen = true;
        Texture2D titleTex;
        /// <summary>
        /// titlePlay, titlePlayDual, titleHighScores and titleExit form the menu cursor. Starting
        /// from titlePlay, the up and down handlers in the ControllerN methods hand the single true
        /// value from one to the next. gamePlay, gamePlayDual and highScores name the mode entered
        /// by pressing A.
        /// </summary>
        bool titlePlay = true, titlePlayDual = false, titleHighScores = false, titleExit = false, gamePlay = false, gamePlayDual = false, highScores = false;
        Texture2D dangerZoneTex;

        #region Floor
        Texture2D floorTexture;

        /// <summary>
        /// Fifteen row layouts indexed 0 to 14. floorArray holds the left segment, floorArray2 the
        /// right one (zero size where the row is one piece), and upgradeArray a 24 by 24 power-up
        /// spot. Its Y of 726 puts the power-up's bottom edge on the floor top at 750.
        /// </summary>
        Rectangle[] floorArray = new Rectangle[15];
        /// <summary>
        /// The seven live rows. Each is a pair of segments copied from the same layout index, and
        /// only their Y changes while they rise.
        /// </summary>
        Rectangle floor1Rect1, floor1Rect2;

        Rectangle[] floorArray2 = new Rectangle[15];
        Rectangle floor2Rect1, floor2Rect2;

        Rectangle[] upgradeArray = new Rectangle[15];
        Rectangle floor3Rect1, floor3Rect2;
        Rectangle floor4Rect1, floor4Rect2;
        Rectangle floor5Rect1, floor5Rect2;
        Rectangle floor6Rect1, floor6Rect2;
        Rectangle floor7Rect1, floor7Rect2;

        /// <summary>
        /// repeat lets the clean-up for leaving the danger strip run once. It is set while a ball
        /// is in the strip, whenever row seven changes colour, and on every game reset.
        /// showDangerCount steps from 0 to 50 and wraps, which makes the warning blink.
        /// </summary>
        bool repeat = true, indangerzone = false;
        int showDangerCount = 0;

        /// <summary>
        /// Tint for each row. It starts red, changes when that row is recycled at odd levels 3 to
        /// 23, and a game reset sets all seven back to red.
        /// </summary>
        Color color1 = Color.Red, color2 = Color.Red, color3 = Color.Red, color4 = Color.Red, color5 = Color.Red, color6 = Color.Red, color7 = Color.Red;

        /// <summary>
        /// Pixels the rows rise per frame, truncated to int where applied. Update sets it to 1, 2
        /// or 3 depending on Level and the speed-up power-up.
        /// </summary>
        float speedofLevel = 1;
        /// <summary>
        /// Rows two to seven are only checked for recycling once row one has been recycled; the
        /// gate in Update explains why.
        /// </summary>
        bool firstLevelover = false;
        /// <summary>
        /// A one-pixel line at Y 720 across the floor span. It stops a ball from falling, as a
        /// floor does, but it is left out of the rise check, so it never lifts a ball. With the
        /// ball's bottom row at circleY plus 23, a ball resting on it sits at circleY 697.
        /// </summary>
        Rectangle viewportRect2 = new Rectangle(100, 720, 600, 1);
        #endregion

        #region Player

        /// <summary>
        /// Spin rate subtracted from rotate each frame, decaying toward zero by 0.01 per frame.
        /// rotate is the angle in radians that Draw uses.
        /// </summary>
        float keepRotating = 0;
        float rotate = 0;
        /// <summary>
        /// Top-left corner of the 24 by 24 ball, kept as floats so fractional velocity accumulates
        /// over frames. circleRect and circleRectBottom are rebuilt from these values by
        /// truncation.
        /// </summary>
        float circleX = 225;
        float circleY = 375;
        /// <summary>
        /// Sideways speed subtracted from circleX each frame, so a positive value moves the ball
        /// left. Stick pushes add or remove 0.3 (0.5 under the fast power-up), and friction takes
        /// away 0.1 per frame.
        /// </summary>
        float velocity = 0;
        /// <summary>
        /// Box of the single power-up on screen. It is copied from upgradeArray when a recycled row
        /// rolls one, and it moves up with the rows while visible.
        /// </summary>
        Rectangle powerUpRect;
        /// <summary>
        /// circleRect is the ball's 24 by 24 box, used for pick-ups, walls, the danger strip and
        /// the game-over test. circleRectBottom is a 20 by 1 strip along the ball's last pixel row,
        /// inset 2 pixels from its left edge. Only the strip is tested against floors, so the ball
        /// stands wherever its bottom row overlaps a segment.
        /// </summary>
        Rectangle circleRect = new Rectangle(325, 425, 24, 24), circleRectBottom = new Rectangle(338, 474, 20, 1);

        /// <summary>
        /// Second ball, steered by the right stick of the same pad in Dual Stick mode. It follows
        /// the same rules as the first ball but only moves while gamePlayDual is set.
        /// </summary>
        float keepRotating2 = 0;
        float rotate2 = 0;
        float circleX2 = 225;
        float circleY2 = 375;
        float velocity2 = 0;
        Rectangle circleRect2 = new Rectangle(325, 425, 24, 24), circleRectBottom2 = new Rectangle(338, 474, 20, 1);
        #endregion

        #region Audio

        /// <summary>
        /// XACT objects built from files in LoadContent. The cues "Move", "Click" and "Back" are
        /// played from soundBank for menu and game events. bgMusic holds the title track played
        /// through MediaPlayer.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Song bgMusic;

        #endregion
        #endregion

        #region Initialization


        /// <summary>
        /// Fills the fifteen row layouts. Each index is written as n minus 1, so layout n in the
        /// list lands at array index n-1. Every layout sits at Y 750, the height at which recycled
        /// rows reappear; the reset block in Update replaces that Y with fixed starting heights.
        /// </summary>
        public TNEG()
        {
            #region Floor Arrays

            // Layout 1 gives segments from X 100 to 300 and from 350 to 650. A 24-pixel ball can
            // drop through the 50-pixel gap at 300, or through the gap between 650 and the right
            // wall at 700.
            floorArray[1 - 1] = new Rectangle(100, 750, 200, 10);
            floorArray2[1 - 1] = new Rectangle(350, 750, 300, 10);
            upgradeArray[1 - 1] = new Rectangle(150, 726, 24, 24);

            floorArray[2 - 1] = new Rectangle(100, 750, 550, 10);
            // A right segment with zero size can never overlap the 1-pixel-high bottom strip,
            // because its top and bottom are the same integer, and Draw paints nothing for it.
            // Layout 2 is therefore one segment from 100 to 650, with its only gap at the right
            // wall.
            floorArray2[2 - 1] = new Rectangle(50, 750, 0, 0);
            upgradeArray[2 - 1] = new Rectangle(350, 726, 24, 24);

            // Layout 3 mirrors that: one segment from 150 to 700, with its gap next to the left
            // wall.
            floorArray[3 - 1] = new Rectangle(150, 750, 550, 10);
            floorArray2[3 - 1] = new Rectangle(50, 750, 0, 0);
            upgradeArray[3 - 1] = new Rectangle(550, 726, 24, 24);

            floorArray[4 - 1] = new Rectangle(100, 750, 300, 10);
            floorArray2[4 - 1] = new Rectangle(450, 750, 250, 10);
            upgradeArray[4 - 1] = new Rectangle(200, 726, 24, 24);
            
            floorArray[5 - 1] = new Rectangle(100, 750, 50, 10);
            floorArray2[5 - 1] = new Rectangle(200, 750, 500, 10);
            upgradeArray[5 - 1] = new Rectangle(650, 726, 24, 24);
            
            floorArray[6 - 1] = new Rectangle(100, 750, 150, 10);
            floorArray2[6 - 1] = new Rectangle(300, 750, 400, 10);
            upgradeArray[6 - 1] = new Rectangle(550, 726, 24, 24);
            
            floorArray[7 - 1] = new Rectangle(100, 750, 450, 10);
            floorArray2[7 - 1] = new Rectangle(600, 750, 100, 10);
            upgradeArray[7 - 1] = new Rectangle(215, 726, 24, 24);
            
            floorArray[8 - 1] = new Rectangle(100, 750, 200, 10);
            floorArray2[8 - 1] = new Rectangle(350, 750, 350, 10);
            upgradeArray[8 - 1] = new Rectangle(500, 726, 24, 24);
            
            floorArray[9 - 1] = new Rectangle(100, 750, 400, 10);
            floorArray2[9 - 1] = new Rectangle(550, 750, 150, 10);
            upgradeArray[9 - 1] = new Rectangle(275, 726, 24, 24);
            
            floorArray[10 - 1] = new Rectangle(100, 750, 250, 10);
            floorArray2[10 - 1] = new Rectangle(400, 750, 300, 10);
            upgradeArray[10 - 1] = new Rectangle(625, 726, 24, 24);
            
            floorArray[11 - 1] = new Rectangle(100, 750, 350, 10);
            floorArray2[11 - 1] = new Rectangle(500, 750, 200, 10);
            upgradeArray[11 - 1] = new Rectangle(200, 726, 24, 24);
            
            floorArray[12 - 1] = new Rectangle(100, 750, 100, 10);
            floorArray2[12 - 1] = new Rectangle(250, 750, 450, 10);
            upgradeArray[12 - 1] = new Rectangle(525, 726, 24, 24);
            
            floorArray[13 - 1] = new Rectangle(100, 750, 500, 10);
            floorArray2[13 - 1] = new Rectangle(650, 750, 50, 0);
            upgradeArray[13 - 1] = new Rectangle(375, 726, 24, 24);
            
            floorArray[14 - 1] = new Rectangle(100, 750, 450, 10);
            floorArray2[14 - 1] = new Rectangle(600, 750, 100, 10);
            upgradeArray[14 - 1] = new Rectangle(350, 726, 24, 24);
            
            floorArray[15 - 1] = new Rectangle(100, 750, 400, 10);
            floorArray2[15 - 1] = new Rectangle(550, 750, 150, 10);
            upgradeArray[15 - 1] = new Rectangle(600, 726, 24, 24);

            #endregion
        }
        /// <summary>
        /// Creates the ContentManager on the first load only, rooted at "Content", then loads every
        /// texture and font this screen draws. Audio uses an XACT engine, wave bank and sound bank
        /// opened by file path rather than through the content pipeline, so Content.Unload does not
        /// release them. It ends by starting the title music at a quarter volume on repeat, since
        /// the screen opens on the title.
        /// </summary>
        public override void LoadContent()
        {
            if (Content == null)
                Content = new ContentManager(ScreenManager.Game.Services, "Content");
            // Shares the ScreenManager's batch instead of creating one.
            spriteBatch = ScreenManager.SpriteBatch;

            circleTexture = Content.Load<Texture2D>("TNEG//Circle");
            circleTexture2 = Content.Load<Texture2D>("TNEG//Circle2");
            wallTexture = Content.Load<Texture2D>("TNEG//Wall");
            floorTexture = Content.Load<Texture2D>("TNEG//Floor");
            titleTex = Content.Load<Texture2D>("TNEG//Title");
            font = Content.Load<SpriteFont>("TNEG//font");
            // Loaded from the Snake folder of the same content root. Draw only uses it for the
            // black strip across the top.
            topPart = Content.Load<Texture2D>("Snake//Head");
            font2 = Content.Load<SpriteFont>("TNEG//font2");
            pauseTex = Content.Load<Texture2D>("TNEG//Pause");
            speedTex = Content.Load<Texture2D>("TNEG//speedup");
            GameOverTex = Content.Load<Texture2D>("TNEG//GameOver");
            highTex = Content.Load<Texture2D>("TNEG//Controls1");
            dangerZoneTex = Content.Load<Texture2D>("TNEG//Danger");

            // These paths name the Content folder themselves, while the Content.Load names above
            // are resolved under the manager's root.
            audioEngine = new AudioEngine("Content\\TNEG\\AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\TNEG\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\TNEG\\Sound Bank.xsb");

            // powerUpTexName is the banner image swapped in by each power-up, and it starts as the
            // "normal" image.
            powerUpTexName = Content.Load<Texture2D>("TNEG//normal");
            powerUpTex = Content.Load<Texture2D>("TNEG//upgrade");
            trialOverTex = Content.Load<Texture2D>("TNEG//trialover");

            bgMusic = Content.Load<Song>("TNEG//titlemusic");
            MediaPlayer.Play(bgMusic);
            MediaPlayer.Volume = .25f;
            MediaPlayer.IsRepeating = true;
        }

        /// <summary>
        /// Releases the assets loaded through Content. The XACT objects and the MediaPlayer state
        /// are not touched here.
        /// </summary>
        public override void UnloadContent()
        {
            Content.Unload();
        }
        #endregion

        #region Update and Input
        /// <summary>
        /// The order of steps matters: trial limit, power-up pick-up and timers, rise speed, the
        /// reset that runs while not playing, ball one and row movement, ball two, and finally all
        /// four pads. Because input comes last, a press that starts, pauses or restarts a game
        /// changes the flags that the next frame's physics reads.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            #region TRialOver
            // In trial mode play stops at Level 5, which Draw's formula shows as level 3.
            // TRIALOVER then skips the gameplay block and shows the trial-over image until the
            // active pad presses B or Start. Both of those set Level back to 1, so this check does
            // not fire again at once.
            if (Guide.IsTrialMode)
            {
                if (Level == 5)
                {
                    TRIALOVER = true;
                }
            }
            #endregion

            #region PowerUp
            // Either ball touching the power-up collects it. The power-up box is then emptied so
            // the same pick-up cannot fire again on the next frame.
            if (circleRect.Intersects(powerUpRect) || circleRect2.Intersects(powerUpRect))
            {
                soundBank.PlayCue("Move");
                // Resets the banner counter so the new effect's banner is shown from its first
                // frame.
                puSHOWPOWERUPINT = 0;
                visiblePowerup = false;
                powerUpRect = new Rectangle(0, 0, 0, 0);

                Random PuRandom = new Random();
                // Next(0, 5) returns 0 to 4. 0 freezes the rows, 1 teleports, 2 speeds the rows
                // up, 3 adds 10 points and 4 makes stick pushes stronger.
                int whichPower = PuRandom.Next(0, 5);

                if (whichPower == 0)
                {
                    puSTOP = true;
                }
                if (whichPower == 1)
                {
                    puTELEPORT = true;
                }
                if (whichPower == 2)
                {
                    puSPEEDUP = true;
                }
                if (whichPower == 3)
                {
                    puPLUS10 = true;
                }
                if (whichPower == 4)
                {
                    puFAST = true;
                }
                if (whichPower == 5)
                {
                    puPLUS10 = true;
                }
            }

            
            // Timed effect. Each frame it counts its own duration and the banner counter, and
            // requests the banner texture again; the ContentManager returns the cached asset after
            // the first load. Once the count passes 150, on the 151st frame, it switches the
            // banner back to "normal" and sets puSHOWNORMAL to show that image briefly. These
            // timers run before the playing check, so they also advance while paused or on the
            // game-over screen.
            if (puSTOP)
            {
                puSHOWPOWERUPINT++;
                puSTOPINT++;
                powerUpTexName = Content.Load<Texture2D>("TNEG//stop");
                if (puSTOPINT > 150)
                {
                    powerUpTexName = Content.Load<Texture2D>("TNEG//normal");
                    puSTOPINT = 0;
                    puSHOWPOWERUPINT = 0;
                    puSTOP = false;
                    puSHOWNORMAL = true;
                }
            }

            // Same 151-frame pattern. While it is set, the speed choice below picks 3, except
            // where the Level 1 and Level 3 settings in the playing block replace it.
            if (puSPEEDUP)
            {
                puSHOWPOWERUPINT++;
                puSPEEDUPINT++;
                powerUpTexName = Content.Load<Texture2D>("TNEG//speedup");
                if (puSPEEDUPINT > 150)
                {
                    powerUpTexName = Content.Load<Texture2D>("TNEG//normal");
                    puSPEEDUPINT = 0;
                    puSHOWPOWERUPINT = 0;
                    puSPEEDUP = false;
                    puSHOWNORMAL = true;
                }
            }
            

            // Same 151-frame pattern. While it is set, each held stick frame adds 0.5 velocity and
            // 0.05 spin instead of 0.3 and 0.02.
            if (puFAST)
            {
                puSHOWPOWERUPINT++;
                puFASTINT++;
                powerUpTexName = Content.Load<Texture2D>("TNEG//fast");
                if (puFASTINT > 150)
                {
                    powerUpTexName = Content.Load<Texture2D>("TNEG//normal");
                    puFASTINT = 0;
                    puSHOWPOWERUPINT = 0;
                    puFAST = false;
                    puSHOWNORMAL = true;
                }
            }
            
            // One-frame effect: the flag is cleared in the same pass, so the 10 points are added
            // exactly once per pick-up.
            if (puPLUS10)
            {
                puSHOWNORMAL = true;
                powerUpTexName = Content.Load<Texture2D>("TNEG//plus10");
                puPLUS10 = false;
                Score = Score + 10;
            }
            
            // Moves both balls to Y 655, low in the play area, whose bottom edge is at 760 and
            // well below the danger strip at the top. X is left unchanged. In single-ball play
            // circleY2 is moved too, but ball two is not drawn.
            if (puTELEPORT)
            {
                puTELEPORT = false;
                puSHOWNORMAL = true;
                powerUpTexName = Content.Load<Texture2D>("TNEG//teleport");
                circleY = 655;
                circleY2 = 655;
            }

            // Keeps the banner up after an instant effect, or after a timed one ends. The counter
            // runs up from 0 and the flag drops once the counter passes 40, so Draw's puSHOWNORMAL
            // test shows the banner for about 41 frames.
            if (puSHOWNORMAL)
            {
                puSHOWPOWERUPINT++;
                if (puSHOWPOWERUPINT > 40)
                {
                    puSHOWNORMAL = false;
                    puSHOWPOWERUPINT = 0;
                }
            }
            #endregion

            // Picks the rise speed before physics: 3 during speed-up, otherwise 2 from Level 3 on.
            // The playing block later sets its own values at Level 1 and Level 3, and those win
            // because they run just before the rows move.
            if (puSPEEDUP)
                speedofLevel = 3;
            else if (Level > 2)
                speedofLevel = 2;


            // While the title, game-over or trial-over screen is up, this block runs every frame.
            // It clears the power-up and the Level 3 speed-up banner state, and re-rolls all seven
            // rows at fixed heights from 475 to 1075, 100 pixels apart. When play starts, the rows
            // keep whatever the last such frame chose.
            if (Gameover || titleScreen || TRIALOVER)
            {
                #region Reset Values

                powerUpRect = new Rectangle(0, 0, 0, 0);
                Speedup = false;
                speedupint = 0;

            	//Floor
                Random FloorRan = new Random();
            	// Random.Next excludes its upper bound, so row one picks from layouts 0 to 13. The
            	// other rows use narrower ranges, for example 5 to 6 for row two and 9 to 11 for
            	// row six.
            	int RanNum = FloorRan.Next(0, 14);
                // Only X and the segment sizes come from the layout; the Y given here replaces the
                // layout's 750.
                floor1Rect1 = new Rectangle(floorArray[RanNum].X, 475, floorArray[RanNum].Width, floorArray[RanNum].Height);
                floor1Rect2 = new Rectangle(floorArray2[RanNum].X, 475, floorArray2[RanNum].Width, floorArray2[RanNum].Height);    

            	//Floor
                Random FloorRan2 = new Random();
                int RanNum2 = FloorRan2.Next(5, 7);
                floor2Rect1 = new Rectangle(floorArray[RanNum2].X, 575, floorArray[RanNum2].Width, floorArray[RanNum2].Height);
                floor2Rect2 = new Rectangle(floorArray2[RanNum2].X, 575, floorArray2[RanNum2].Width, floorArray2[RanNum2].Height);    

            	//Floor
                Random FloorRan3 = new Random();
                int RanNum3 = FloorRan3.Next(4, 8);
                floor3Rect1 = new Rectangle(floorArray[RanNum3].X, 675, floorArray[RanNum3].Width, floorArray[RanNum3].Height);
                floor3Rect2 = new Rectangle(floorArray2[RanNum3].X, 675, floorArray2[RanNum3].Width, floorArray2[RanNum3].Height);
                
            	//Floor
                Random FloorRan4 = new Random();
                int RanNum4 = FloorRan4.Next(0, 4);
                // Rows four to seven start at 775 or lower, below the play area's bottom edge at
                // 760, and come into view as the rows rise.
                floor4Rect1 = new Rectangle(floorArray[RanNum4].X, 775, floorArray[RanNum4].Width, floorArray[RanNum4].Height);
                floor4Rect2 = new Rectangle(floorArray2[RanNum4].X, 775, floorArray2[RanNum4].Width, floorArray2[RanNum4].Height);

            	//Floor
                Random FloorRan5 = new Random();
                int RanNum5 = FloorRan5.Next(2, 5);
                floor5Rect1 = new Rectangle(floorArray[RanNum5].X, 875, floorArray[RanNum5].Width, floorArray[RanNum5].Height);
                floor5Rect2 = new Rectangle(floorArray2[RanNum5].X, 875, floorArray2[RanNum5].Width, floorArray2[RanNum5].Height);

            	//Floor
                Random FloorRan6 = new Random();
                int RanNum6 = FloorRan6.Next(9, 12);
                floor6Rect1 = new Rectangle(floorArray[RanNum6].X, 975, floorArray[RanNum6].Width, floorArray[RanNum6].Height);
                floor6Rect2 = new Rectangle(floorArray2[RanNum6].X, 975, floorArray2[RanNum6].Width, floorArray2[RanNum6].Height);

            	//Floor
                Random FloorRan7 = new Random();
                int RanNum7 = FloorRan7.Next(0, 14);
                floor7Rect1 = new Rectangle(floorArray[RanNum7].X, 1075, floorArray[RanNum7].Width, floorArray[RanNum7].Height);
                floor7Rect2 = new Rectangle(floorArray2[RanNum7].X, 1075, floorArray2[RanNum7].Width, floorArray2[RanNum7].Height);
                #endregion
            }
            // Runs only in an active game that is neither paused, over nor ended by the trial. Row
            // movement, recycling, levels, game over and ball one's physics all happen here. Ball
            // two's block further down relies on the rows having already moved this frame.
            if (gamePlay && !Pause && !Gameover && !TRIALOVER || gamePlayDual && !Pause && !Gameover && !TRIALOVER)
            {
                // Score grows by elapsed game time rather than by a fixed amount per frame, so it
                // reads in seconds.
                Score = Score + (float)gameTime.ElapsedGameTime.TotalSeconds;
                // The play area. Contains treats it as X 50 to 749 and Y 40 to 759. Rows and the
                // power-up are recycled or hidden when their top-left corner leaves it, and each
                // ball must stay wholly inside it.
                Rectangle noCross = new Rectangle(50, 40, 700, 720);
                #region Level Speed

                // The power-up only moves up with the rows, so it stops being drawn once its
                // corner rises above Y 40.
                if (!noCross.Contains(powerUpRect.X, powerUpRect.Y))
                {
                    visiblePowerup = false;
                }
            	#region first floor
                // Rows only move up, so a row leaves the area at the top once its Y drops below
                // 40. It is then replaced by a random layout at Y 750, which gives the endless
                // climb.
                if (!noCross.Contains(floor1Rect1.X, floor1Rect1.Y))
                {
                    Random repositionFloor = new Random();
                    // Next(0, 14) picks layouts 0 to 13.
                    int floorNum = repositionFloor.Next(0, 14);
            		
                    floor1Rect1 = floorArray[floorNum];
                    floor1Rect2 = floorArray2[floorNum];

                    // When no power-up is on screen, a recycled row gets one with a 1 in 8 chance
                    // (a roll of 4 out of 0 to 7). It uses the same layout index, so it sits on
                    // this new row's floor.
                    if (!visiblePowerup)
                    {
                        Random showorNot = new Random();
                        int isPowerupshowVisible = showorNot.Next(0, 8);
                        if (isPowerupshowVisible == 4)
                        {
                            powerUpRect = upgradeArray[floorNum];
                            visiblePowerup = true;
                        }
                    }
                    // Row one has now been recycled once, which opens the gate for rows two to
                    // seven.
                    firstLevelover = true;

                    // Row colours change only at odd Level values from 3 to 23. Row seven raises
                    // Level, so a new colour appears on row seven first and spreads to rows one to
                    // six as each is next recycled. Level 21 reuses the Level 3 colour, and Level
                    // 23 returns to red.
                    if (Level == 3)
                    {
                        color1 = Color.LightBlue;
                    }
                    if (Level == 5)
                    {
                        color1 = Color.Lime;
                    }
                    if (Level == 7)
                    {
                        color1 = Color.Yellow;
                    }
                    if (Level == 9)
                    {
                        color1 = Color.LightPink;
                    }
                    if (Level == 11)
                    {
                        color1 = Color.Orange;
                    }
                    if (Level == 13)
                    {
                        color1 = Color.Purple;
                    }
                    if (Level == 15)
                    {
                        color1 = Color.Blue;
                    }
                    if (Level == 17)
                    {
                        color1 = Color.White;
                    }
                    if (Level == 19)
                    {
                        color1 = Color.Turquoise;
                    }
                    if (Level == 21)
                    {
            			color1 = Color.LightBlue;
                    }
                    if (Level == 23)
                    {
            			color1 = Color.Red;
                    }
                }
                #endregion
                // Rows four to seven start below the area's bottom edge at 760, and without this
                // gate they would be recycled on the very first frame. At speed 1, row one needs
                // about 436 frames to rise from 475 to 39; by then row seven has risen from 1075
                // to 639, well inside the area.
                if (firstLevelover)
                {
                	#region second floor
                    // Same recycling as row one, with its own colour. It does not touch
                    // firstLevelover.
                    if (!noCross.Contains(floor2Rect1.X, floor2Rect1.Y))
                    {
            			Random repositionFloor = new Random();
                        int floorNum = repositionFloor.Next(0, 14);

                        floor2Rect1 = floorArray[floorNum];
                        floor2Rect2 = floorArray2[floorNum];
            			
            			if (!visiblePowerup)
                        {
                            Random showorNot = new Random();
                            int isPowerupshowVisible = showorNot.Next(0, 8);
                            if (isPowerupshowVisible == 4)
                            {
                                powerUpRect = upgradeArray[floorNum];
                                visiblePowerup = true;
                            }
                        }

                        if (Level == 3)
                        {
                        	color2 = Color.LightBlue;
                        }
                        if (Level == 5)
                        {
                        	color2 = Color.Lime;
                        }
                        if (Level == 7)
                        {
                        	color2 = Color.Yellow;
                        }
                        if (Level == 9)
                        {
                        	color2 = Color.LightPink;
                        }
                        if (Level == 11)
                        {
                        	color2 = Color.Orange;
                        }
                        if (Level == 13)
                        {
                        	color2 = Color.Purple;
                        }
                        if (Level == 15)
                        {
                        	color2 = Color.Blue;
                        }
                        if (Level == 17)
                        {
                        	color2 = Color.White;
                        }
                        if (Level == 19)
                        {
                        	color2 = Color.Turquoise;
                        }
                        if (Level == 21)
                        {
                			color2 = Color.LightBlue;
                        }
                        if (Level == 23)
                        {
                			color2 = Color.Red;
                        }
                    }
            		#endregion
                    #region third floor
                    // Row three follows the same recycle, power-up roll and colour steps as the
                    // rows above.
                    if (!noCross.Contains(floor3Rect1.X, floor3Rect1.Y))
                    {
                        Random repositionFloor = new Random();
                        int floorNum = repositionFloor.Next(0, 14);

                        floor3Rect1 = floorArray[floorNum];
                        floor3Rect2 = floorArray2[floorNum];

            			if (!visiblePowerup)
                        {
                            Random showorNot = new Random();
                            int isPowerupshowVisible = showorNot.Next(0, 8);
                            if (isPowerupshowVisible == 4)
                            {
                                powerUpRect = upgradeArray[floorNum];
                                visiblePowerup = true;
                            }
                        }

                        if (Level == 3)
                        {
                        	color3 = Color.LightBlue;
                        }
                        if (Level == 5)
                        {
                        	color3 = Color.Lime;
                        }
                        if (Level == 7)
                        {
                        	color3 = Color.Yellow;
                        }
                        if (Level == 9)
                        {
                        	color3 = Color.LightPink;
                        }
                        if (Level == 11)
                        {
                        	color3 = Color.Orange;
                        }
                        if (Level == 13)
                        {
                        	color3 = Color.Purple;
                        }
                        if (Level == 15)
                        {
                        	color3 = Color.Blue;
                        }
                        if (Level == 17)
                        {
                        	color3 = Color.White;
                        }
                        if (Level == 19)
                        {
                        	color3 = Color.Turquoise;
                        }
                        if (Level == 21)
                        {
                			color3 = Color.LightBlue;
                        }
                        if (Level == 23)
                        {
                			color3 = Color.Red;
                        }
                    }
                    #endregion
                    #region fourth floor
                    if (!noCross.Contains(floor4Rect1.X, floor4Rect1.Y))
                    {
                        Random repositionFloor = new Random();
                        int floorNum = repositionFloor.Next(0, 14);

                        floor4Rect1 = floorArray[floorNum];
                        floor4Rect2 = floorArray2[floorNum];

            			if (!visiblePowerup)
                        {
                            Random showorNot = new Random();
                            int isPowerupshowVisible = showorNot.Next(0, 8);
                            if (isPowerupshowVisible == 4)
                            {
                                powerUpRect = upgradeArray[floorNum];
                                visiblePowerup = true;
                            }
                        }

                        if (Level == 3)
                        {
                        	color4 = Color.LightBlue;
                        }
                        if (Level == 5)
                        {
                        	color4 = Color.Lime;
                        }
                        if (Level == 7)
                        {
                        	color4 = Color.Yellow;
                        }
                        if (Level == 9)
                        {
                        	color4 = Color.LightPink;
                        }
                        if (Level == 11)
                        {
                        	color4 = Color.Orange;
                        }
                        if (Level == 13)
                        {
                        	color4 = Color.Purple;
                        }
                        if (Level == 15)
                        {
                        	color4 = Color.Blue;
                        }
                        if (Level == 17)
                        {
                        	color4 = Color.White;
                        }
                        if (Level == 19)
                        {
                        	color4 = Color.Turquoise;
                        }
                        if (Level == 21)
                        {
                			color4 = Color.LightBlue;
                        }
                        if (Level == 23)
                        {
                			color4 = Color.Red;
                        }
                    }
                    #endregion
                    #region fifth floor
                    if (!noCross.Contains(floor5Rect1.X, floor5Rect1.Y))
                    {
                        Random repositionFloor = new Random();
                        int floorNum = repositionFloor.Next(0, 14);

                        floor5Rect1 = floorArray[floorNum];
                        floor5Rect2 = floorArray2[floorNum];

            			if (!visiblePowerup)
                        {
                            Random showorNot = new Random();
                            int isPowerupshowVisible = showorNot.Next(0, 8);
                            if (isPowerupshowVisible == 4)
                            {
                                powerUpRect = upgradeArray[floorNum];
                                visiblePowerup = true;
                            }
                        }
                        if (Level == 3)
                        {
                        	color5 = Color.LightBlue;
                        }
                        if (Level == 5)
                        {
                        	color5 = Color.Lime;
                        }
                        if (Level == 7)
                        {
                        	color5 = Color.Yellow;
                        }
                        if (Level == 9)
                        {
                        	color5 = Color.LightPink;
                        }
                        if (Level == 11)
                        {
                        	color5 = Color.Orange;
                        }
                        if (Level == 13)
                        {
                        	color5 = Color.Purple;
                        }
                        if (Level == 15)
                        {
                        	color5 = Color.Blue;
                        }
                        if (Level == 17)
                        {
                        	color5 = Color.White;
                        }
                        if (Level == 19)
                        {
                        	color5 = Color.Turquoise;
                        }
                        if (Level == 21)
                        {
                			color5 = Color.LightBlue;
                        }
                        if (Level == 23)
                        {
                			color5 = Color.Red;
                        }
                    }
                    #endregion
                    #region sixth floor
                    // Row six, same steps. Only row seven differs: it also advances Level.
                    if (!noCross.Contains(floor6Rect1.X, floor6Rect1.Y))
                    {
                        Random repositionFloor = new Random();
                        int floorNum = repositionFloor.Next(0, 14);

                        floor6Rect1 = floorArray[floorNum];
                        floor6Rect2 = floorArray2[floorNum];

            			if (!visiblePowerup)
                        {
                            Random showorNot = new Random();
                            int isPowerupshowVisible = showorNot.Next(0, 8);
                            if (isPowerupshowVisible == 4)
                            {
                                powerUpRect = upgradeArray[floorNum];
                                visiblePowerup = true;
                            }
                        }

                        if (Level == 3)
                        {
                        	color6 = Color.LightBlue;
                        }
                        if (Level == 5)
                        {
                        	color6 = Color.Lime;
                        }
                        if (Level == 7)
                        {
                        	color6 = Color.Yellow;
                        }
                        if (Level == 9)
                        {
                        	color6 = Color.LightPink;
                        }
                        if (Level == 11)
                        {
                        	color6 = Color.Orange;
                        }
                        if (Level == 13)
                        {
                        	color6 = Color.Purple;
                        }
                        if (Level == 15)
                        {
                        	color6 = Color.Blue;
                        }
                        if (Level == 17)
                        {
                        	color6 = Color.White;
                        }
                        if (Level == 19)
                        {
                        	color6 = Color.Turquoise;
                        }
                        if (Level == 21)
                        {
                			color6 = Color.LightBlue;
                        }
                        if (Level == 23)
                        {
                			color6 = Color.Red;
                        }
                    }
                    #endregion
                    #region seventh floor
                    // Row seven is the last row in the cycle, so its recycling marks one full pass
                    // and raises Level. Level is raised before the colour tests, so row seven
                    // takes the new level's colour at once and sets repeat for the danger-strip
                    // clean-up below.
                    if (!noCross.Contains(floor7Rect1.X, floor7Rect1.Y))
                    {
            			Random repositionFloor = new Random();
                        int floorNum = repositionFloor.Next(0, 14);

                        floor7Rect1 = floorArray[floorNum];
                        floor7Rect2 = floorArray2[floorNum];

            			if (!visiblePowerup)
                        {
                            Random showorNot = new Random();
                            int isPowerupshowVisible = showorNot.Next(0, 8);
                            if (isPowerupshowVisible == 4)
                            {
                                powerUpRect = upgradeArray[floorNum];
                                visiblePowerup = true;
                            }
                        }

                        // For example, Level going from 2 to 3 turns row seven light blue, and the
                        // speed block below starts the Level 3 speed-up banner counter.
                        Level++;
                        if (Level == 3)
                        {
                        	color7 = Color.LightBlue;
                            repeat = true;
                        }
                        if (Level == 5)
                        {
                        	color7 = Color.Lime;
                            repeat = true;
                        }
                        if (Level == 7)
                        {
                        	color7 = Color.Yellow;
                            repeat = true;
                        }
                        if (Level == 9)
                        {
                        	color7 = Color.LightPink;
                            repeat = true;
                        }
                        if (Level == 11)
                        {
                        	color7 = Color.Orange;
                            repeat = true;
                        }
                        if (Level == 13)
                        {
                        	color7 = Color.Purple;
                            repeat = true;
                        }
                        if (Level == 15)
                        {
                        	color7 = Color.Blue;
                            repeat = true;
                        }
                        if (Level == 17)
                        {
                        	color7 = Color.White;
                            repeat = true;
                        }
                        if (Level == 19)
                        {
                        	color7 = Color.Turquoise;
                            repeat = true;
                        }
                        if (Level == 21)
                        {
                			color7 = Color.LightBlue;
                            repeat = true;
                        }
                        if (Level == 23)
                        {
                			color7 = Color.Red;
                            repeat = true;
                        }
                    }
                    #endregion
                }

                
                // Levels 1 and 3 overwrite the speed chosen at the top of Update, a speed-up
                // included, just before the rows move. At Level 2 the speed set earlier stays as
                // it is.
                if (Level == 1)
                {
                    speedofLevel = 1;
                }
                // At Level 3, speedupint counts frames. Draw shows the speed-up image while the
                // count is below 40, and Speedup stops the count once it passes 45. The reset
                // block zeroes both for the next game.
                if (Level == 3)
                {
                    if (Speedup == false)
                    {
                        speedupint++;
                        if (speedupint > 45)
                            Speedup = true;
                    }
                    speedofLevel = 2;
                }
                #endregion

                #region GameOver

            	// Contains with a rectangle requires the whole ball inside, so a ball with any
            	// pixel outside the area ends the game. This runs before circleRect is rebuilt
            	// below, so it judges the box left by the previous frame.
            	if (!noCross.Contains(circleRect))
                {
            		Gameover = true;
                }
                // In Dual Stick mode, losing either ball ends the game for both.
                if (gamePlayDual)
                {
                    if (!noCross.Contains(circleRect2))
                    {
                        Gameover = true;
                    }
                }
            	#endregion
               
                #region Danger

                // Warning strip covering the top 150 pixels of the play area, Y 40 to 189, next to
                // the edge where the rows leave.
                Rectangle dangerZone = new Rectangle(50, 40, 700, 150);
                
            	// While a ball is in the strip, the counter steps from 1 to 50 and wraps to 0
            	// after passing 50. Draw shows the danger image only above 25, so the warning
            	// blinks: 25 frames on, 26 off.
            	if (dangerZone.Intersects(circleRect2) && !Gameover && !TRIALOVER || dangerZone.Intersects(circleRect) && !Gameover && !TRIALOVER)
                {
                    if (indangerzone == false)
                    {
                        indangerzone = true;
                    }
                    showDangerCount++;
                    if (showDangerCount > 50)
                    {
                        showDangerCount = 0;
                    }
                    repeat = true;
                }
                // When the game has just ended this frame with a ball in the strip, the counter
                // and flag are cleared. The four Level groups together cover every Level from 1
                // upward, so one of them always applies.
                if (dangerZone.Intersects(circleRect2) && Gameover || dangerZone.Intersects(circleRect) && Gameover || TRIALOVER)
                {
                    if (Level == 1 || Level == 2 || Level == 9 || Level == 10 || Level == 17 || Level == 18)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    if (Level == 3 || Level == 4 || Level == 11 || Level == 12 || Level == 19 || Level == 20)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    if (Level == 5 || Level == 6 || Level == 13 || Level == 14 || Level == 21 || Level == 22)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    if (Level == 7 || Level == 8 || Level == 15 || Level == 16 || Level == 23 || Level > 23)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                }
                // Runs on the first frame with no ball in the strip after repeat was set. It
                // clears the blink so no warning is left on screen, then clears repeat so the
                // clean-up does not run again every frame.
                if (repeat && !dangerZone.Intersects(circleRect2) && !dangerZone.Intersects(circleRect))
                {
                    if (Level == 1 || Level == 2 || Level == 9 || Level == 10 || Level == 17 || Level == 18)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    if (Level == 3 || Level == 4 || Level == 11 || Level == 12 || Level == 19 || Level == 20)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    if (Level == 5 || Level == 6 || Level == 13 || Level == 14 || Level == 21 || Level == 22)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    if (Level == 7 || Level == 8 || Level == 15 || Level == 16 || Level == 23 || Level > 24)
                    {
                        showDangerCount = 0;
                        indangerzone = false;
                    }
                    repeat = false;
                }
                #endregion

                #region Floor and falling

                // Gravity: up to five one-pixel steps per frame. Each step lowers the ball only if
                // its bottom strip touches none of the fourteen segments and not the line at Y
                // 720. The rectangles are re-synced between steps so each test sees the new
                // height, and the ball stops on the exact pixel of contact. Above a floor at Y
                // 750, for example, the ball comes to rest at circleY 727, where its bottom row is
                // 750.
                if (!circleRectBottom.Intersects(floor5Rect2) && !circleRectBottom.Intersects(floor2Rect2) && !circleRectBottom.Intersects(floor1Rect2)
					&& !circleRectBottom.Intersects(floor7Rect2) && !circleRectBottom.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom) && !circleRectBottom.Intersects(floor6Rect1)
                    && !circleRectBottom.Intersects(floor6Rect2) && !circleRectBottom.Intersects(floor5Rect1) && !circleRectBottom.Intersects(floor4Rect1) && !circleRectBottom.Intersects(floor4Rect2)
                    && !circleRectBottom.Intersects(floor1Rect1) && !circleRectBottom.Intersects(floor2Rect1) && !circleRectBottom.Intersects(floor3Rect1) && !circleRectBottom.Intersects(floor3Rect2))
                {
                    circleY++;
                }
                // Without this re-sync the next step would test the old position and could move
                // the ball past the point of contact into the floor.
                circleRectBottom.Y = (int)circleY + 23;
                circleRect.Y = (int)(circleY);

                if (!circleRectBottom.Intersects(floor5Rect2) && !circleRectBottom.Intersects(floor2Rect2) && !circleRectBottom.Intersects(floor1Rect2)
					&& !circleRectBottom.Intersects(floor7Rect2) && !circleRectBottom.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom) && !circleRectBottom.Intersects(floor6Rect1)
                    && !circleRectBottom.Intersects(floor6Rect2) && !circleRectBottom.Intersects(floor5Rect1) && !circleRectBottom.Intersects(floor4Rect1) && !circleRectBottom.Intersects(floor4Rect2)
                    && !circleRectBottom.Intersects(floor1Rect1) && !circleRectBottom.Intersects(floor2Rect1) && !circleRectBottom.Intersects(floor3Rect1) && !circleRectBottom.Intersects(floor3Rect2))
                {
                    circleY++;
                }
                circleRectBottom.Y = (int)circleY + 23;
                circleRect.Y = (int)(circleY);

                if (!circleRectBottom.Intersects(floor5Rect2) && !circleRectBottom.Intersects(floor2Rect2) && !circleRectBottom.Intersects(floor1Rect2)
					&& !circleRectBottom.Intersects(floor7Rect2) && !circleRectBottom.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom) && !circleRectBottom.Intersects(floor6Rect1)
                    && !circleRectBottom.Intersects(floor6Rect2) && !circleRectBottom.Intersects(floor5Rect1) && !circleRectBottom.Intersects(floor4Rect1) && !circleRectBottom.Intersects(floor4Rect2)
                    && !circleRectBottom.Intersects(floor1Rect1) && !circleRectBottom.Intersects(floor2Rect1) && !circleRectBottom.Intersects(floor3Rect1) && !circleRectBottom.Intersects(floor3Rect2))
                {
                    circleY++;
                }
                circleRectBottom.Y = (int)circleY + 23;
                circleRect.Y = (int)(circleY);

                if (!circleRectBottom.Intersects(floor5Rect2) && !circleRectBottom.Intersects(floor2Rect2) && !circleRectBottom.Intersects(floor1Rect2)
					&& !circleRectBottom.Intersects(floor7Rect2) && !circleRectBottom.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom) && !circleRectBottom.Intersects(floor6Rect1) 
                    && !circleRectBottom.Intersects(floor6Rect2) && !circleRectBottom.Intersects(floor5Rect1) && !circleRectBottom.Intersects(floor4Rect1) && !circleRectBottom.Intersects(floor4Rect2)
                    && !circleRectBottom.Intersects(floor1Rect1) && !circleRectBottom.Intersects(floor2Rect1) && !circleRectBottom.Intersects(floor3Rect1) && !circleRectBottom.Intersects(floor3Rect2))
                {
                    circleY++;
                }
                circleRectBottom.Y = (int)circleY + 23;
                circleRect.Y = (int)(circleY);

                
                // The fifth step has no re-sync after it; both rectangles are rebuilt from circleX
                // and circleY further down.
                if (!circleRectBottom.Intersects(floor5Rect2) && !circleRectBottom.Intersects(floor2Rect2) && !circleRectBottom.Intersects(floor1Rect2)
					&& !circleRectBottom.Intersects(floor7Rect2) && !circleRectBottom.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom) && !circleRectBottom.Intersects(floor6Rect1) 
                    && !circleRectBottom.Intersects(floor6Rect2) && !circleRectBottom.Intersects(floor5Rect1) && !circleRectBottom.Intersects(floor4Rect1) && !circleRectBottom.Intersects(floor4Rect2)
                    && !circleRectBottom.Intersects(floor1Rect1) && !circleRectBottom.Intersects(floor2Rect1) && !circleRectBottom.Intersects(floor3Rect1) && !circleRectBottom.Intersects(floor3Rect2))
                {
                    circleY++;
                }


                // Touching a wall kills the sideways speed and pushes the ball back one pixel per
                // frame until it no longer overlaps the wall.
                if (circleRect.Intersects(rightWallRect))
                {
                    velocity = 0;
                    circleX--;
                }

                if (circleRect.Intersects(leftWallRect))
                {
                    velocity = 0;
                    circleX++;
                }

                // Friction: spin moves toward zero by 0.01 and velocity by 0.1 each frame. For
                // example, releasing the stick at velocity 0.9 slows the ball to 0.8, then 0.7,
                // and so on.
                if (keepRotating > 0)
                {
                    keepRotating = keepRotating - .01f;
                }
                else if(keepRotating < 0)
                {
                    keepRotating = keepRotating + .01f;
                }
                if (velocity < 0)
                {
                    velocity = velocity + .1f;
                }
                else if (velocity > 0)
                {
                    velocity = velocity - .1f;
                }
                #endregion

                circleRectBottom.Y = (int)circleY + 23;
                circleRectBottom.X = (int)circleX + 12;

                // velocity is subtracted, so left-stick-left, which adds velocity, moves the ball
                // toward smaller X.
                circleX = circleX - velocity;

                // Rebuilds both rectangles from the truncated float position. The floor strip is
                // 20 pixels wide and starts 2 pixels in from the ball's left edge.
                circleRect = new Rectangle((int)circleX, (int)circleY, 24, 24);
                circleRectBottom = new Rectangle((int)circleX + 2, (int)circleY + 23, 20, 1);

                // Subtracting the spin means that pushing left, which adds spin, turns the ball
                // counterclockwise on screen, so it appears to roll in the direction it moves.
                rotate = rotate - keepRotating;
                
                #region Rises and other Level Stuff

                // Unless the stop power-up or the trial end is on, every segment and the visible
                // power-up rise by the truncated speed. The ball is not moved here; it falls on
                // its own above.
                if (!puSTOP && !TRIALOVER)
                {
                    floor1Rect1.Y = floor1Rect1.Y - (int)speedofLevel;
                    floor1Rect2.Y = floor1Rect2.Y - (int)speedofLevel;

                    floor2Rect1.Y = floor2Rect1.Y - (int)speedofLevel;
                    floor2Rect2.Y = floor2Rect2.Y - (int)speedofLevel;

                    floor3Rect1.Y = floor3Rect1.Y - (int)speedofLevel;
                    floor3Rect2.Y = floor3Rect2.Y - (int)speedofLevel;

                    floor4Rect1.Y = floor4Rect1.Y - (int)speedofLevel;
                    floor4Rect2.Y = floor4Rect2.Y - (int)speedofLevel;

                    floor5Rect1.Y = floor5Rect1.Y - (int)speedofLevel;
                    floor5Rect2.Y = floor5Rect2.Y - (int)speedofLevel;

                    floor6Rect1.Y = floor6Rect1.Y - (int)speedofLevel;
                    floor6Rect2.Y = floor6Rect2.Y - (int)speedofLevel;

                    floor7Rect1.Y = floor7Rect1.Y - (int)speedofLevel;
                    floor7Rect2.Y = floor7Rect2.Y - (int)speedofLevel;

                    if (visiblePowerup)
                    {
                        powerUpRect.Y = powerUpRect.Y - (int)speedofLevel;
                    }
                }
                // Ride: if the bottom strip overlaps any segment, the ball is lifted by the same
                // amount so it stays on a rising row. The line at Y 720 is left out, so a ball
                // resting on it keeps that height until a row comes up under it.
                if (circleRectBottom.Intersects(floor5Rect2) || circleRectBottom.Intersects(floor2Rect2) || circleRectBottom.Intersects(floor1Rect2)
                    || circleRectBottom.Intersects(floor7Rect2) || circleRectBottom.Intersects(floor7Rect1) || circleRectBottom.Intersects(floor6Rect1)
                    || circleRectBottom.Intersects(floor6Rect2) || circleRectBottom.Intersects(floor5Rect1) || circleRectBottom.Intersects(floor4Rect1) || circleRectBottom.Intersects(floor4Rect2)
                    || circleRectBottom.Intersects(floor1Rect1) || circleRectBottom.Intersects(floor2Rect1) || circleRectBottom.Intersects(floor3Rect1) || circleRectBottom.Intersects(floor3Rect2))
                {
                    circleY = circleY-((int)speedofLevel);
                }
                #endregion
            }

            // Ball two's gravity, walls, friction and ride, the same as ball one's but without
            // moving the rows. This block runs after the rows have risen this frame, so its ride
            // test sees their new heights.
            if (gamePlayDual && !Pause && !Gameover)
            {
                #region Gravity
                // Five one-pixel gravity steps for ball two, re-synced between steps as for ball
                // one.
                if (!circleRectBottom2.Intersects(floor5Rect2) && !circleRectBottom2.Intersects(floor2Rect2) && !circleRectBottom2.Intersects(floor1Rect2)
					&& !circleRectBottom2.Intersects(floor7Rect2) && !circleRectBottom2.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom2) && !circleRectBottom2.Intersects(floor6Rect1)
					&& !circleRectBottom2.Intersects(floor6Rect2) && !circleRectBottom2.Intersects(floor5Rect1) && !circleRectBottom2.Intersects(floor4Rect1) && !circleRectBottom2.Intersects(floor4Rect2)
					&& !circleRectBottom2.Intersects(floor1Rect1) && !circleRectBottom2.Intersects(floor2Rect1) && !circleRectBottom2.Intersects(floor3Rect1) && !circleRectBottom2.Intersects(floor3Rect2))
                {
                    circleY2++;
                }
                circleRectBottom2.Y = (int)circleY2 + 23;
                circleRect2.Y = (int)(circleY2);

                if (!circleRectBottom2.Intersects(floor5Rect2) && !circleRectBottom2.Intersects(floor2Rect2) && !circleRectBottom2.Intersects(floor1Rect2)
					&& !circleRectBottom2.Intersects(floor7Rect2) && !circleRectBottom2.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom2) && !circleRectBottom2.Intersects(floor6Rect1)
					&& !circleRectBottom2.Intersects(floor6Rect2) && !circleRectBottom2.Intersects(floor5Rect1) && !circleRectBottom2.Intersects(floor4Rect1) && !circleRectBottom2.Intersects(floor4Rect2)
					&& !circleRectBottom2.Intersects(floor1Rect1) && !circleRectBottom2.Intersects(floor2Rect1) && !circleRectBottom2.Intersects(floor3Rect1) && !circleRectBottom2.Intersects(floor3Rect2))
                {
                    circleY2++;
                }
                circleRectBottom2.Y = (int)circleY2 + 23;
                circleRect2.Y = (int)(circleY2);

                if (!circleRectBottom2.Intersects(floor5Rect2) && !circleRectBottom2.Intersects(floor2Rect2) && !circleRectBottom2.Intersects(floor1Rect2)
					&& !circleRectBottom2.Intersects(floor7Rect2) && !circleRectBottom2.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom2) && !circleRectBottom2.Intersects(floor6Rect1)
					&& !circleRectBottom2.Intersects(floor6Rect2) && !circleRectBottom2.Intersects(floor5Rect1) && !circleRectBottom2.Intersects(floor4Rect1) && !circleRectBottom2.Intersects(floor4Rect2)
					&& !circleRectBottom2.Intersects(floor1Rect1) && !circleRectBottom2.Intersects(floor2Rect1) && !circleRectBottom2.Intersects(floor3Rect1) && !circleRectBottom2.Intersects(floor3Rect2))
                {
                    circleY2++;
                }
                circleRectBottom2.Y = (int)circleY2 + 23;
                circleRect2.Y = (int)(circleY2);

                if (!circleRectBottom2.Intersects(floor5Rect2) && !circleRectBottom2.Intersects(floor2Rect2) && !circleRectBottom2.Intersects(floor1Rect2)
					&& !circleRectBottom2.Intersects(floor7Rect2) && !circleRectBottom2.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom2) && !circleRectBottom2.Intersects(floor6Rect1)
					&& !circleRectBottom2.Intersects(floor6Rect2) && !circleRectBottom2.Intersects(floor5Rect1) && !circleRectBottom2.Intersects(floor4Rect1) && !circleRectBottom2.Intersects(floor4Rect2)
					&& !circleRectBottom2.Intersects(floor1Rect1) && !circleRectBottom2.Intersects(floor2Rect1) && !circleRectBottom2.Intersects(floor3Rect1) && !circleRectBottom2.Intersects(floor3Rect2))
                {
                    circleY2++;
                }
                circleRectBottom2.Y = (int)circleY2 + 23;
                circleRect2.Y = (int)(circleY2);

                if (!circleRectBottom2.Intersects(floor5Rect2) && !circleRectBottom2.Intersects(floor2Rect2) && !circleRectBottom2.Intersects(floor1Rect2)
					&& !circleRectBottom2.Intersects(floor7Rect2) && !circleRectBottom2.Intersects(floor7Rect1) && !viewportRect2.Intersects(circleRectBottom2) && !circleRectBottom2.Intersects(floor6Rect1)
					&& !circleRectBottom2.Intersects(floor6Rect2) && !circleRectBottom2.Intersects(floor5Rect1) && !circleRectBottom2.Intersects(floor4Rect1) && !circleRectBottom2.Intersects(floor4Rect2)
					&& !circleRectBottom2.Intersects(floor1Rect1) && !circleRectBottom2.Intersects(floor2Rect1) && !circleRectBottom2.Intersects(floor3Rect1) && !circleRectBottom2.Intersects(floor3Rect2))
                {
                    circleY2++;
                }


                // Wall push-back for ball two, one pixel per frame with its velocity zeroed.
                if (circleRect2.Intersects(rightWallRect))
                {
                    velocity2 = 0;
                    circleX2--;
                }

                if (circleRect2.Intersects(leftWallRect))
                {
                    velocity2 = 0;
                    circleX2++;
                }

                #endregion
                #region Regular movement
                // Friction for ball two, with the same 0.01 and 0.1 steps as ball one.
                if (keepRotating2 > 0)
                {
                    keepRotating2 = keepRotating2 - .01f;
                }
                else if (keepRotating2 < 0)
                {
                    keepRotating2 = keepRotating2 + .01f;
                }
                if (velocity2 < 0)
                {
                    velocity2 = velocity2 + .1f;
                }
                else if (velocity2 > 0)
                {
                    velocity2 = velocity2 - .1f;
                }
                #endregion

                circleRectBottom2.Y = (int)circleY2 + 23;
                circleRectBottom2.X = (int)circleX2 + 12;

                // Positive velocity2 moves ball two left, as with ball one.
                circleX2 = circleX2 - velocity2;

                circleRect2 = new Rectangle((int)circleX2, (int)circleY2, 24, 24);
                circleRectBottom2 = new Rectangle((int)circleX2 + 2, (int)circleY2 + 23, 20, 1);

                rotate2 = rotate2 - keepRotating2;

                #region Rises

                // Lifts ball two with any segment it stands on. The line at Y 720 is left out here
                // too.
                if (circleRectBottom2.Intersects(floor5Rect2) || circleRectBottom2.Intersects(floor2Rect2) || circleRectBottom2.Intersects(floor1Rect2)
                    || circleRectBottom2.Intersects(floor7Rect2) || circleRectBottom2.Intersects(floor7Rect1) || circleRectBottom2.Intersects(floor6Rect1)
                    || circleRectBottom2.Intersects(floor6Rect2) || circleRectBottom2.Intersects(floor5Rect1) || circleRectBottom2.Intersects(floor4Rect1) || circleRectBottom2.Intersects(floor4Rect2)
                    || circleRectBottom2.Intersects(floor1Rect1) || circleRectBottom2.Intersects(floor2Rect1) || circleRectBottom2.Intersects(floor3Rect1) || circleRectBottom2.Intersects(floor3Rect2))
                {
                    circleY2 = circleY2 - ((int)speedofLevel);
                }
                #endregion
            }
            // Every pad is polled each frame, in order from one to four. On the title screen any
            // pad can move the cursor or start a game. The first pad to press A in a frame takes
            // the game, because titleScreen is already false for the pads after it.
            Controller1();
            Controller2();
            Controller3();
            Controller4();
        }

        #region Controlls

        /// <summary>
        /// Handles pad one. During play it steers and pauses only if pad one started the game. On
        /// game over or trial end it restarts or returns to the title. On the title and how-to
        /// pages it drives the shared menu. Its state is saved last, so every edge test in the
        /// method compares against the frame before.
        /// </summary>
        public void Controller1()
        {
            GamePadState gamepad1 = GamePad.GetState(PlayerIndex.One);
            // Game input from this pad counts only if the pad started the game and the game is
            // running, not paused and not ended by the trial.
            if (Controller == 1 && !Gameover && !Pause && !TRIALOVER)
            {
                #region DualStick
                // In Dual Stick mode the right stick pushes ball two. It is read separately from
                // the left stick, so both balls can be steered in the same frame.
                if (gamePlayDual && !Pause)
                {
                    // Stick directions are read as digital buttons with no edge test, so every
                    // held frame adds 0.3 velocity and 0.02 spin, or 0.5 and 0.05 under the fast
                    // power-up. Friction runs before input each frame, so holding left from rest
                    // gives 0.3, 0.5, 0.7, 0.9 and then 1.1 after five frames.
                    if (gamepad1.IsButtonDown(Buttons.RightThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 + .05f;
                            velocity2 = velocity2 + .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 + .02f;
                            velocity2 = velocity2 + .3f;
                        }
                    }
                    else if (gamepad1.IsButtonDown(Buttons.RightThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 - .05f;
                            velocity2 = velocity2 - .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 - .02f;
                            velocity2 = velocity2 - .3f;
                        }
                    }
                }
                #endregion

                if (gamePlay && !Pause || gamePlayDual && !Pause)
                {
                    #region Pause and movement

                    // A fresh Start press pauses. The else-if chain means a pause press skips
                    // steering for that frame.
                    if (gamepad1.IsButtonDown(Buttons.Start) && previousgamepad1.IsButtonUp(Buttons.Start))
                    {
                        Pause = true;
                        soundBank.PlayCue("Click");
                    }

                    else if (gamepad1.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating + .05f;
                            velocity = velocity + .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating + .02f;
                            velocity = velocity + .3f;
                        }
                    }
                    else if (gamepad1.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating - .05f;
                            velocity = velocity - .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating - .02f;
                            velocity = velocity - .3f;
                        }
                    }
                    #endregion
                }
            }
            else if (Controller == 1 && Pause)
            {
                // Start while paused resumes. The press that paused was saved in previousgamepad1,
                // so holding Start does not flip the pause back on the next frame.
                if (gamepad1.IsButtonDown(Buttons.Start) && previousgamepad1.IsButtonUp(Buttons.Start))
                {
                    Pause = false;
                    soundBank.PlayCue("Back");
                }
            }

            // After the game or the trial ends, only the pad that started the game can act. B
            // returns to the title with a full reset and restarts the title music, while Start
            // replays the same mode at once. Both clear Level, Score, colours, speed and ball
            // state.
            if (Controller == 1 && Gameover || Controller == 1 && TRIALOVER)
            {
                visiblePowerup = false;
                if (gamepad1.IsButtonDown(Buttons.B) && previousgamepad1.IsButtonUp(Buttons.B))
                {
                    // Clearing TRIALOVER together with setting Level to 1 keeps the trial check at
                    // the top of Update from firing again at once.
                    TRIALOVER = false;
                    soundBank.PlayCue("Back");
                    gamePlay = false;
                    gamePlayDual = false;
                    titleScreen = true;
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 225;
                    circleY = 375;
                    velocity = 0;
                    // circleRect is reset to a box inside the area because the game-over test on
                    // the next playing frame runs before circleRect is rebuilt from circleX and
                    // circleY. The old box, outside the area, would end the new game at once.
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 275;
                    circleY2 = 425;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);

                    // Content.Load returns the cached song, and MediaPlayer.Play starts it again
                    // from the beginning.
                    bgMusic = Content.Load<Song>("TNEG//titlemusic");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                    repeat = true;
                }
                else if (gamepad1.IsButtonDown(Buttons.Start) && previousgamepad1.IsButtonUp(Buttons.Start))
                {
                    TRIALOVER = false;
                    // firstLevelover is cleared so the new game waits for row one again before
                    // recycling the lower rows. The reset block has placed those rows back below
                    // the area.
                    firstLevelover = false;
                    soundBank.PlayCue("Move");
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 275;
                    circleY = 425;
                    velocity = 0;
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;
                }
            }

            // Title menu. Up moves the cursor from Play to Exit, How To's, Dual Stick and back to
            // Play; down goes the other way round; A activates the selected entry. The else-if
            // chains make one press move the cursor exactly one step.
            if (titleScreen)
            {
                visiblePowerup = false;
                // Both the D-pad and the left stick count. Each is edge-detected, so holding one
                // moves the cursor only once.
                if (gamepad1.IsButtonDown(Buttons.DPadUp) && previousgamepad1.IsButtonUp(Buttons.DPadUp) || gamepad1.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamepad1.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titleExit = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titlePlay = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titlePlayDual = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titleHighScores = true;
                    }
                }
                else if (gamepad1.IsButtonDown(Buttons.DPadDown) && previousgamepad1.IsButtonUp(Buttons.DPadDown) || gamepad1.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamepad1.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titlePlayDual = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titleHighScores = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titleExit = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titlePlay = true;
                    }
                }
                else if (gamepad1.IsButtonDown(Buttons.A) && previousgamepad1.IsButtonUp(Buttons.A))
                {
                    // The "Move" cue plays on any fresh A press, even when the selected entry then
                    // does nothing.
                    soundBank.PlayCue("Move");
                    if (titlePlay)
                    {
                        // Starts single-ball play and binds the game to pad one. firstLevelover is
                        // cleared so the recycling gate applies again.
                        gamePlay = true;
                        titleScreen = false;
                        Controller = 1;
                        firstLevelover = false;
                    }
                    else if (titlePlayDual && !Guide.IsTrialMode)
                    {
                        // Dual Stick is refused in trial mode; there the A press only plays the
                        // cue and leaves the menu as it is.
                        gamePlayDual = true;
                        titleScreen = false;
                        Controller = 1;
                        firstLevelover = false;
                    }
                    else if (titleHighScores)
                    {
                        // The how-to page (highTex) replaces the title until B is pressed.
                        highScores = true;
                        titleScreen = false;
                    }
                    else if (titleExit)
                    {
                        // Hands over to a loading screen that brings up the background and main
                        // menu screens. The music is muted by setting the volume to 0 rather than
                        // stopped.
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());           // goto mainmenu
                        MediaPlayer.Volume = 0;
                    }
                }
            }

            if (highScores)
            {
                // B leaves the how-to page for the title. The title block above has already run
                // this frame, so the press is not read again as menu input until the next frame.
                if (gamepad1.IsButtonDown(Buttons.B) && previousgamepad1.IsButtonUp(Buttons.B))
                {
                    highScores = false;
                    titleScreen = true;
                    soundBank.PlayCue("Back");
                }
            }

            // Saving the state last keeps the edge tests above comparing against the previous
            // frame; saving it earlier would make every press look like a held button.
            previousgamepad1 = gamepad1;
        }

        /// <summary>
        /// Pad two's handler, with the same rules as Controller1. Game input acts only when
        /// Controller is 2, while menu input from this pad moves the same cursor as every other
        /// pad.
        /// </summary>
        public void Controller2()
        {
            GamePadState gamepad2 = GamePad.GetState(PlayerIndex.Two);
            // Pad two steers only in a game it started itself.
            if (Controller == 2 && !Gameover && !Pause && !TRIALOVER)
            {
                #region DualStick
                if (gamePlayDual && !Pause)
                {
                    if (gamepad2.IsButtonDown(Buttons.RightThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 + .05f;
                            velocity2 = velocity2 + .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 + .02f;
                            velocity2 = velocity2 + .3f;
                        }
                    }
                    else if (gamepad2.IsButtonDown(Buttons.RightThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 - .05f;
                            velocity2 = velocity2 - .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 - .02f;
                            velocity2 = velocity2 - .3f;
                        }
                    }
                }
                #endregion
                if (gamePlay && !Pause || gamePlayDual && !Pause)
                {
                    #region Pause and movement

                    // Fresh Start from pad two pauses its own game.
                    if (gamepad2.IsButtonDown(Buttons.Start) && previousgamepad2.IsButtonUp(Buttons.Start))
                    {
                        Pause = true;
                        soundBank.PlayCue("Click");
                    }

                    else if (gamepad2.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating + .05f;
                            velocity = velocity + .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating + .02f;
                            velocity = velocity + .3f;
                        }
                    }
                    else if (gamepad2.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating - .05f;
                            velocity = velocity - .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating - .02f;
                            velocity = velocity - .3f;
                        }
                    }
                    #endregion
                }
            }
            else if (Controller == 2 && Pause)
            {
                // Resumes only a game bound to pad two.
                if (gamepad2.IsButtonDown(Buttons.Start) && previousgamepad2.IsButtonUp(Buttons.Start))
                {
                    Pause = false;
                    soundBank.PlayCue("Back");
                }
            }

            // Game-over and trial-end handling for pad two. The spawn positions set here are where
            // the balls drop from in the next game.
            if (Controller == 2 && Gameover || Controller == 2 && TRIALOVER)
            {
                visiblePowerup = false;
                if (gamepad2.IsButtonDown(Buttons.B) && previousgamepad2.IsButtonUp(Buttons.B))
                {
                    TRIALOVER = false;
                    soundBank.PlayCue("Back");
                    gamePlay = false;
                    gamePlayDual = false;
                    titleScreen = true;
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 275;
                    circleY = 425;
                    velocity = 0;
                    // Reset to a box inside the area for the same reason as in Controller1: the
                    // next game-over test runs before the rebuild.
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;

                    bgMusic = Content.Load<Song>("TNEG//titlemusic");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                    repeat = true;
                }
                else if (gamepad2.IsButtonDown(Buttons.Start) && previousgamepad2.IsButtonUp(Buttons.Start))
                {
                    TRIALOVER = false;
                    firstLevelover = false;
                    soundBank.PlayCue("Move");
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 275;
                    circleY = 425;
                    velocity = 0;
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;
                }
            }

            // Pad two drives the same title cursor as the other pads.
            if (titleScreen)
            {
                visiblePowerup = false;
                if (gamepad2.IsButtonDown(Buttons.DPadUp) && previousgamepad2.IsButtonUp(Buttons.DPadUp) || gamepad2.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamepad2.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titleExit = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titlePlay = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titlePlayDual = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titleHighScores = true;
                    }
                }
                else if (gamepad2.IsButtonDown(Buttons.DPadDown) && previousgamepad2.IsButtonUp(Buttons.DPadDown) || gamepad2.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamepad2.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titlePlayDual = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titleHighScores = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titleExit = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titlePlay = true;
                    }
                }
                else if (gamepad2.IsButtonDown(Buttons.A) && previousgamepad2.IsButtonUp(Buttons.A))
                {
                    soundBank.PlayCue("Move");
                    if (titlePlay)
                    {
                        gamePlay = true;
                        titleScreen = false;
                        // Binds the new game to pad two, so only this pad steers, pauses and
                        // restarts it.
                        Controller = 2;
                        firstLevelover = false;
                    }
                    else if (titlePlayDual && !Guide.IsTrialMode)
                    {
                        // Dual Stick from pad two, likewise refused in trial mode by the condition
                        // above.
                        gamePlayDual = true;
                        titleScreen = false;
                        Controller = 2;
                        firstLevelover = false;
                    }
                    else if (titleHighScores)
                    {
                        highScores = true;
                        titleScreen = false;
                    }
                    else if (titleExit)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());           // goto mainmenu
                        MediaPlayer.Volume = 0;
                    }
                }
            }

            if (highScores)
            {
                if (gamepad2.IsButtonDown(Buttons.B) && previousgamepad2.IsButtonUp(Buttons.B))
                {
                    highScores = false;
                    titleScreen = true;
                    soundBank.PlayCue("Back");
                }
            }

            // Saved last, for the same edge-detection reason as in Controller1.
            previousgamepad2 = gamepad2;
        }

        /// <summary>
        /// Pad three's handler, with the same rules as Controller1, active for play only when
        /// Controller is 3.
        /// </summary>
        public void Controller3()
        {
            GamePadState gamepad3 = GamePad.GetState(PlayerIndex.Three);
            // Pad three steers only in a game it started itself.
            if (Controller == 3 && !Gameover && !Pause && !TRIALOVER)
            {
                #region DualStick
                if (gamePlayDual && !Pause)
                {
                    if (gamepad3.IsButtonDown(Buttons.RightThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 + .05f;
                            velocity2 = velocity2 + .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 + .02f;
                            velocity2 = velocity2 + .3f;
                        }
                    }
                    else if (gamepad3.IsButtonDown(Buttons.RightThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 - .05f;
                            velocity2 = velocity2 - .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 - .02f;
                            velocity2 = velocity2 - .3f;
                        }
                    }
                }
                #endregion
                if (gamePlay && !Pause || gamePlayDual && !Pause)
                {
                    #region Pause and movement

                    if (gamepad3.IsButtonDown(Buttons.Start) && previousgamepad3.IsButtonUp(Buttons.Start))
                    {
                        Pause = true;
                        soundBank.PlayCue("Click");
                    }

                    else if (gamepad3.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating + .05f;
                            velocity = velocity + .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating + .02f;
                            velocity = velocity + .3f;
                        }
                    }
                    else if (gamepad3.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating - .05f;
                            velocity = velocity - .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating - .02f;
                            velocity = velocity - .3f;
                        }
                    }
                    #endregion
                }
            }
            else if (Controller == 3 && Pause)
            {
                if (gamepad3.IsButtonDown(Buttons.Start) && previousgamepad3.IsButtonUp(Buttons.Start))
                {
                    Pause = false;
                    soundBank.PlayCue("Back");
                }
            }

            // Game-over and trial-end handling for pad three: B back to the title, Start replays
            // the same mode.
            if (Controller == 3 && Gameover || Controller == 3 && TRIALOVER)
            {
                visiblePowerup = false;
                if (gamepad3.IsButtonDown(Buttons.B) && previousgamepad3.IsButtonUp(Buttons.B))
                {
                    TRIALOVER = false;
                    soundBank.PlayCue("Back");
                    gamePlay = false;
                    gamePlayDual = false;
                    titleScreen = true;
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 225;
                    circleY = 375;
                    velocity = 0;
                    keepRotating2 = 0;
                    rotate2 = 0;
                    // The in-area box matters because the game-over test uses circleRect before it
                    // is rebuilt.
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;

                    bgMusic = Content.Load<Song>("TNEG//titlemusic");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                    repeat = true;
                }
                else if (gamepad3.IsButtonDown(Buttons.Start) && previousgamepad3.IsButtonUp(Buttons.Start))
                {
                    TRIALOVER = false;
                    firstLevelover = false;
                    soundBank.PlayCue("Move");
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 225;
                    circleY = 375;
                    velocity = 0;
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;
                }
            }

            // Pad three drives the same title cursor as the other pads.
            if (titleScreen)
            {
                visiblePowerup = false;
                if (gamepad3.IsButtonDown(Buttons.DPadUp) && previousgamepad3.IsButtonUp(Buttons.DPadUp) || gamepad3.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamepad3.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titleExit = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titlePlay = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titlePlayDual = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titleHighScores = true;
                    }
                }
                else if (gamepad3.IsButtonDown(Buttons.DPadDown) && previousgamepad3.IsButtonUp(Buttons.DPadDown) || gamepad3.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamepad3.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titlePlayDual = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titleHighScores = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titleExit = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titlePlay = true;
                    }
                }
                else if (gamepad3.IsButtonDown(Buttons.A) && previousgamepad3.IsButtonUp(Buttons.A))
                {
                    soundBank.PlayCue("Move");
                    if (titlePlay)
                    {
                        gamePlay = true;
                        titleScreen = false;
                        // Binds the new game to pad three.
                        Controller = 3;
                        firstLevelover = false;
                    }
                    else if (titlePlayDual && !Guide.IsTrialMode)
                    {
                        gamePlayDual = true;
                        titleScreen = false;
                        Controller = 3;
                        firstLevelover = false;
                    }
                    else if (titleHighScores)
                    {
                        highScores = true;
                        titleScreen = false;
                    }
                    else if (titleExit)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());           // goto mainmenu
                        MediaPlayer.Volume = 0;
                    }
                }
            }

            if (highScores)
            {
                if (gamepad3.IsButtonDown(Buttons.B) && previousgamepad3.IsButtonUp(Buttons.B))
                {
                    highScores = false;
                    titleScreen = true;
                    soundBank.PlayCue("Back");
                }
            }

            // Saved last so pad three's edge tests compare against its previous frame.
            previousgamepad3 = gamepad3;
        }

        /// <summary>
        /// Pad four's handler, with the same rules as Controller1, active for play only when
        /// Controller is 4.
        /// </summary>
        public void Controller4()
        {
            GamePadState gamepad4 = GamePad.GetState(PlayerIndex.Four);
            // Pad four steers only in a game it started itself.
            if (Controller == 4 && !Gameover && !Pause && !TRIALOVER)
            {
                #region DualStick
                if (gamePlayDual && !Pause)
                {
                    if (gamepad4.IsButtonDown(Buttons.RightThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 + .05f;
                            velocity2 = velocity2 + .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 + .02f;
                            velocity2 = velocity2 + .3f;
                        }
                    }
                    else if (gamepad4.IsButtonDown(Buttons.RightThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating2 = keepRotating2 - .05f;
                            velocity2 = velocity2 - .5f;
                        }
                        else
                        {
                            keepRotating2 = keepRotating2 - .02f;
                            velocity2 = velocity2 - .3f;
                        }
                    }
                }
                #endregion
                if (gamePlay && !Pause || gamePlayDual && !Pause)
                {
                    #region Pause and movement

                    if (gamepad4.IsButtonDown(Buttons.Start) && previousgamepad4.IsButtonUp(Buttons.Start))
                    {
                        Pause = true;
                        soundBank.PlayCue("Click");
                    }

                    else if (gamepad4.IsButtonDown(Buttons.LeftThumbstickLeft))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating + .05f;
                            velocity = velocity + .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating + .02f;
                            velocity = velocity + .3f;
                        }
                    }
                    else if (gamepad4.IsButtonDown(Buttons.LeftThumbstickRight))
                    {
                        if (puFAST)
                        {
                            keepRotating = keepRotating - .05f;
                            velocity = velocity - .5f;
                        }
                        else
                        {
                            keepRotating = keepRotating - .02f;
                            velocity = velocity - .3f;
                        }
                    }
                    #endregion    
                }
            }
            else if (Controller == 4 && Pause)
            {
                if (gamepad4.IsButtonDown(Buttons.Start) && previousgamepad4.IsButtonUp(Buttons.Start))
                {
                    Pause = false;
                    soundBank.PlayCue("Back");
                }
            }

            // Game-over and trial-end handling for pad four: B back to the title, Start replays
            // the same mode.
            if (Controller == 4 && Gameover || Controller == 4 && TRIALOVER)
            {
                visiblePowerup = false;
                #region keys
                if (gamepad4.IsButtonDown(Buttons.B) && previousgamepad4.IsButtonUp(Buttons.B))
                {
                    TRIALOVER = false;
                    soundBank.PlayCue("Back");
                    gamePlay = false;
                    gamePlayDual = false;
                    titleScreen = true;
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 225;
                    circleY = 375;
                    velocity = 0;
                    // The in-area box matters because the game-over test uses circleRect before it
                    // is rebuilt.
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;

                    bgMusic = Content.Load<Song>("TNEG//titlemusic");
                    MediaPlayer.Play(bgMusic);
                    MediaPlayer.Volume = .25f;
                    MediaPlayer.IsRepeating = true;
                    repeat = true;
                }
                else if (gamepad4.IsButtonDown(Buttons.Start) && previousgamepad4.IsButtonUp(Buttons.Start))
                {
                    TRIALOVER = false;
                    firstLevelover = false;
                    soundBank.PlayCue("Move");
                    speedofLevel = 1;

                    color1 = Color.Red;
                    color2 = Color.Red;
                    color3 = Color.Red;
                    color4 = Color.Red;
                    color5 = Color.Red;
                    color6 = Color.Red;
                    color7 = Color.Red;

                    Gameover = false;
                    Level = 1;
                    Score = 0;
                    keepRotating = 0;
                    rotate = 0;
                    circleX = 225;
                    circleY = 375;
                    velocity = 0;
                    circleRect = new Rectangle(325, 425, 24, 24);
                    circleRectBottom = new Rectangle(338, 474, 20, 1);

                    keepRotating2 = 0;
                    rotate2 = 0;
                    circleX2 = 225;
                    circleY2 = 375;
                    velocity2 = 0;
                    circleRect2 = new Rectangle(325, 425, 24, 24);
                    circleRectBottom2 = new Rectangle(338, 474, 20, 1);
                    repeat = true;
                }
            }
                #endregion

            // Pad four drives the same title cursor as the other pads.
            if (titleScreen)
            {
                visiblePowerup = false;
                if (gamepad4.IsButtonDown(Buttons.DPadUp) && previousgamepad4.IsButtonUp(Buttons.DPadUp) || gamepad4.IsButtonDown(Buttons.LeftThumbstickUp) && previousgamepad4.IsButtonUp(Buttons.LeftThumbstickUp))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titleExit = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titlePlay = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titlePlayDual = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titleHighScores = true;
                    }
                }
                else if (gamepad4.IsButtonDown(Buttons.DPadDown) && previousgamepad4.IsButtonUp(Buttons.DPadDown) || gamepad4.IsButtonDown(Buttons.LeftThumbstickDown) && previousgamepad4.IsButtonUp(Buttons.LeftThumbstickDown))
                {
                    soundBank.PlayCue("Click");
                    if (titlePlay)
                    {
                        titlePlay = false;
                        titlePlayDual = true;
                    }
                    else if (titlePlayDual)
                    {
                        titlePlayDual = false;
                        titleHighScores = true;
                    }
                    else if (titleHighScores)
                    {
                        titleHighScores = false;
                        titleExit = true;
                    }
                    else if (titleExit)
                    {
                        titleExit = false;
                        titlePlay = true;
                    }
                }
                else if (gamepad4.IsButtonDown(Buttons.A) && previousgamepad4.IsButtonUp(Buttons.A))
                {
                    soundBank.PlayCue("Move");
                    if (titlePlay)
                    {
                        gamePlay = true;
                        titleScreen = false;
                        // Binds the new game to pad four.
                        Controller = 4;
                        firstLevelover = false;
                    }
                    else if (titlePlayDual && !Guide.IsTrialMode)
                    {
                        gamePlayDual = true;
                        titleScreen = false;
                        Controller = 4;
                        firstLevelover = false;
                    }
                    else if (titleHighScores)
                    {
                        highScores = true;
                        titleScreen = false;
                    }
                    else if (titleExit)
                    {
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());           // goto mainmenu
                        MediaPlayer.Volume = 0;
                    }
                }
            }

            if (highScores)
            {
                if (gamepad4.IsButtonDown(Buttons.B) && previousgamepad4.IsButtonUp(Buttons.B))
                {
                    highScores = false;
                    titleScreen = true;
                    soundBank.PlayCue("Back");
                }
            }

            // Saved last so pad four's edge tests compare against its previous frame.
            previousgamepad4 = gamepad4;
        }

        #endregion

        #endregion

        #region Draw
        /// <summary>
        /// Paints one frame in layers: the playfield and balls, the HUD text, then full-size 700 by
        /// 700 overlays at (50, 50) for trial end, speed-up, power-up banner, danger, title,
        /// how-to, pause and game over. Each overlay is drawn over the earlier ones. Draw only
        /// reads the flags Update sets and changes no game state.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            TimeSpan time = TimeSpan.FromSeconds((double)(Score));
            // Score is truncated, so 12.9 seconds shows as 12.
            int time2 = (int)Score;
            string showTime = time2.ToString();

            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);
            spriteBatch.Begin();

            if (gamePlay || gamePlayDual)
            {
                // The playfield is drawn only while the game is running or paused; on game over
                // only the text and the game-over image remain.
                if (!Gameover)
                {
                    #region Drawing Regular
                    // Drawn at its centre with origin (12, 12), so it spins about its middle while
                    // circleX and circleY stay the top-left corner used for collision.
                    spriteBatch.Draw(circleTexture, new Vector2(circleX + 12, circleY + 12), null, Color.White, rotate, new Vector2(12, 12), 1, SpriteEffects.None, 0f);
                    // Each row's two segments share that row's colour; zero-size segments draw
                    // nothing.
                    spriteBatch.Draw(floorTexture, floor1Rect1, color1);
                    spriteBatch.Draw(floorTexture, floor1Rect2, color1);

                    spriteBatch.Draw(floorTexture, floor2Rect1, color2);
                    spriteBatch.Draw(floorTexture, floor2Rect2, color2);

                    spriteBatch.Draw(floorTexture, floor3Rect1, color3);
                    spriteBatch.Draw(floorTexture, floor3Rect2, color3);

                    spriteBatch.Draw(floorTexture, floor4Rect1, color4);
                    spriteBatch.Draw(floorTexture, floor4Rect2, color4);

                    spriteBatch.Draw(floorTexture, floor5Rect1, color5);
                    spriteBatch.Draw(floorTexture, floor5Rect2, color5);

                    spriteBatch.Draw(floorTexture, floor6Rect1, color6);
                    spriteBatch.Draw(floorTexture, floor6Rect2, color6);

                    spriteBatch.Draw(floorTexture, floor7Rect1, color7);
                    spriteBatch.Draw(floorTexture, floor7Rect2, color7);

                    spriteBatch.Draw(wallTexture, leftWallRect, Color.White);

                    spriteBatch.Draw(wallTexture, rightWallRect, Color.White);

                    // Drawn after the rows so it hides any part of a row above Y 50.
                    spriteBatch.Draw(topPart, new Rectangle(0, 0, 800, 50), Color.Black);
                    #endregion
                }

                // Level minus half of Level, with integer division, rounds the half up: Levels 1
                // and 2 show 1, Levels 3 and 4 show 2, and Level 5 shows 3. The shown level rises
                // every second internal Level.
                spriteBatch.DrawString(font, "Level: " + (Level - (Level / 2)).ToString(), new Vector2(125, 100), Color.Red);

                spriteBatch.DrawString(font, "Score: " + showTime, new Vector2(125, 125), Color.Red);
            }

            if (gamePlayDual && !Gameover)
            {
                // Ball two uses the other texture and its own rotation, spinning about its centre
                // like ball one.
                spriteBatch.Draw(circleTexture2, new Vector2(circleX2 + 12, circleY2 + 12), null, Color.White, rotate2, new Vector2(12, 12), 1, SpriteEffects.None, 0f);
            }

            // The power-up is drawn only while visible and the game is not over.
            if (!Gameover && visiblePowerup)
            {
                if (gamePlayDual || gamePlay)
                {
                    spriteBatch.Draw(powerUpTex, powerUpRect, Color.White);
                }
            }
            
            // The trial-over image covers the playfield; its B and Start handling is in the
            // ControllerN methods.
            if (TRIALOVER)
            {
                spriteBatch.Draw(trialOverTex, new Rectangle(50, 50, 700, 700), Color.White);
            }
            // The speed-up image shows during the first 40 counted frames of Level 3, while
            // speedupint is below 40.
            if (gamePlay && Gameover == false && speedupint < 40 && Level == 3 && !TRIALOVER || Level == 3 && gamePlayDual && !Gameover && speedupint < 40 && !TRIALOVER)
            {
                #region Speedup
                spriteBatch.Draw(speedTex, new Rectangle(50, 50, 700, 700), Color.White);
                #endregion
            }

            // The power-up banner shows while the counter is between 1 and 39 during play, or
            // whenever puSHOWNORMAL is set.
            if (gamePlay && !Gameover && puSHOWPOWERUPINT < 40 && puSHOWPOWERUPINT > 0 && !TRIALOVER
                || gamePlayDual && !Gameover && puSHOWPOWERUPINT < 40 && puSHOWPOWERUPINT > 0 && !TRIALOVER
                || puSHOWNORMAL && !TRIALOVER && !Gameover)
            {
                spriteBatch.Draw(powerUpTexName, new Rectangle(50, 50, 700, 700), Color.White);
            }

            // Drawn only in the upper half of the counter's 0 to 50 cycle, which makes the danger
            // warning blink.
            if (showDangerCount > 25 && !Gameover && !TRIALOVER)
            {
                spriteBatch.Draw(dangerZoneTex, new Rectangle(50, 50, 700, 700), Color.White);
            }

            // Title menu. The selected entry is drawn in lime with circleTexture2 as its marker,
            // and the others in red with circleTexture. In trial mode Dual Stick also shows "Not
            // in Trial".
            if (titleScreen)
            {
                spriteBatch.Draw(titleTex, new Rectangle(50, 50, 700, 700), Color.White);
                if (titlePlay)
                {
                    spriteBatch.DrawString(font2, "Play", new Vector2(560, 402), Color.Lime);

                    spriteBatch.Draw(circleTexture2, new Rectangle(615, 406, 24, 24), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font2, "Play", new Vector2(560, 402), Color.Red);

                    spriteBatch.Draw(circleTexture, new Rectangle(615, 406, 24, 24), Color.White);
                }

                if (titlePlayDual)
                {
                    spriteBatch.DrawString(font2, "Dual Stick", new Vector2(250, 510), Color.Lime);
                    if (Guide.IsTrialMode)
                    {
                        spriteBatch.DrawString(font2, "Not in Trial", new Vector2(250, 530), Color.Lime);
                    }
                    spriteBatch.Draw(circleTexture2, new Rectangle(214, 512, 24, 24), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font2, "Dual Stick", new Vector2(250, 510), Color.Red);
                    if (Guide.IsTrialMode)
                    {
                        spriteBatch.DrawString(font2, "Not in Trial", new Vector2(250, 530), Color.Red);
                    }
                    spriteBatch.Draw(circleTexture, new Rectangle(214, 512, 24, 24), Color.White);
                }
                if (titleHighScores)
                {
                    // The "How To's" label belongs to the titleHighScores entry, which opens
                    // highTex.
                    spriteBatch.DrawString(font2, "How To's", new Vector2(568, 534), Color.Lime);

                    spriteBatch.Draw(circleTexture2, new Rectangle(681, 536, 24, 24), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font2, "How To's", new Vector2(568, 534), Color.Red);

                    spriteBatch.Draw(circleTexture, new Rectangle(681, 536, 24, 24), Color.White);
                }

                if (titleExit)
                {
                    spriteBatch.DrawString(font2, "Exit", new Vector2(453, 657), Color.Lime);
                    spriteBatch.Draw(circleTexture2, new Rectangle(503, 660, 24, 24), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(font2, "Exit", new Vector2(453, 657), Color.Red);
                    spriteBatch.Draw(circleTexture, new Rectangle(503, 660, 24, 24), Color.White);
                }
            }
            if (highScores)
            {
                spriteBatch.Draw(highTex, new Rectangle(50, 50, 700, 700), Color.White);
            }

            // The pause image is drawn over everything except the game-over image.
            if (Pause)
            {
                #region Pause Screen
                spriteBatch.Draw(pauseTex, new Rectangle(50, 50, 700, 700), Color.White);
                #endregion
            }
            if (Gameover)
            {
                #region Game Over
                // Drawn last, so the game-over image is on top of every other layer.
                spriteBatch.Draw(GameOverTex, new Rectangle(50, 50, 700, 700), Color.White);
                #endregion
            }
            spriteBatch.End();
            // Lets the base screen add its own drawing after this screen's batch has ended.
            base.Draw(gameTime);
        }


        #endregion
    }
}
