/*
 * A truth-or-dare screen in which one chosen gamepad draws a random truth or dare card, shown as
 * text over a background that matches the card type. The screen opens with its help overlay,
 * during which card buttons are ignored; pressing Back on any of the four pads closes help and
 * makes that pad the active controller, and Back outside help returns to the main menu. Update
 * polls the pads through ControllerOne each frame against states saved from the previous frame, so
 * a held button acts only once, and Draw renders the current text, the bar and the overlay.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    public class TruthOrDare : GameScreen
    {
        /// <summary>
        /// Created on the first LoadContent and unloaded in UnloadContent; appTex is loaded again
        /// through it each time a card is drawn.
        /// </summary>
        ContentManager content;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D backhelpTex;
        /// <summary>
        /// The active controller's state from the previous frame, used with controller to detect
        /// new presses of A, B, X and Y.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        SpriteFont font;
        /// <summary>
        /// While true, the help overlay is drawn and A, B and Y do nothing; X sets it and Back
        /// clears it.
        /// </summary>
        bool help = true;

        /// <summary>
        /// Only this pad's A, B, X and Y are read; it changes to whichever pad presses Back while
        /// help is shown.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;
        Random rndGen = new Random();

        /// <summary>
        /// One saved state per pad, so a fresh Back press is detected on each of the four pads
        /// separately from the active controller.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One),
                     previousgamestate2 = GamePad.GetState(PlayerIndex.Two),
                     previousgamestate3 = GamePad.GetState(PlayerIndex.Three),
                     previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        /// <summary>
        /// Both arrays have 51 slots filled in the constructor; the strings carry \n breaks so long
        /// lines wrap at the draw position.
        /// </summary>
        string[] truth = new string[51];
        string[] dare = new string[51];

        /// <summary>
        /// Index of the most recently drawn card.
        /// </summary>
        int num = 0;

        /// <summary>
        /// Text shown until the first card is drawn.
        /// </summary>
        string display = "Truth or Dare";

        /// <summary>
        /// Fills every slot of both card arrays before the screen loads its content.
        /// </summary>
        public TruthOrDare()
        {
            truth[0] = "Name one person you like.";
            truth[1] = "Have you ever kissed a girl.";
            truth[2] = "Have you ever kissed a guy.";
            truth[3] = "Say the worst thing you have ever\ndone.";
            truth[4] = "Tell one of your secrets.";
            truth[5] = "Tell your biggest secret.";
            truth[6] = "What was your most embarrasing\nmoment?";
            truth[7] = "Name one of your embarrasing moments.";
            truth[8] = "Who is your celebrity crush?";
            truth[9] = "What would you change about yourself?";
            truth[9] = "The one thing in life you most regret?";
            truth[10] = "Who are you most jealous of and why?";
            truth[11] = "Who is your best friend?";
            truth[12] = "Have you peed in a pool?";
            truth[13] = "Worst gift you have ever\nreceived?";
            truth[14] = "What is the strangest dream\nyou've ever had?";
            truth[15] = "How often do you brush your teeth.";
            truth[16] = "If you could be anyone, who\nwould you be?";
            truth[17] = "What was one lie you told\nsomeone?";
            truth[18] = "Have you ever cheated on a test?";
            truth[19] = "If you could have anything in the\nworld, what would it be?";
            truth[20] = "Who was your first crush?";
            truth[21] = "If you won a lottery of 100\nmillion dollars, what would\nyou do with the money?";
            truth[22] = "If you could live anywhere in the\nworld, where would you live?";
            truth[23] = "What was the funniest cooking\nexperience you ever had?";
            truth[24] = "What is your secret talent?";
            truth[25] = "What is your biggest pet peeve,\nhaving to do with a girlfriend/\nboyfriend?";
            truth[26] = "Have you ever wet your bed?";
            truth[27] = "What is something that really bugs\nyou?";
            truth[28] = "Who do you think is hot?";
            truth[29] = "Do you still sleep with a night light?";
            truth[30] = "What is the funniest thing you have\nseen?";
            truth[31] = "How often do you change your\nunderwear?";
            truth[32] = "What one quality do you look for\nmost in friends?";
            truth[33] = "What is the best prank you have\npulled?";
            truth[34] = "What is your biggest pet peeve?";
            truth[35] = "What do you want to be doing in 5\nyears?";
            truth[36] = "When was the last time you took a\nshower?";
            truth[37] = "What is your favorite thing to lick?";
            truth[38] = "When was the last time you cried?";
            truth[39] = "Have you ever had a crush on a\nteacher?";
            truth[40] = "What is your definition of a Christian?";
            truth[41] = "On a scale of 1 to 10, how good\nlooking would you rate yourself?";
            truth[42] = "Have you ever been in a brawl?";
            truth[43] = "What is the strangest food you've\neaten?";
            truth[44] = "Describe yourself in five words.";
            truth[45] = "What was the worst memory of your\nchildhood?";
            truth[46] = "What is abnormal about you?";
            truth[47] = "What is your middle name?";
            truth[48] = "What was the last dream you had\nabout?";
            truth[49] = "If you met Jesus face to face what\nwould you want to say to him?";
            truth[50] = "What do you think about when you\ncan't fall asleep?";

            dare[0] = "Use two phones, call someone on\neach, and set the phones next to each other.";
            dare[1] = "Call someone random and make a\ncheesy joke.";
            dare[2] = "Call a someone and pretend to be\ntheir secret admirer.";
            dare[3] = "Makeout with your pillow.";
            dare[4] = "Walk around your house pretending\nyour a monkey.";
            dare[5] = "Pick your nose then eat your booger.";
            dare[6] = "Give your someone a piggyback ride.";
            dare[7] = "Sing the twinkle twinkle little star\nwith hand gestures.";
            dare[8] = "Imitate one of your friends.";
            dare[9] = "Flirt with someone around you for one\nminute.";
            dare[10] = "Ask a neighbor for a roll of toilet\npaper.";
            dare[11] = "Dance like crazy on your favorite\nsong.";
            dare[12] = "Go to your mailbox in your underwear.";
            dare[13] = "Do 20 pushups.";
            dare[14] = "Break dance!";
            dare[15] = "Act like a chicken for 30 seconds.";
            dare[16] = "Try to scratch your armpit with your\nfoot.";
            dare[17] = "Kiss someone on the cheek.";
            dare[18] = "Tell your best joke.";
            dare[19] = "Sing a song.";
            dare[20] = "Do 2 more dares.";
            dare[21] = "Do a truth.";
            dare[22] = "Do a truth and a dare.";
            dare[23] = "Say 2 nice things about everyone in\nthe room.";
            dare[24] = "Get spanked by the person on your\nleft.";
            dare[25] = "Wear your underwear on your head for\n2 rounds.";
            dare[26] = "Put an ice cube down your shirt.";
            dare[27] = "Put an ice cube down your pants.";
            dare[28] = "Recieve a wedgie from the person on\nyour right.";
            dare[29] = "Take a shot of ketchup.";
            dare[30] = "Lick the floor.";
            dare[31] = "Dip your hands in the toilet.";
            dare[32] = "SKIP this round!";
            dare[33] = "Make a dare for the person right of\nyou.";
            dare[34] = "Ask the person right of you for a\ndare.";
            dare[35] = "Play your next round on the lap of\nthe person left of you.";
            dare[36] = "Hug every person in the room.";
            dare[37] = "For the next 2 rounds, talk like a\npirate.";
            dare[38] = "Wear a kick me sign for 3 rounds.";
            dare[39] = "Do the chicken dance.";
            dare[40] = "Pick the nose of the person on the\nleft.";
            dare[41] = "Have someone wrap you in duct tape\nfrom the knees down.";
            dare[42] = "Burp.";
            dare[43] = "Do a cartwheel.";
            dare[44] = "Do 25 jumping jacks.";
            dare[45] = "Order a pizza for everyone.";
            dare[46] = "Dance!";
            dare[47] = "Try to do the splits.";
            dare[48] = "Skip one turn of your choice. Pick\nagain.";
            dare[49] = "Try to lick your elbow.";
            dare[50] = "Skip round.";
        }

        public override void LoadContent()
        {
            // Reuses an existing content manager, so a second LoadContent does not create another
            // one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");

            spriteBatch = ScreenManager.SpriteBatch;
            appTex = content.Load<Texture2D>("TruthOrDare//TruthOrDare");
            helpTex = content.Load<Texture2D>("TruthOrDare//TruthOrDareHelp");
            barTex = content.Load<Texture2D>("TruthOrDare//TruthOrDareBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            // The audio engine, wave bank and sound bank are built straight from files under
            // Content rather than through the content manager; the ask, help and back cues played
            // later come from this sound bank.
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
            font = content.Load<SpriteFont>("menufont");
        }

        public override void UnloadContent()
        {
            // Releases what the content manager loaded, including the textures and the font.
            content.Unload();
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Input is handled even when another screen has focus or covers this one, because both
            // flags are ignored.
            ControllerOne();
        }

        // Controller one's calculations
        public void ControllerOne()
        {
            // Each button test needs the button down now and up in the previous frame, so holding
            // a button acts once.
            GamePadState currentgamestate = GamePad.GetState(controller);
            // A, B and Y form an else-if chain: if several are newly pressed in the same frame, A
            // wins, then B.
            if (currentgamestate.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
            {
                if (!help)
                {
                    soundBank.PlayCue("ask");
                    // Next(-0, 50) returns 0 to 49, which becomes the card index.
                    num = rndGen.Next(-0, 50);
                    display = truth[num];
                    appTex = content.Load<Texture2D>("TruthOrDare//TruthOrDare");
                }
            }
            else if (currentgamestate.IsButtonDown(Buttons.B) && previousgamestate.IsButtonUp(Buttons.B))
            {
                if (!help)
                {
                    soundBank.PlayCue("ask");
                    num = rndGen.Next(-0, 50);
                    display = dare[num];
                    // Dare cards switch the background to the dare texture, and truth cards switch
                    // it back.
                    appTex = content.Load<Texture2D>("TruthOrDare//Dare");
                }
                
            } 
            else if (currentgamestate.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
            {
                if (!help)
                {
                    soundBank.PlayCue("ask");
                    // Next(0, 2) returns 0 or 1, an even split: 0 gives a dare and 1 gives a
                    // truth.
                    int theOne = rndGen.Next(0, 2);
                    if (theOne == 0)
                    {
                        num = rndGen.Next(-0, 50);
                        display = dare[num];
                        appTex = content.Load<Texture2D>("TruthOrDare//Dare");
                    }
                    else
                    {

                        soundBank.PlayCue("ask");
                        num = rndGen.Next(-0, 50);
                        display = truth[num];
                        appTex = content.Load<Texture2D>("TruthOrDare//TruthOrDare");
                    }
                }
            }
            // X is tested outside the chain, so it can reopen help in the same frame as a card
            // press.
            if (currentgamestate.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X))
            {
                soundBank.PlayCue("help");
                help = true;
            }

            // All four pads are read every frame, not only the active one, so any player can
            // dismiss help or leave.
            GamePadState cg1 = GamePad.GetState(PlayerIndex.One),
             cg2 = GamePad.GetState(PlayerIndex.Two),
             cg3 = GamePad.GetState(PlayerIndex.Three),
             cg4 = GamePad.GetState(PlayerIndex.Four);

            // When Controller one presses back
            if (cg1.IsButtonDown(Buttons.Back) && previousgamestate1.IsButtonUp(Buttons.Back))
            {
                // Pads are checked in order from One to Four, and only the first newly pressed
                // Back in a frame takes effect.
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    // Closing help hands the card buttons to the pad that pressed Back.
                    controller = PlayerIndex.One;
                }
                else
                {
                    // Outside help, Back loads the background and main menu screens through the
                    // loading screen and mutes the media player.
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            } // End if
            // When Controller two presses back
            else if (cg2.IsButtonDown(Buttons.Back) && previousgamestate2.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
                    
            } // End else if 

            // When Controller three presses back
            else if (cg3.IsButtonDown(Buttons.Back) && previousgamestate3.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
                    
            } // End else if 
            // When Controller four presses back
            else if (cg4.IsButtonDown(Buttons.Back) && previousgamestate4.IsButtonUp(Buttons.Back))
            {
                soundBank.PlayCue("back");
                if (help)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    MediaPlayer.Volume = 0;
                }
            } // End else if 
            // Saved after all tests so the next frame compares against this one; all four pad
            // states are saved even when a branch fired.
            previousgamestate = currentgamestate;

            previousgamestate1 = cg1;
            previousgamestate2 = cg2;
            previousgamestate3 = cg3;
            previousgamestate4 = cg4;
        }
        public override void Draw(GameTime gameTime)
        {
            // Every full-screen texture is stretched to a fixed 1000 by 800 area, whatever the
            // back buffer size.
            Rectangle dest = new Rectangle(0, 0, 1000, 800);
            Color c = Color.White;


            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0, 0);
            spriteBatch.Begin();

            // Draw order sets the layering: background first, then card text, then the bar across
            // the top 100 pixels, then the help layers above everything.
            spriteBatch.Draw(appTex, dest, c);
            spriteBatch.DrawString(font, display, new Vector2(205, 350), Color.White);
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 1000, 100), c);
            if (help)
            {
                // backhelpTex is drawn under helpTex, so the help image sits on its own backdrop.
                spriteBatch.Draw(backhelpTex, dest, c);
                spriteBatch.Draw(helpTex, dest, c);
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
