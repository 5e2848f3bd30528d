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
        ContentManager Content;

        Texture2D HeadTex;
        Texture2D TitleTex;
        SpriteFont font;
        SpriteFont font2;
        Texture2D blockmodeTex;
        Song bgMusic;


        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Texture2D trialTex;


        Rectangle Head = new Rectangle(375, 375, 25, 25);
        Rectangle GameScreen = new Rectangle(100, 100, 600, 400);

        Rectangle backOne = new Rectangle(50, 50, 700, 50);
        Rectangle backTwo = new Rectangle(50, 50, 50, 700);
        Rectangle backThree = new Rectangle(700, 50, 50, 700);
        Rectangle backFour = new Rectangle(50, 500, 700, 250);
        Rectangle titlerect = new Rectangle(150, 200, 456, 140);



       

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



        string direction = "up";
        float timer = 0;
        string lastmove = "up";
        bool GameOver = false;

        float speed = 0.15f;
        int gameplayController = 1;
        bool TitleScreen = true;
        bool Easy = false;
        bool Normal = true;
        bool Hard = false;
        bool menuExit = false;
        bool trialscreen = false;
        Rectangle trialRect = new Rectangle(50, 50, 700, 700);
        bool blockmode = true;
        
        #region Score
        int Score = 0;
        #endregion

        #region Food

        Rectangle food = new Rectangle(350, 350, 25, 25);

        int[] RandomPosition = new int[27];

        #endregion


        GamePadState previousgamepadstate = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamepadstatetwo = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamepadstatethree = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamepadstatefour = GamePad.GetState(PlayerIndex.Four);
        
        #endregion

        #region Initial Load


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

        public override void LoadContent()
        {
            if (Content == null)

                Content = new ContentManager(ScreenManager.Game.Services, "Content");

            spriteBatch = ScreenManager.SpriteBatch;

            HeadTex = Content.Load<Texture2D>("Snake//Head");
            blockmodeTex = Content.Load<Texture2D>("Snake//Head2");
            TitleTex = Content.Load<Texture2D>("Snake//Titlepic");
            trialTex = Content.Load<Texture2D>("Snake//trial screen");

            font = Content.Load<SpriteFont>("Snake//Gamefont");
            font2 = Content.Load<SpriteFont>("Snake//font");

            bgMusic = Content.Load<Song>("Snake//Title");
            MediaPlayer.Play(bgMusic);
            MediaPlayer.Volume = 0.25f;
            MediaPlayer.IsRepeating = true;

            audioEngine = new AudioEngine("Content//Snake//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, ("Content//Snake//Wave Bank.xwb"));
            soundBank = new SoundBank(audioEngine, ("Content//Snake//Sound Bank.xsb"));

        }

        public override void UnloadContent()
        {
            
            Content.Unload();
        }
        #endregion

        #region Update
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {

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
            if (GameOver == false)
            {
                WallSelfCollision();
            }
            #endregion

            if (Guide.IsTrialMode)
            {

                if (Score == 70)
                {

                    trialscreen = true;

                }

            }

            #region Game

            if (GameOver == false && TitleScreen == false && trialscreen == false)
            {

                timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (timer > speed)
                {

                    
                        if (direction == "up")
                        {
                            lastmove = "up";
                            NewPart();
                            Head.Y -= 25;
                            if (Head.Intersects(food))
                            {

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

                        timer = 0;

                    }


                }
            

            #endregion

        }
        #endregion
        #region Collision
        /// <summary>
        /// The head has met the food: score 10, give the body part that the
        /// new score reveals its size (NewPart only moves it), and put the
        /// food on a random cell.
        /// </summary>
        public void Collsion()
        {
            Score += 10;
            switch (Score / 10)
            {
                case 1: bodypartOne.Width = bodypartOne.Height = 25; break;
                case 2: bodypartTwo.Width = bodypartTwo.Height = 25; break;
                case 3: bodypartThree.Width = bodypartThree.Height = 25; break;
                case 4: bodypartFour.Width = bodypartFour.Height = 25; break;
                case 5: bodypartFive.Width = bodypartFive.Height = 25; break;
                case 6: bodypartSix.Width = bodypartSix.Height = 25; break;
                case 7: bodypartSeven.Width = bodypartSeven.Height = 25; break;
                case 8: bodypartEight.Width = bodypartEight.Height = 25; break;
                case 9: bodypartNine.Width = bodypartNine.Height = 25; break;
                case 10: bodypartTen.Width = bodypartTen.Height = 25; break;
                case 11: bodypartEleven.Width = bodypartEleven.Height = 25; break;
                case 12: bodypartTwelve.Width = bodypartTwelve.Height = 25; break;
                case 13: bodypartThirteen.Width = bodypartThirteen.Height = 25; break;
                case 14: bodypartFourteen.Width = bodypartFourteen.Height = 25; break;
                case 15: bodypartFifteen.Width = bodypartFifteen.Height = 25; break;
                case 16: bodypartSixteen.Width = bodypartSixteen.Height = 25; break;
                case 17: bodypartSeventeen.Width = bodypartSeventeen.Height = 25; break;
                case 18: bodypartEighteen.Width = bodypartEighteen.Height = 25; break;
                case 19: bodypartNineteen.Width = bodypartNineteen.Height = 25; break;
                case 20: bodypartTwenty.Width = bodypartTwenty.Height = 25; break;
                case 21: bodypartTwentyOne.Width = bodypartTwentyOne.Height = 25; break;
                case 22: bodypartTwentyTwo.Width = bodypartTwentyTwo.Height = 25; break;
                case 23: bodypartTwentyThree.Width = bodypartTwentyThree.Height = 25; break;
                case 24: bodypartTwentyFour.Width = bodypartTwentyFour.Height = 25; break;
                case 25: bodypartTwentyFive.Width = bodypartTwentyFive.Height = 25; break;
                case 26: bodypartTwentySix.Width = bodypartTwentySix.Height = 25; break;
                case 27: bodypartTwentySeven.Width = bodypartTwentySeven.Height = 25; break;
                case 28: bodypartTwentyEight.Width = bodypartTwentyEight.Height = 25; break;
                case 29: bodypartTwentyNine.Width = bodypartTwentyNine.Height = 25; break;
                case 30: bodypartThirty.Width = bodypartThirty.Height = 25; break;
                case 31: bodypartThirtyOne.Width = bodypartThirtyOne.Height = 25; break;
                case 32: bodypartThirtyTwo.Width = bodypartThirtyTwo.Height = 25; break;
                case 33: bodypartThirtyThree.Width = bodypartThirtyThree.Height = 25; break;
                case 34: bodypartThirtyFour.Width = bodypartThirtyFour.Height = 25; break;
                case 35: bodypartThirtyFive.Width = bodypartThirtyFive.Height = 25; break;
                case 36: bodypartThirtySix.Width = bodypartThirtySix.Height = 25; break;
                case 37: bodypartThirtySeven.Width = bodypartThirtySeven.Height = 25; break;
                case 38: bodypartThirtyEight.Width = bodypartThirtyEight.Height = 25; break;
                case 39: bodypartThirtyNine.Width = bodypartThirtyNine.Height = 25; break;
                case 40: bodypartFourty.Width = bodypartFourty.Height = 25; break;
                case 41: bodypartFourtyOne.Width = bodypartFourtyOne.Height = 25; break;
                case 42: bodypartFourtyTwo.Width = bodypartFourtyTwo.Height = 25; break;
                case 43: bodypartFourtyThree.Width = bodypartFourtyThree.Height = 25; break;
                case 44: bodypartFourtyFour.Width = bodypartFourtyFour.Height = 25; break;
                case 45: bodypartFourtyFive.Width = bodypartFourtyFive.Height = 25; break;
                case 46: bodypartFourtySix.Width = bodypartFourtySix.Height = 25; break;
                case 47: bodypartFourtySeven.Width = bodypartFourtySeven.Height = 25; break;
                case 48: bodypartFourtyEight.Width = bodypartFourtyEight.Height = 25; break;
                case 49: bodypartFourtyNine.Width = bodypartFourtyNine.Height = 25; break;
                case 50: bodypartFifty.Width = bodypartFifty.Height = 25; break;
                case 51: bodypartFiftyOne.Width = bodypartFiftyOne.Height = 25; break;
                case 52: bodypartFiftyTwo.Width = bodypartFiftyTwo.Height = 25; break;
                case 53: bodypartFiftyThree.Width = bodypartFiftyThree.Height = 25; break;
                case 54: bodypartFiftyFour.Width = bodypartFiftyFour.Height = 25; break;
                case 55: bodypartFiftyFive.Width = bodypartFiftyFive.Height = 25; break;
                case 56: bodypartFiftySix.Width = bodypartFiftySix.Height = 25; break;
                case 57: bodypartFiftySeven.Width = bodypartFiftySeven.Height = 25; break;
                case 58: bodypartFiftyEight.Width = bodypartFiftyEight.Height = 25; break;
                case 59: bodypartFiftyNine.Width = bodypartFiftyNine.Height = 25; break;
                case 60: bodypartSixty.Width = bodypartSixty.Height = 25; break;
                case 61: bodypartSixtyOne.Width = bodypartSixtyOne.Height = 25; break;
                case 62: bodypartSixtyTwo.Width = bodypartSixtyTwo.Height = 25; break;
                case 63: bodypartSixtyThree.Width = bodypartSixtyThree.Height = 25; break;
                case 64: bodypartSixtyFour.Width = bodypartSixtyFour.Height = 25; break;
                case 65: bodypartSixtyFive.Width = bodypartSixtyFive.Height = 25; break;
                case 66: bodypartSixtySix.Width = bodypartSixtySix.Height = 25; break;
                case 67: bodypartSixtySeven.Width = bodypartSixtySeven.Height = 25; break;
                case 68: bodypartSixtyEight.Width = bodypartSixtyEight.Height = 25; break;
                case 69: bodypartSixtyNine.Width = bodypartSixtyNine.Height = 25; break;
                case 70: bodypartSeventy.Width = bodypartSeventy.Height = 25; break;
                case 71: bodypartSeventyOne.Width = bodypartSeventyOne.Height = 25; break;
                case 72: bodypartSeventyTwo.Width = bodypartSeventyTwo.Height = 25; break;
                case 73: bodypartSeventyThree.Width = bodypartSeventyThree.Height = 25; break;
                case 74: bodypartSeventyFour.Width = bodypartSeventyFour.Height = 25; break;
                case 75: bodypartSeventyFive.Width = bodypartSeventyFive.Height = 25; break;
                case 76: bodypartSeventySix.Width = bodypartSeventySix.Height = 25; break;
                case 77: bodypartSeventySeven.Width = bodypartSeventySeven.Height = 25; break;
                case 78: bodypartSeventyEight.Width = bodypartSeventyEight.Height = 25; break;
                case 79: bodypartSeventyNine.Width = bodypartSeventyNine.Height = 25; break;
                case 80: bodypartEighty.Width = bodypartEighty.Height = 25; break;
                case 81: bodypartEightyOne.Width = bodypartEightyOne.Height = 25; break;
                case 82: bodypartEightyTwo.Width = bodypartEightyTwo.Height = 25; break;
                case 83: bodypartEightyThree.Width = bodypartEightyThree.Height = 25; break;
                case 84: bodypartEightyFour.Width = bodypartEightyFour.Height = 25; break;
                case 85: bodypartEightyFive.Width = bodypartEightyFive.Height = 25; break;
                case 86: bodypartEightySix.Width = bodypartEightySix.Height = 25; break;
                case 87: bodypartEightySeven.Width = bodypartEightySeven.Height = 25; break;
                case 88: bodypartEightyEight.Width = bodypartEightyEight.Height = 25; break;
                case 89: bodypartEightyNine.Width = bodypartEightyNine.Height = 25; break;
                case 90: bodypartNinety.Width = bodypartNinety.Height = 25; break;
                case 91: bodypartNinetyOne.Width = bodypartNinetyOne.Height = 25; break;
                case 92: bodypartNinetyTwo.Width = bodypartNinetyTwo.Height = 25; break;
                case 93: bodypartNinetyThree.Width = bodypartNinetyThree.Height = 25; break;
                case 94: bodypartNinetyFour.Width = bodypartNinetyFour.Height = 25; break;
                case 95: bodypartNinetyFive.Width = bodypartNinetyFive.Height = 25; break;
                case 96: bodypartNinetySix.Width = bodypartNinetySix.Height = 25; break;
                case 97: bodypartNinetySeven.Width = bodypartNinetySeven.Height = 25; break;
                case 98: bodypartNinetyEight.Width = bodypartNinetyEight.Height = 25; break;
                case 99: bodypartNinetyNine.Width = bodypartNinetyNine.Height = 25; break;
                case 100: bodypartHundred.Width = bodypartHundred.Height = 25; break;
            }
            Random randnum11 = new Random();
            food.X = RandomPosition[randnum11.Next(0, 20)];
            food.Y = RandomPosition[randnum11.Next(0, 16)];
        }
        #endregion
    }
}
