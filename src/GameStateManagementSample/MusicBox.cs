/*
 * Presents a jukebox screen where one gamepad steps through a fixed list of tracks, sees the
 * current track and game title, and plays the chosen track on request. LoadContent must run before
 * Update or Draw, since both rely on the sound bank, textures and font it creates. Each Update
 * hands control to ControllerOne, which compares this frame's pad state with the state saved last
 * frame, so an action fires once per press rather than on every frame the button is held.
 * ControllerOne writes songName, gameName, bgmusic and help, and Draw reads them to build the
 * screen. Help starts out shown, and a Start press dismisses it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    /// <summary>
    /// Only one pad at a time drives the track controls: whichever pad presses Start to close the
    /// help overlay.
    /// </summary>
    public class MusicBox : GameScreen
    {
        ContentManager content;
        GraphicsDeviceManager graphics;

        SpriteBatch spriteBatch;
        Texture2D appTex;
        Texture2D helpTex;
        Texture2D barTex;
        Texture2D backhelpTex;
        /// <summary>
        /// Last frame's state of the pad in controller; comparing against it makes A, B, Y and the
        /// track keys act only on the frame a button goes down.
        /// </summary>
        GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        SpriteFont font;
        Song bgmusic;

        /// <summary>
        /// While true, the help overlay covers the screen and the track controls are skipped; Y
        /// sets it and a Start press clears it.
        /// </summary>
        bool help = true;
        /// <summary>
        /// Index of the selected track, kept between -1 and 12 by the wrap checks in ControllerOne:
        /// stepping left from -1 lands on 12, and stepping right from 12 lands on -1.
        /// </summary>
        int song = 0;
        /// <summary>
        /// Label text drawn by Draw; ControllerOne sets it together with bgmusic whenever song
        /// changes.
        /// </summary>
        string songName = "Title";
        string gameName = "Finish";

        /// <summary>
        /// Pad whose A, B, Y and track keys are read; it is reassigned to the pad that presses
        /// Start while help is shown.
        /// </summary>
        PlayerIndex controller = PlayerIndex.One;
        /// <summary>
        /// One saved state per pad for the Start checks, which poll all four pads whatever
        /// controller is.
        /// </summary>
        GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
        GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
        GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
        GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

        public MusicBox()
            : base()
        {
        }


        /// <summary>
        /// Creates the content manager once, rooted at "content", and loads every asset the screen
        /// draws or plays; the audio engine, wave bank and sound bank are read directly from their
        /// build files and supply the short cues used in ControllerOne.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "content");
            // Shares the ScreenManager's sprite batch rather than creating one, so Draw must pair
            // Begin and End on it.
            spriteBatch = ScreenManager.SpriteBatch;
            appTex = content.Load<Texture2D>("MusicBox//MusicBox");
            helpTex = content.Load<Texture2D>("MusicBox//MusicBoxHelp");
            barTex = content.Load<Texture2D>("MusicBox//MusicBoxBar");
            backhelpTex = content.Load<Texture2D>("backHelp");
            font = content.Load<SpriteFont>("gamefont");
            // The track that A or B plays until a left or right press changes the selection.
            bgmusic = content.Load<Song>("MusicBox//Finish2Title");

            //Audio
            audioEngine = new AudioEngine("Content//AudioEngine.xgs");
            waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");


        }


        /// <summary>
        /// Releases everything loaded through content, including each Song loaded on a track
        /// change; the audio engine and banks were not created through it.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// Only input handling runs here; otherScreenHasFocus and coveredByOtherScreen are not
        /// checked, so input is read even when another screen is on top.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
     bool coveredByOtherScreen)
        {
            ControllerOne();


        }

        /// <summary>
        /// Handles one frame of input: track and playback actions for the bound pad when help is
        /// hidden, the Y help key, and Start on any pad. It finishes by saving every pad state so
        /// the next frame can detect new presses.
        /// </summary>
        public void ControllerOne()
        {
            GamePadState gamestate = GamePad.GetState(controller);
            // The track controls form one else-if chain, so at most one fires per frame, in the
            // priority B, A, left, right.
            if (help == false)
            {
                // B starts the current track looping at zero volume, so it plays silently.
                if (gamestate.IsButtonDown(Buttons.B) && previousgamestate.IsButtonUp(Buttons.B))
                {   
                    MediaPlayer.Play(bgmusic);
                    MediaPlayer.Volume = 0.0f;
                    MediaPlayer.IsRepeating = true;
                }
                else if (gamestate.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
                {
                    // A starts the current track looping at a quarter of full volume.
                    MediaPlayer.Play(bgmusic);
                    MediaPlayer.Volume = 0.25f;
                    MediaPlayer.IsRepeating = true;
                }
                //Previous Track
                else if ((gamestate.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft))
                    ||gamestate.IsButtonDown(Buttons.LeftThumbstickLeft)&& previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft))
                {
                    // Stepping back plays the cue, decrements song, then loads the matching asset
                    // and labels; the new track is not heard until A or B is pressed.
                    soundBank.PlayCue("move");
                    song--;
                    // Wrap: from -1, decrementing gives -2, which is mapped to 12, the last entry.
                    if (song == -2)
                    {
                        song = 12;
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic1");
                        songName = "Tension";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == -1)
                    {
                        bgmusic = content.Load<Song>("MusicBox//FinishTitle");
                        songName = "Title";
                        gameName = "Finish";
                    }
                    else if (song == 0)
                    {
                        bgmusic = content.Load<Song>("MusicBox//Finish2Title");
                        songName = "Title";
                        gameName = "Finish 2: Colors";
                    }
                    else if (song == 1)
                    {
                        bgmusic = content.Load<Song>("MusicBox//Finish2GamePlay");
                        songName = "Colors of Music";
                        gameName = "Finish 2: Colors";
                    }
                    else if (song == 2)
                    {
                        bgmusic = content.Load<Song>("MusicBox//Finish3Title");
                        songName = "Title";
                        gameName = "Finish 3: Dual";
                    }
                    else if (song == 3)
                    {
                        bgmusic = content.Load<Song>("MusicBox//SnakeTitle");
                        songName = "Title";
                        gameName = "Snake";
                    }
                    else if (song == 4)
                    {
                        bgmusic = content.Load<Song>("MusicBox//SnakeGamePlay");
                        songName = "Gameplay";
                        gameName = "Snake";
                    }
                    else if (song == 5)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASATitle");
                        songName = "Title";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 6)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASABattle");
                        songName = "Rushed Adrenaline";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 7)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASAoverworld");
                        songName = "OverWorld";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 8)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASADanger");
                        songName = "Bad Break";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 9)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGTitle");
                        songName = "Title";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 10)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic4");
                        songName = "Quick Beat";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 11)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic2");
                        songName = "Percussion Session";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 12)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic1");
                        songName = "Tension";
                        gameName = "The Never Ending Game";
                    }

                    

                }
                //Next track
                else if ((gamestate.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight))||
                    (gamestate.IsButtonDown(Buttons.LeftThumbstickRight) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight)))
                {
                    // Stepping forward mirrors the left branch with the same index-to-asset table,
                    // so any change to the track list has to be made in both chains.
                    soundBank.PlayCue("move");
                    song++;
                    if (song == -1)
                    {
                        bgmusic = content.Load<Song>("MusicBox//FinishTitle");
                        songName = "Title";
                        gameName = "Finish";
                    }
                    else if (song == 0)
                    {
                        bgmusic = content.Load<Song>("MusicBox//Finish2Title");
                        songName = "Title";
                        gameName = "Finish 2: Colors";
                    }
                    else if (song == 1)
                    {
                        bgmusic = content.Load<Song>("MusicBox//Finish2GamePlay");
                        songName = "Colors of Music";
                        gameName = "Finish 2: Colors";
                    }
                    else if (song == 2)
                    {
                        bgmusic = content.Load<Song>("MusicBox//Finish3Title");
                        songName = "Title";
                        gameName = "Finish 3: Dual";
                    }                    
                    else if (song == 3)
                    {
                        bgmusic = content.Load<Song>("MusicBox//SnakeTitle");
                        songName = "Title";
                        gameName = "Snake";
                    }
                    else if (song == 4)
                    {
                        bgmusic = content.Load<Song>("MusicBox//SnakeGamePlay");
                        songName = "Gameplay";
                        gameName = "Snake";
                    }
                    else if (song == 5)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASATitle");
                        songName = "Title";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 6)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASABattle");
                        songName = "Rushed Adrenaline";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 7)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASAoverworld");
                        songName = "OverWorld";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 8)
                    {
                        bgmusic = content.Load<Song>("MusicBox//ASADanger");
                        songName = "Bad Break";
                        gameName = "ArrowStorm Adventure";
                    }
                    else if (song == 9)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGTitle");
                        songName = "Title";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 10)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic4");
                        songName = "Quick Beat";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 11)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic2");
                        songName = "Percussion Session";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 12)
                    {
                        bgmusic = content.Load<Song>("MusicBox//TNEGmusic1");
                        songName = "Tension";
                        gameName = "The Never Ending Game";
                    }
                    else if (song == 13)
                    {
                        // Wrap: from 12, incrementing gives 13, which is reset to -1 and loads the
                        // first entry.
                        song = -1;
                        bgmusic = content.Load<Song>("MusicBox//FinishTitle");
                        songName = "Title";
                        gameName = "Finish";
                    }
                    

                }
                
                
            }


            // Y reopens help from any state; it sits outside the help guard, so pressing it while
            // help is already shown only replays the cue.
            if (gamestate.IsButtonDown(Buttons.Y) && previousgamestate.IsButtonUp(Buttons.Y))
            {
                help = true;
                soundBank.PlayCue("help");
            }

            //Go back to the menu
            GamePadState gp1 = GamePad.GetState(PlayerIndex.One);
            // All four pads are polled for Start, so any player can claim the screen or leave it.
            GamePadState gp2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState gp3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState gp4 = GamePad.GetState(PlayerIndex.Four);

            // Pads are checked in order One to Four; if several press Start in the same frame,
            // only the first is acted on.
            if (gp1.IsButtonDown(Buttons.Start) && previousgamestate1.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                // With help showing, Start closes it and binds this pad as controller; otherwise
                // it returns to the main menu.
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.One;
                }
                else
                {
                    // Replaces this screen with the background and main menu through the loading
                    // screen, then sets music volume to zero; playback itself is not stopped.
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }
            else if (gp2.IsButtonDown(Buttons.Start) && previousgamestate2.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.Two;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }
            else if (gp3.IsButtonDown(Buttons.Start) && previousgamestate3.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.Three;
                }
                else { LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }
            else if (gp4.IsButtonDown(Buttons.Start) && previousgamestate4.IsButtonUp(Buttons.Start))
            {
                soundBank.PlayCue("back");
                if (help == true)
                {
                    help = false;
                    controller = PlayerIndex.Four;
                }
                else
                {
                    LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen());
                MediaPlayer.Volume = 0.00f;
                }
            }

            // Saving all states last is what makes each check above a press-edge test; without it,
            // held buttons would fire every frame.
            previousgamestate = gamestate;
            previousgamestate1 = gp1;
            previousgamestate2 = gp2;
            previousgamestate3 = gp3;
            previousgamestate4 = gp4;


        }

        /// <summary>
        /// Sprites are drawn in call order, so later ones cover earlier ones: background art, top
        /// bar, the two labels, and last the help layers over everything.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            // Fixed 800 by 800 target; the art is stretched to it whatever the actual back buffer
            // size.
            Rectangle viewport = new Rectangle(0, 0, 800, 800);
            // Opaque white tint, which leaves textures and text in their own colours.
            Color color = new Color(255, 255, 255, 255);
            
            ScreenManager.GraphicsDevice.Clear(ClearOptions.Target,
                       Color.CornflowerBlue, 0, 0);
            

            spriteBatch.Begin();
            spriteBatch.Draw(appTex, viewport, color);
            spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), color);            
            spriteBatch.DrawString(font, songName, new Vector2(120, 330), color);
            spriteBatch.DrawString(font, gameName, new Vector2(120, 460), color);

            // The backing texture and the help art are both full screen and drawn after the
            // labels, so they hide them.
            if (help == true)
            {
                spriteBatch.Draw(backhelpTex, viewport, color);
                spriteBatch.Draw(helpTex, viewport, color);
            }
            
            

            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
