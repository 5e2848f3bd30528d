/*
 * Runs a grid-based snake game as one screen, in which the head and every body part are 25-pixel
 * rectangles that step one cell at a time. LoadContent loads the textures, the fonts, looping
 * music and the XACT sound bank that Update later uses to play the "eat" cue. Each Update polls
 * the gamepads and calls WallSelfCollision while GameOver is false. When the step timer runs out,
 * it moves the head one cell in the chosen direction, calling NewPart before the move and Collsion
 * when the head lands on the food. Collsion raises Score, uses the new score to pick which body
 * part field to reveal, and moves the food to a random grid cell. The TitleScreen, GameOver and
 * trialscreen flags are shared state: any one of them stops the snake from moving.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameStateManagement;
using Microsoft.Xna.Framework.Input.Touch;

namespace GameStateManagement
{
    public partial class Snake : GameScreen
    {


        #region set values
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Created in LoadContent only if it is still null, and emptied by UnloadContent; every
        /// texture, font and song this screen uses is loaded through it.
        /// </summary>
        ContentManager Content;

        Texture2D HeadTex;
        Texture2D TitleTex;
        SpriteFont font;
        SpriteFont font2;
        Texture2D blockmodeTex;
        Song bgMusic;


        /// <summary>
        /// These XACT objects are built from files in LoadContent rather than through Content.
        /// Update calls soundBank.PlayCue when the head reaches food, so LoadContent has to run
        /// before the first food is eaten.
        /// </summary>
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Texture2D trialTex;


        /// <summary>
        /// The snake's head is one 25x25 cell. It starts at (375, 375), which is 100 plus eleven
        /// steps of 25, so every move keeps it on the same 25-pixel grid as the food positions.
        /// </summary>
        Rectangle Head = new Rectangle(375, 375, 25, 25);
        /// <summary>
        /// The play area spans x 100 to 700 and y 100 to 500. Food positions from RandomPosition
        /// always fall inside it: the largest food cell is (525, 425), whose far corner is (550,
        /// 450).
        /// </summary>
        Rectangle GameScreen = new Rectangle(100, 100, 600, 400);

        /// <summary>
        /// The four strips border the play area with no gaps. The top strip covers y 50 to 100, the
        /// left strip covers x 50 to 100, the right strip starts at x 700 and the bottom strip
        /// starts at y 500. These edges meet the GameScreen rectangle on every side.
        /// </summary>
        Rectangle backOne = new Rectangle(50, 50, 700, 50);
        Rectangle backTwo = new Rectangle(50, 50, 50, 700);
        Rectangle backThree = new Rectangle(700, 50, 50, 700);
        Rectangle backFour = new Rectangle(50, 500, 700, 250);
        Rectangle titlerect = new Rectangle(150, 200, 456, 140);



       

        /// <summary>
        /// There are 100 body part fields, one for each food eaten. Collsion gives part n its size
        /// and place when Score reaches 10 times n, so a part with no size yet stays an empty
        /// rectangle at the origin.
        /// </summary>
        Rectangle bodypartOne;
        Rectangle bodypartTwo;
        Rectangle bodypartThree;
        Rectangle bodypartFour;
        Rectangle bodypartFive;
        Rectangle bodypartSix;
        Rectangle bodypartSeven;
        Rectangle bodypartEight;
        Rectangle bodypartNine;
        Rectangle bodypartTen;
        Rectangle bodypartEleven;
        Rectangle bodypartTwelve;
        Rectangle bodypartThirteen;
        Rectangle bodypartFourteen;
        Rectangle bodypartFifteen;
        Rectangle bodypartSixteen;
        Rectangle bodypartSeventeen;
        Rectangle bodypartEighteen;
        Rectangle bodypartNineteen;
        Rectangle bodypartTwenty;
        Rectangle bodypartTwentyOne;
        Rectangle bodypartTwentyTwo;
        Rectangle bodypartTwentyThree;
        Rectangle bodypartTwentyFour;
        Rectangle bodypartTwentyFive;
        Rectangle bodypartTwentySix;
        Rectangle bodypartTwentySeven;
        Rectangle bodypartTwentyEight;
        Rectangle bodypartTwentyNine;
        Rectangle bodypartThirty;
        Rectangle bodypartThirtyOne;
        Rectangle bodypartThirtyTwo;
        Rectangle bodypartThirtyThree;
        Rectangle bodypartThirtyFour;
        Rectangle bodypartThirtyFive;
        Rectangle bodypartThirtySix;
        Rectangle bodypartThirtySeven;
        Rectangle bodypartThirtyEight;
        Rectangle bodypartThirtyNine;
        Rectangle bodypartFourty;
        Rectangle bodypartFourtyOne;
        Rectangle bodypartFourtyTwo;
        Rectangle bodypartFourtyThree;
        Rectangle bodypartFourtyFour;
        Rectangle bodypartFourtyFive;
        Rectangle bodypartFourtySix;
        Rectangle bodypartFourtySeven;
        Rectangle bodypartFourtyEight;
        Rectangle bodypartFourtyNine;
        Rectangle bodypartFifty;
        Rectangle bodypartFiftyOne;
        Rectangle bodypartFiftyTwo;
        Rectangle bodypartFiftyThree;
        Rectangle bodypartFiftyFour;
        Rectangle bodypartFiftyFive;
        Rectangle bodypartFiftySix;
        Rectangle bodypartFiftySeven;
        Rectangle bodypartFiftyEight;
        Rectangle bodypartFiftyNine;
        Rectangle bodypartSixty;
        Rectangle bodypartSixtyOne;
        Rectangle bodypartSixtyTwo;
        Rectangle bodypartSixtyThree;
        Rectangle bodypartSixtyFour;
        Rectangle bodypartSixtyFive;
        Rectangle bodypartSixtySix;
        Rectangle bodypartSixtySeven;
        Rectangle bodypartSixtyEight;
        Rectangle bodypartSixtyNine;
        Rectangle bodypartSeventy;
        Rectangle bodypartSeventyOne;
        Rectangle bodypartSeventyTwo;
        Rectangle bodypartSeventyThree;
        Rectangle bodypartSeventyFour;
        Rectangle bodypartSeventyFive;
        Rectangle bodypartSeventySix;
        Rectangle bodypartSeventySeven;
        Rectangle bodypartSeventyEight;
        Rectangle bodypartSeventyNine;
        Rectangle bodypartEighty;
        Rectangle bodypartEightyOne;
        Rectangle bodypartEightyTwo;
        Rectangle bodypartEightyThree;
        Rectangle bodypartEightyFour;
        Rectangle bodypartEightyFive;
        Rectangle bodypartEightySix;
        Rectangle bodypartEightySeven;
        Rectangle bodypartEightyEight;
        Rectangle bodypartEightyNine;
        Rectangle bodypartNinety;
        Rectangle bodypartNinetyOne;
        Rectangle bodypartNinetyTwo;
        Rectangle bodypartNinetyThree;
        Rectangle bodypartNinetyFour;
        Rectangle bodypartNinetyFive;
        Rectangle bodypartNinetySix;
        Rectangle bodypartNinetySeven;
        Rectangle bodypartNinetyEight;
        Rectangle bodypartNinetyNine;
        Rectangle bodypartHundred;



        /// <summary>
        /// The direction the next step will take, one of "up", "down", "left" or "right". Any other
        /// value makes a step do nothing except reset the timer.
        /// </summary>
        string direction = "up";
        /// <summary>
        /// Seconds gathered since the last step. It is compared with speed and set back to zero
        /// after each step.
        /// </summary>
        float timer = 0;
        /// <summary>
        /// Records the direction the last step actually took. Collsion reads it to place the first
        /// body part on the cell the head just left.
        /// </summary>
        string lastmove = "up";
        bool GameOver = false;

        /// <summary>
        /// Seconds between steps. At the default 0.15 and frames of 0.04 s, the timer reaches 0.16
        /// on the fourth frame, so the head moves once every four frames.
        /// </summary>
        float speed = 0.15f;
        /// <summary>
        /// Chooses which of the four pads steers during play. On the title screen, all four are
        /// polled no matter what this value is.
        /// </summary>
        int gameplayController = 1;
        /// <summary>
        /// Starts true, so a new screen shows the title and the snake does not move until this is
        /// cleared.
        /// </summary>
        bool TitleScreen = true;
        bool Easy = false;
        bool Normal = true;
        bool Hard = false;
        bool menuExit = false;
        /// <summary>
        /// Set by Update in trial mode at a score of 70. Once set, it stops the movement block.
        /// </summary>
        bool trialscreen = false;
        /// <summary>
        /// The rectangle covers x and y from 50 to 750, the same span as the four border strips
        /// together.
        /// </summary>
        Rectangle trialRect = new Rectangle(50, 50, 700, 700);
        bool blockmode = true;
        
        #region Score
        /// <summary>
        /// Raised by 10 for each food eaten. Collsion divides it by 10 to choose the body part to
        /// reveal.
        /// </summary>
        int Score = 0;
        #endregion

        #region Food

        /// <summary>
        /// The food is one 25x25 cell on the same grid as the head. It starts at (350, 350) and is
        /// moved by Collsion each time it is eaten.
        /// </summary>
        Rectangle food = new Rectangle(350, 350, 25, 25);

        /// <summary>
        /// The constructor fills this table of grid coordinates. Collsion reads only its first 20
        /// entries for X and its first 16 for Y.
        /// </summary>
        int[] RandomPosition = new int[27];

        #endregion


        /// <summary>
        /// Each pad's state is read once, for player indices One to Four, when the screen object is
        /// constructed through these field initializers.
        /// </summary>
        GamePadState previousgamepadstate = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamepadstatetwo = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamepadstatethree = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamepadstatefour = GamePad.GetState(PlayerIndex.Four);
        
        #endregion

        #region Initial Load


        /// <summary>
        /// Fills RandomPosition with coordinates on 25-pixel steps starting at 100, so any food
        /// position drawn from the table lines up with the head's grid.
        /// </summary>
        public Snake()
        {

            RandomPosition[0] = 100;
            RandomPosition[1] = 100;
            RandomPosition[2] = 100;
            RandomPosition[3] = 125;
            RandomPosition[4] = 150;
            RandomPosition[5] = 175;
            RandomPosition[6] = 200;
            RandomPosition[7] = 225;
            RandomPosition[8] = 250;
            RandomPosition[9] = 275;
            RandomPosition[10] = 300;
            RandomPosition[11] = 325;
            RandomPosition[12] = 350;
            RandomPosition[13] = 375;
            RandomPosition[14] = 400;
            RandomPosition[15] = 425;
            RandomPosition[16] = 450;
            RandomPosition[17] = 475;
            RandomPosition[18] = 500;
            RandomPosition[19] = 525;
            RandomPosition[20] = 550;
            RandomPosition[21] = 575;
            RandomPosition[22] = 600;
            RandomPosition[23] = 650;
            RandomPosition[24] = 700;
            

        }
        #endregion

        #region Content

        /// <summary>
        /// Loads this screen's assets, starts the background music, and creates the audio engine,
        /// wave bank and sound bank from their content files.
        /// </summary>
        public override void LoadContent()
        {
            // The manager is built from the game's services with "Content" as its root, and only
            // when none exists yet, so repeated loads reuse the same manager.
            if (Content == null)

                Content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Uses the sprite batch the screen manager already owns instead of creating one for
            // this screen.
            spriteBatch = ScreenManager.SpriteBatch;

            HeadTex = Content.Load<Texture2D>("Snake//Head");
            blockmodeTex = Content.Load<Texture2D>("Snake//Head2");
            TitleTex = Content.Load<Texture2D>("Snake//Titlepic");
            trialTex = Content.Load<Texture2D>("Snake//trial screen");

            font = Content.Load<SpriteFont>("Snake//Gamefont");
            font2 = Content.Load<SpriteFont>("Snake//font");

            bgMusic = Content.Load<Song>("Snake//Title");
            // The title song starts as soon as the content loads. After that the volume is set to
            // a quarter and the song is set to loop.
            MediaPlayer.Play(bgMusic);
            MediaPlayer.Volume = 0.25f;
            MediaPlayer.IsRepeating = true;

            audioEngine = new AudioEngine("Content//Snake//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, ("Content//Snake//Wave Bank.xwb"));
            soundBank = new SoundBank(audioEngine, ("Content//Snake//Sound Bank.xsb"));

        }

        /// <summary>
        /// Releases everything loaded through Content; the XACT objects were not loaded through it.
        /// </summary>
        public override void UnloadContent()
        {
            
            Content.Unload();
        }
        #endregion

        #region Update
        /// <summary>
        /// Runs once per frame. It handles input first, then the collision check, then the trial
        /// limit, and finally, when the timer allows, one step of movement.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {

            // On the title screen, all four controller methods run every frame so any pad can use
            // the menu. During play, only the method for gameplayController runs.
            if (gameplayController == 1 || TitleScreen)
            {
                ControllerOne();
            }

            if (gameplayController == 2 || TitleScreen)
            {

                ControllerTwo();
            }

            if (gameplayController == 3 || TitleScreen)
            {

                ControllerThree();
            }

            if (gameplayController == 4 || TitleScreen)
            {

                ControllerFour();
            }

            #region GameOver
            // Called every frame while the game is not over, and before this frame's step. It sees
            // the head where the previous step left it.
            if (GameOver == false)
            {
                WallSelfCollision();
            }
            #endregion

            // With Collsion adding 10 per food, a score of exactly 70 is reached on the seventh
            // food. Setting trialscreen then blocks the movement step below.
            if (Guide.IsTrialMode)
            {

                if (Score == 70)
                {

                    trialscreen = true;

                }

            }

            #region Game

            // Movement runs only when the game is not over, the title is not showing and the trial
            // screen is not up. The timer does not advance while any of these holds.
            if (GameOver == false && TitleScreen == false && trialscreen == false)
            {

                // The frame's elapsed seconds are added to the timer, so the step rate depends on
                // time passed rather than on the frame rate.
                timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // Exactly one step happens per tick, whatever number of direction changes the
                // controllers made in between. The step uses whichever direction is current at
                // this moment.
                if (timer > speed)
                {

                    
                        // Each branch follows the same order: record lastmove, call NewPart while
                        // Head still holds the cell it is about to leave, move one 25-pixel cell,
                        // then test for food.
                        if (direction == "up")
                        {
                            lastmove = "up";
                            NewPart();
                            // Y grows downward on screen, so moving up subtracts 25. For example,
                            // a head at (375, 375) goes to (375, 350).
                            Head.Y -= 25;
                            // Rectangle.Intersects treats shared edges as not overlapping. Because
                            // the head and the food are both 25x25 on the same grid, this is true
                            // only when they sit on the same cell.
                            if (Head.Intersects(food))
                            {

                                // Collsion runs after the head has moved, so lastmove and the new
                                // Head position are set when it places the first body part.
                                Collsion();
                                soundBank.PlayCue("eat");
                            }
                        }

                        else if (direction == "down")
                        {
                            lastmove = "down";
                            NewPart();
                            Head.Y += 25;
                            if (Head.Intersects(food))
                            {

                                Collsion();
                                soundBank.PlayCue("eat");
                            }
                        }

                        else if (direction == "left")
                        {
                            lastmove = "left";
                            NewPart();
                            Head.X -= 25;
                            if (Head.Intersects(food))
                            {

                                Collsion();
                                soundBank.PlayCue("eat");
                            }
                        }

                        else if (direction == "right")
                        {
                            lastmove = "right";
                            NewPart();
                            Head.X += 25;
                            if (Head.Intersects(food))
                            {

                                Collsion();
                                soundBank.PlayCue("eat");
                            }
                        }

                        // The timer is reset to zero instead of having speed subtracted, so any
                        // time over the limit is dropped. For example, 0.16 s goes to 0 and the
                        // extra 0.01 s is lost.
                        timer = 0;

                    }


                }
            

            #endregion

        }
        #endregion
        #region Collision
        /// <summary>
        /// The head has met the food: score 10, give the body part that the
        /// new score reveals its size and the place where the body ends (the
        /// tail's, or the cell the head just left), since NewPart only moves
        /// it from the next step on, and put the food on a random cell.
        /// </summary>
        public void Collsion()
        {
            Score += 10;
            // The score after the increment chooses the part. At Score 30 the case is 3, so
            // bodypartThree appears. Above Score 1000, no case matches, so only the score and the
            // food change.
            switch (Score / 10)
            {
                // The first part is set one cell behind the head, against lastmove. For example,
                // if the head moved right to (400, 375), the part goes to (375, 375). After an
                // "up" move, Y minus -25 puts the part one cell below the head.
                case 1: bodypartOne = new Rectangle(Head.X - (lastmove == "right" ? 25 : lastmove == "left" ? -25 : 0), Head.Y - (lastmove == "down" ? 25 : lastmove == "up" ? -25 : 0), 25, 25); break;
                // From the second part on, each new part starts on the same cell as the part
                // before it, which is the tail. It overlaps that part until a later NewPart moves
                // the body on.
                case 2: bodypartTwo = new Rectangle(bodypartOne.X, bodypartOne.Y, 25, 25); break;
                case 3: bodypartThree = new Rectangle(bodypartTwo.X, bodypartTwo.Y, 25, 25); break;
                case 4: bodypartFour = new Rectangle(bodypartThree.X, bodypartThree.Y, 25, 25); break;
                case 5: bodypartFive = new Rectangle(bodypartFour.X, bodypartFour.Y, 25, 25); break;
                case 6: bodypartSix = new Rectangle(bodypartFive.X, bodypartFive.Y, 25, 25); break;
                case 7: bodypartSeven = new Rectangle(bodypartSix.X, bodypartSix.Y, 25, 25); break;
                case 8: bodypartEight = new Rectangle(bodypartSeven.X, bodypartSeven.Y, 25, 25); break;
                case 9: bodypartNine = new Rectangle(bodypartEight.X, bodypartEight.Y, 25, 25); break;
                case 10: bodypartTen = new Rectangle(bodypartNine.X, bodypartNine.Y, 25, 25); break;
                case 11: bodypartEleven = new Rectangle(bodypartTen.X, bodypartTen.Y, 25, 25); break;
                case 12: bodypartTwelve = new Rectangle(bodypartEleven.X, bodypartEleven.Y, 25, 25); break;
                case 13: bodypartThirteen = new Rectangle(bodypartTwelve.X, bodypartTwelve.Y, 25, 25); break;
                case 14: bodypartFourteen = new Rectangle(bodypartThirteen.X, bodypartThirteen.Y, 25, 25); break;
                case 15: bodypartFifteen = new Rectangle(bodypartFourteen.X, bodypartFourteen.Y, 25, 25); break;
                case 16: bodypartSixteen = new Rectangle(bodypartFifteen.X, bodypartFifteen.Y, 25, 25); break;
                case 17: bodypartSeventeen = new Rectangle(bodypartSixteen.X, bodypartSixteen.Y, 25, 25); break;
                case 18: bodypartEighteen = new Rectangle(bodypartSeventeen.X, bodypartSeventeen.Y, 25, 25); break;
                case 19: bodypartNineteen = new Rectangle(bodypartEighteen.X, bodypartEighteen.Y, 25, 25); break;
                case 20: bodypartTwenty = new Rectangle(bodypartNineteen.X, bodypartNineteen.Y, 25, 25); break;
                case 21: bodypartTwentyOne = new Rectangle(bodypartTwenty.X, bodypartTwenty.Y, 25, 25); break;
                case 22: bodypartTwentyTwo = new Rectangle(bodypartTwentyOne.X, bodypartTwentyOne.Y, 25, 25); break;
                case 23: bodypartTwentyThree = new Rectangle(bodypartTwentyTwo.X, bodypartTwentyTwo.Y, 25, 25); break;
                case 24: bodypartTwentyFour = new Rectangle(bodypartTwentyThree.X, bodypartTwentyThree.Y, 25, 25); break;
                case 25: bodypartTwentyFive = new Rectangle(bodypartTwentyFour.X, bodypartTwentyFour.Y, 25, 25); break;
                case 26: bodypartTwentySix = new Rectangle(bodypartTwentyFive.X, bodypartTwentyFive.Y, 25, 25); break;
                case 27: bodypartTwentySeven = new Rectangle(bodypartTwentySix.X, bodypartTwentySix.Y, 25, 25); break;
                case 28: bodypartTwentyEight = new Rectangle(bodypartTwentySeven.X, bodypartTwentySeven.Y, 25, 25); break;
                case 29: bodypartTwentyNine = new Rectangle(bodypartTwentyEight.X, bodypartTwentyEight.Y, 25, 25); break;
                case 30: bodypartThirty = new Rectangle(bodypartTwentyNine.X, bodypartTwentyNine.Y, 25, 25); break;
                case 31: bodypartThirtyOne = new Rectangle(bodypartThirty.X, bodypartThirty.Y, 25, 25); break;
                case 32: bodypartThirtyTwo = new Rectangle(bodypartThirtyOne.X, bodypartThirtyOne.Y, 25, 25); break;
                case 33: bodypartThirtyThree = new Rectangle(bodypartThirtyTwo.X, bodypartThirtyTwo.Y, 25, 25); break;
                case 34: bodypartThirtyFour = new Rectangle(bodypartThirtyThree.X, bodypartThirtyThree.Y, 25, 25); break;
                case 35: bodypartThirtyFive = new Rectangle(bodypartThirtyFour.X, bodypartThirtyFour.Y, 25, 25); break;
                case 36: bodypartThirtySix = new Rectangle(bodypartThirtyFive.X, bodypartThirtyFive.Y, 25, 25); break;
                case 37: bodypartThirtySeven = new Rectangle(bodypartThirtySix.X, bodypartThirtySix.Y, 25, 25); break;
                case 38: bodypartThirtyEight = new Rectangle(bodypartThirtySeven.X, bodypartThirtySeven.Y, 25, 25); break;
                case 39: bodypartThirtyNine = new Rectangle(bodypartThirtyEight.X, bodypartThirtyEight.Y, 25, 25); break;
                case 40: bodypartFourty = new Rectangle(bodypartThirtyNine.X, bodypartThirtyNine.Y, 25, 25); break;
                case 41: bodypartFourtyOne = new Rectangle(bodypartFourty.X, bodypartFourty.Y, 25, 25); break;
                case 42: bodypartFourtyTwo = new Rectangle(bodypartFourtyOne.X, bodypartFourtyOne.Y, 25, 25); break;
                case 43: bodypartFourtyThree = new Rectangle(bodypartFourtyTwo.X, bodypartFourtyTwo.Y, 25, 25); break;
                case 44: bodypartFourtyFour = new Rectangle(bodypartFourtyThree.X, bodypartFourtyThree.Y, 25, 25); break;
                case 45: bodypartFourtyFive = new Rectangle(bodypartFourtyFour.X, bodypartFourtyFour.Y, 25, 25); break;
                case 46: bodypartFourtySix = new Rectangle(bodypartFourtyFive.X, bodypartFourtyFive.Y, 25, 25); break;
                case 47: bodypartFourtySeven = new Rectangle(bodypartFourtySix.X, bodypartFourtySix.Y, 25, 25); break;
                case 48: bodypartFourtyEight = new Rectangle(bodypartFourtySeven.X, bodypartFourtySeven.Y, 25, 25); break;
                case 49: bodypartFourtyNine = new Rectangle(bodypartFourtyEight.X, bodypartFourtyEight.Y, 25, 25); break;
                case 50: bodypartFifty = new Rectangle(bodypartFourtyNine.X, bodypartFourtyNine.Y, 25, 25); break;
                case 51: bodypartFiftyOne = new Rectangle(bodypartFifty.X, bodypartFifty.Y, 25, 25); break;
                case 52: bodypartFiftyTwo = new Rectangle(bodypartFiftyOne.X, bodypartFiftyOne.Y, 25, 25); break;
                case 53: bodypartFiftyThree = new Rectangle(bodypartFiftyTwo.X, bodypartFiftyTwo.Y, 25, 25); break;
                case 54: bodypartFiftyFour = new Rectangle(bodypartFiftyThree.X, bodypartFiftyThree.Y, 25, 25); break;
                case 55: bodypartFiftyFive = new Rectangle(bodypartFiftyFour.X, bodypartFiftyFour.Y, 25, 25); break;
                case 56: bodypartFiftySix = new Rectangle(bodypartFiftyFive.X, bodypartFiftyFive.Y, 25, 25); break;
                case 57: bodypartFiftySeven = new Rectangle(bodypartFiftySix.X, bodypartFiftySix.Y, 25, 25); break;
                case 58: bodypartFiftyEight = new Rectangle(bodypartFiftySeven.X, bodypartFiftySeven.Y, 25, 25); break;
                case 59: bodypartFiftyNine = new Rectangle(bodypartFiftyEight.X, bodypartFiftyEight.Y, 25, 25); break;
                case 60: bodypartSixty = new Rectangle(bodypartFiftyNine.X, bodypartFiftyNine.Y, 25, 25); break;
                case 61: bodypartSixtyOne = new Rectangle(bodypartSixty.X, bodypartSixty.Y, 25, 25); break;
                case 62: bodypartSixtyTwo = new Rectangle(bodypartSixtyOne.X, bodypartSixtyOne.Y, 25, 25); break;
                case 63: bodypartSixtyThree = new Rectangle(bodypartSixtyTwo.X, bodypartSixtyTwo.Y, 25, 25); break;
                case 64: bodypartSixtyFour = new Rectangle(bodypartSixtyThree.X, bodypartSixtyThree.Y, 25, 25); break;
                case 65: bodypartSixtyFive = new Rectangle(bodypartSixtyFour.X, bodypartSixtyFour.Y, 25, 25); break;
                case 66: bodypartSixtySix = new Rectangle(bodypartSixtyFive.X, bodypartSixtyFive.Y, 25, 25); break;
                case 67: bodypartSixtySeven = new Rectangle(bodypartSixtySix.X, bodypartSixtySix.Y, 25, 25); break;
                case 68: bodypartSixtyEight = new Rectangle(bodypartSixtySeven.X, bodypartSixtySeven.Y, 25, 25); break;
                case 69: bodypartSixtyNine = new Rectangle(bodypartSixtyEight.X, bodypartSixtyEight.Y, 25, 25); break;
                case 70: bodypartSeventy = new Rectangle(bodypartSixtyNine.X, bodypartSixtyNine.Y, 25, 25); break;
                case 71: bodypartSeventyOne = new Rectangle(bodypartSeventy.X, bodypartSeventy.Y, 25, 25); break;
                case 72: bodypartSeventyTwo = new Rectangle(bodypartSeventyOne.X, bodypartSeventyOne.Y, 25, 25); break;
                case 73: bodypartSeventyThree = new Rectangle(bodypartSeventyTwo.X, bodypartSeventyTwo.Y, 25, 25); break;
                case 74: bodypartSeventyFour = new Rectangle(bodypartSeventyThree.X, bodypartSeventyThree.Y, 25, 25); break;
                case 75: bodypartSeventyFive = new Rectangle(bodypartSeventyFour.X, bodypartSeventyFour.Y, 25, 25); break;
                case 76: bodypartSeventySix = new Rectangle(bodypartSeventyFive.X, bodypartSeventyFive.Y, 25, 25); break;
                case 77: bodypartSeventySeven = new Rectangle(bodypartSeventySix.X, bodypartSeventySix.Y, 25, 25); break;
                case 78: bodypartSeventyEight = new Rectangle(bodypartSeventySeven.X, bodypartSeventySeven.Y, 25, 25); break;
                case 79: bodypartSeventyNine = new Rectangle(bodypartSeventyEight.X, bodypartSeventyEight.Y, 25, 25); break;
                case 80: bodypartEighty = new Rectangle(bodypartSeventyNine.X, bodypartSeventyNine.Y, 25, 25); break;
                case 81: bodypartEightyOne = new Rectangle(bodypartEighty.X, bodypartEighty.Y, 25, 25); break;
                case 82: bodypartEightyTwo = new Rectangle(bodypartEightyOne.X, bodypartEightyOne.Y, 25, 25); break;
                case 83: bodypartEightyThree = new Rectangle(bodypartEightyTwo.X, bodypartEightyTwo.Y, 25, 25); break;
                case 84: bodypartEightyFour = new Rectangle(bodypartEightyThree.X, bodypartEightyThree.Y, 25, 25); break;
                case 85: bodypartEightyFive = new Rectangle(bodypartEightyFour.X, bodypartEightyFour.Y, 25, 25); break;
                case 86: bodypartEightySix = new Rectangle(bodypartEightyFive.X, bodypartEightyFive.Y, 25, 25); break;
                case 87: bodypartEightySeven = new Rectangle(bodypartEightySix.X, bodypartEightySix.Y, 25, 25); break;
                case 88: bodypartEightyEight = new Rectangle(bodypartEightySeven.X, bodypartEightySeven.Y, 25, 25); break;
                case 89: bodypartEightyNine = new Rectangle(bodypartEightyEight.X, bodypartEightyEight.Y, 25, 25); break;
                case 90: bodypartNinety = new Rectangle(bodypartEightyNine.X, bodypartEightyNine.Y, 25, 25); break;
                case 91: bodypartNinetyOne = new Rectangle(bodypartNinety.X, bodypartNinety.Y, 25, 25); break;
                case 92: bodypartNinetyTwo = new Rectangle(bodypartNinetyOne.X, bodypartNinetyOne.Y, 25, 25); break;
                case 93: bodypartNinetyThree = new Rectangle(bodypartNinetyTwo.X, bodypartNinetyTwo.Y, 25, 25); break;
                case 94: bodypartNinetyFour = new Rectangle(bodypartNinetyThree.X, bodypartNinetyThree.Y, 25, 25); break;
                case 95: bodypartNinetyFive = new Rectangle(bodypartNinetyFour.X, bodypartNinetyFour.Y, 25, 25); break;
                case 96: bodypartNinetySix = new Rectangle(bodypartNinetyFive.X, bodypartNinetyFive.Y, 25, 25); break;
                case 97: bodypartNinetySeven = new Rectangle(bodypartNinetySix.X, bodypartNinetySix.Y, 25, 25); break;
                case 98: bodypartNinetyEight = new Rectangle(bodypartNinetySeven.X, bodypartNinetySeven.Y, 25, 25); break;
                case 99: bodypartNinetyNine = new Rectangle(bodypartNinetyEight.X, bodypartNinetyEight.Y, 25, 25); break;
                case 100: bodypartHundred = new Rectangle(bodypartNinetyNine.X, bodypartNinetyNine.Y, 25, 25); break;
            }
            // A new Random is created on each call, and the next two draws choose the food's
            // column and row separately.
            Random randnum11 = new Random();
            // Next(0, 20) returns an index from 0 to 19, so the food's X is between 100 and 525.
            food.X = RandomPosition[randnum11.Next(0, 20)];
            // Next(0, 16) returns an index from 0 to 15, so the food's Y is between 100 and 425.
            // This keeps the food cell inside the GameScreen area, which ends at y 500.
            food.Y = RandomPosition[randnum11.Next(0, 16)];
        }
        #endregion
    }
}
