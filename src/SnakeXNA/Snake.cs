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
    }
}
