using System;
using System.Collections.Generic;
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
    /// This screen implements the actual game logic.
    /// </summary>
    public partial class Game1 : GameScreen
    {
        #region Fields

        const int mapWidth = 1000;
        const int mapHeight = 800;
        const int mapFullWidth = 1500;
        const int mapFullHeight = 1500;

        ContentManager Content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Texture2D pauseTex;

        //soundbank names
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        Song music;

        SpriteFont font2;

        //fonts
        SpriteFont font;

        //current options
        bool story = false;
        bool end = false;
        bool trial = false;

        //start number of zomnbies    
        int spawnNum = 50;

        //checks if you have used the tech figure
        bool techisUsed = false;

        bool survivlHighscores = false;
        bool controls2 = false;

        //random number genarator
        Random rndGen = new Random();

        //Sets the game as paused or not
        bool gamePaused = false;

        //creates a list of players and adds in characters to needed space incase of any deaths
        List<Hunter> tempPlay = new List<Hunter>();

        //checks if the high score screen is being used or not            
        bool highscores = false;

        //highscore arrays
        int[] scores = new int[5];
        int[] scoresSurvival = new int[5];

        float time = 0f;

        //keypad states
        GamePadState previouspad1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previouspad2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previouspad3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previouspad4 = GamePad.GetState(PlayerIndex.Four);

        //checks on what screen to use
        bool titleScreen = true;
        bool controls = false;
        bool showScore = false;
        bool playerScreen = false;
        bool survivalMode = false;

        //From the title screen
        string titleSelection = "Play";

        //checks on who is and is not ready on the player select screen
        bool[] playersReady = new bool[4];
        bool[] choseHunter = new bool[4];

        //A string list of the player type used
        string[] playerType = new string[4];

        //Textures
        Texture2D[] playerTypeTex = new Texture2D[4];
        Texture2D[] tex = new Texture2D[5];
        Texture2D titleTex;
        Texture2D[] allTextures;

        //Creates a zomnbie list
        List<Zombie> zombies = new List<Zombie>();

        //Creates a player list
        List<Hunter> players = new List<Hunter>();
        List<int> deadNum = new List<int>();
        List<Hunter> prevHunters = new List<Hunter>();

        //a timer and wave number counter
        int newZombie = 0;
        int numSpawned = 2;
        int waveNum = 1;

        //how many zombies are in each round
        int startPerRound = 10;

        //bool for the wave to know when to refill and increment Z-wave
        bool waveGoing = true;        

        //Creates a money list
        List<Money> pickUps = new List<Money>();
        #endregion
        
        
        public Game1()
        {
            for(int i = 0; i < scores.Length; i ++ )
            {
                scores[i] = 0;
            }
        }
        /// <summary>
        /// Loads graphics content for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // The manager is only created once; a later LoadContent on the same screen reuses it
            // and its already loaded assets.
            if (Content == null)
                Content = new ContentManager(ScreenManager.Game.Services, "Content\\SampleContent");

            //the wave number starts at one 
            waveNum = 1;

            // The SpriteBatch is borrowed from the ScreenManager, so this screen does not own it
            // and must not dispose it.
            spriteBatch = ScreenManager.SpriteBatch;

            #region Content.Load<texture name here> list
            font = Content.Load<SpriteFont>("font");
            font2 = Content.Load<SpriteFont>("font2");
            pauseTex = Content.Load<Texture2D>("pause");
            // The audio files are opened by path rather than through the ContentManager, so the
            // path must spell out the SampleContent folder itself.
            audioEngine = new AudioEngine("Content\\SampleContent\\AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content\\SampleContent\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content\\SampleContent\\Sound Bank.xsb");
            #endregion 

            #region Array of textures loading
            // Textures are looked up by position in this array, so the order is part of the
            // contract. Inserting, removing or reordering an entry shifts every later index; for
            // example "playerheal" sits at index 51 (27 unit entries, 2 map, 7 items, 3 screens, 4
            // enemy textures, 8 weapons).
            allTextures = new [] 
                {
                    Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"), Content.Load<Texture2D>("blank"),
                    Content.Load<Texture2D>("SwordPerson"), Content.Load<Texture2D>("SwordPerson2"), Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"),
                    Content.Load<Texture2D>("e1"), Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("SwordPerson3"), Content.Load<Texture2D>("Fire"),
                    Content.Load<Texture2D>("SwordPerson4"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"), Content.Load<Texture2D>("shot4"),
                    Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"), Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                    Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("SwordPerson5"), Content.Load<Texture2D>("e5"), Content.Load<Texture2D>("shot5"),
                    Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"), Content.Load<Texture2D>("shot7"),

                    //Map
                    Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),

                    Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"), Content.Load<Texture2D>("ee"),
                    Content.Load<Texture2D>("se"), Content.Load<Texture2D>("join"), Content.Load<Texture2D>("ready"),

                    Content.Load<Texture2D>("startscreen"), Content.Load<Texture2D>("wavenum"), Content.Load<Texture2D>("gameover"),
                    Content.Load<Texture2D>("ZombieChicken"), Content.Load<Texture2D>("FatZombie"),
                    Content.Load<Texture2D>("turtlelegs"), Content.Load<Texture2D>("turtle2legs"),

                    //The Shop Textures
                    Content.Load<Texture2D>("weapon1"),Content.Load<Texture2D>("weapon2"), Content.Load<Texture2D>("weapon3"),Content.Load<Texture2D>("weapon4"),
                    Content.Load<Texture2D>("weapon5"),Content.Load<Texture2D>("weapon6"), Content.Load<Texture2D>("weapon7"),Content.Load<Texture2D>("weapon8"),

                    //player character textures
                    Content.Load<Texture2D>("playerheal"), Content.Load<Texture2D>("playerwarrior"), Content.Load<Texture2D>("playerperfectionist"),
                    Content.Load<Texture2D>("playerdestroyer"), Content.Load<Texture2D>("playerenergizer"),

                    Content.Load<Texture2D>("black"), Content.Load<Texture2D>("story"), Content.Load<Texture2D>("end"), Content.Load<Texture2D>("trial"),
                    Content.Load<Texture2D>("waveover"), Content.Load<Texture2D>("ZombieBoss1"), Content.Load<Texture2D>("ZombieChicken2"),
                    Content.Load<Texture2D>("fireball"), Content.Load<Texture2D>("FatZombie2")
                };
            #endregion

            //makes sure that the players can not start dead
            for (int i = 0; i < 4; i++)
            {
                // Every load resets all four slots to healer and not ready, so a returning player
                // must choose and ready up again.
                playerType[i] = "healer";
                choseHunter[i] = false;
                playersReady[i] = false;
            }

            // Index 51 is "playerheal", which matches the "healer" type every slot was just reset
            // to.
            playerTypeTex[0] = allTextures[51];
            // loads the individualized textures for each player, as only player 1 has all style choices
            playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
            playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
            playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
            // Resets the shared static map position so a new game does not start where the last
            // one left off.
            mapPosition = new Vector2(250f, 350f);

            titleTex = Content.Load<Texture2D>("title1");

            //background music loading and starting
            music = Content.Load<Song>("Zombie Theme");
            MediaPlayer.Play(music);
            // MediaPlayer volume runs from 0 to 1, so 0.25 plays the theme at a quarter of full
            // volume; repeating loops it for as long as the screen runs.
            MediaPlayer.Volume = 0.25f;
            MediaPlayer.IsRepeating = true;
        }


        /// <summary>
        /// Unloads graphics content for this screen.
        /// </summary>
        public override void UnloadContent()
        {
        }

        /// <summary>
        /// Static, so the value is shared by every Game1 instance and outlives a single screen;
        /// LoadContent puts it back to (250, 350) each time.
        /// </summary>
        private static Vector2 mapPosition;

    }
}
