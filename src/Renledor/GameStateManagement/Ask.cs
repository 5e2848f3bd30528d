/*
 * Runs a screen that shows one picture and, on request, swaps it for one of six others chosen at
 * random. A help overlay is up when the screen opens. Pressing Back on any of the four gamepads
 * hides the overlay and makes that pad the one whose A and X presses are read. Each Update acts
 * only on buttons that went from up to down since the previous call, then saves the pad states for
 * the next comparison. Back with the overlay hidden loads the main menu and mutes music.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{	
	public class Ask : GameScreen
	{
		#region Fields

		/// <summary>
		/// State of the active pad from the previous call. It is seeded with pad one's state at
		/// construction so that a button already held when the screen appears is not taken as a new
		/// press.
		/// </summary>
		GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);

		ContentManager content;
		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;

		Texture2D appTex;
		Texture2D helpTex;
		Texture2D barTex;
		/// <summary>
		/// True while the help overlay is drawn. While it is set, A is ignored and Back dismisses
		/// the overlay instead of leaving the screen.
		/// </summary>
		bool help = true;
		Texture2D backhelpTex;

		AudioEngine audioEngine;
		WaveBank waveBank;
		SoundBank soundBank;

		/// <summary>
		/// Pad whose A and X presses are read. It is set to whichever pad pressed Back to close the
		/// help overlay.
		/// </summary>
		PlayerIndex controller = PlayerIndex.One;
		/// <summary>
		/// Last states of all four pads, used only to detect Back presses so that any player can
		/// close help or leave.
		/// </summary>
		GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
		GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
		GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
		GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

		#endregion

		#region Initialization

		public Ask()
		{
			
		}		
		/// <summary>
		/// The content manager is created once and reused if LoadContent runs again. The sound bank
		/// loaded here plays every cue this screen uses.
		/// </summary>
		public override void LoadContent()
		{
			if (content == null)
				content = new ContentManager(ScreenManager.Game.Services, "content");

			spriteBatch = ScreenManager.SpriteBatch;
			appTex = content.Load<Texture2D>("Ask//Ask");
			helpTex = content.Load<Texture2D>("Ask//AskHelp");
			barTex = content.Load<Texture2D>("Ask//AskBar");
			backhelpTex = content.Load<Texture2D>("backHelp");

			audioEngine = new AudioEngine("Content//AudioEngine.xgs");
			waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
			soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
		}
		public override void UnloadContent()
		{
			// Releases every texture loaded through this screen's content manager, including the
			// random pictures loaded in ControllerOne.
			content.Unload();
		}
		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			ControllerOne();
		}
		public void ControllerOne()
		{
			GamePadState gamestate = GamePad.GetState(controller);
			if (gamestate.IsButtonDown(Buttons.A) && previousgamestate.IsButtonUp(Buttons.A))
			{
				if (help == false)
				{
					soundBank.PlayCue("ask");
					Random aRandom = new Random();
					// The upper bound of Next is exclusive, so aNumber is 1 to 6 and exactly one
					// of the six branches below replaces the picture.
					int aNumber = aRandom.Next(1, 7);
					if (aNumber == 1)
						appTex = content.Load<Texture2D>("Ask//Ask1");
					if (aNumber == 2)
						appTex = content.Load<Texture2D>("Ask//Ask2");
					if (aNumber == 3)
						appTex = content.Load<Texture2D>("Ask//Ask3");
					if (aNumber == 4)
						appTex = content.Load<Texture2D>("Ask//Ask4");
					if (aNumber == 5)
						appTex = content.Load<Texture2D>("Ask//Ask5");
					if (aNumber == 6)
						appTex = content.Load<Texture2D>("Ask//Ask6");
				}
			}
			// X reopens the overlay at any time. The next Back on any pad then closes it and may
			// hand control to a different pad.
			if (gamestate.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X))
			{
				soundBank.PlayCue("help");
				help = true;
			}
			GamePadState P1 = GamePad.GetState(PlayerIndex.One);
			GamePadState P2 = GamePad.GetState(PlayerIndex.Two);
			GamePadState P3 = GamePad.GetState(PlayerIndex.Three);
			GamePadState P4 = GamePad.GetState(PlayerIndex.Four);
			// The else-if chain handles at most one pad's Back per call, checking pad one first.
			// All four previous states are overwritten below, so a Back pressed on pad two in the
			// same frame as pad one is never acted on.
			if (P1.IsButtonDown(Buttons.Back) && previousgamestate1.IsButtonUp(Buttons.Back))
			{
				soundBank.PlayCue("back");
				if (help == true)
				{
					help = false;
					controller = PlayerIndex.One;
				}
				else
				{
					// With help hidden, Back leaves the screen: the loading screen switches to a
					// background and the main menu, and the music volume is set to zero.
					LoadingScreen.Load(ScreenManager, false, null,new BackgroundScreen(),
						new MainMenuScreen());
					MediaPlayer.Volume = 0;
				}
			}
			else if (P2.IsButtonDown(Buttons.Back) && previousgamestate2.IsButtonUp(Buttons.Back))
			{
				soundBank.PlayCue("back");
				if (help == true)
				{
					help = false;
					controller = PlayerIndex.Two;
				}
				else
				{
					LoadingScreen.Load(ScreenManager, false, null,new BackgroundScreen(),
						new MainMenuScreen());
					MediaPlayer.Volume=0;
				}
			}
			else if (P3.IsButtonDown(Buttons.Back) && previousgamestate3.IsButtonUp(Buttons.Back))
			{
				soundBank.PlayCue("back");
				if (help == true)
				{
					help = false;
					controller = PlayerIndex.Three;
				}
				else
				{
					LoadingScreen.Load(ScreenManager, false, null,new BackgroundScreen(),
						new MainMenuScreen());
					MediaPlayer.Volume=0;
				}
			}
			else if (P4.IsButtonDown(Buttons.Back) && previousgamestate4.IsButtonUp(Buttons.Back))
			{
				soundBank.PlayCue("back");
				if (help == true)
				{
					help = false;
					controller = PlayerIndex.Four;
				}
				else
				{
					LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(),
						new MainMenuScreen());
					MediaPlayer.Volume = 0;
				}
			}
			// States are saved only after all checks so that each press acts once. Without this,
			// the action would repeat on every frame the button is held.
			previousgamestate = gamestate;
			previousgamestate1 = P1;
			previousgamestate2 = P2;
			previousgamestate3 = P3;
			previousgamestate4 = P4;
		}
		public override void Draw(GameTime gameTime)
		{
			// The picture, the help backdrop and the help image are stretched to 800 by 800, and
			// the bar covers the top 100 pixels. Sprites drawn later cover earlier ones, so the
			// overlay sits on top whenever help is set.
			Rectangle  fullscreen= new Rectangle(0,0,800,800);
			Color backgroundColor = Color.White;

			ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0, 0);
			spriteBatch.Begin();
			spriteBatch.Draw(appTex, fullscreen, backgroundColor);
			spriteBatch.Draw(barTex, new Rectangle(0, 0, 800, 100), backgroundColor);
			if (help)
			{
				spriteBatch.Draw(backhelpTex,fullscreen,backgroundColor);
				spriteBatch.Draw(helpTex, fullscreen, backgroundColor);
			}
			spriteBatch.End();
			base.Draw(gameTime);
		}
		#endregion
	}
}
