/*
 * Runs a screen that pages through three pictures with left and right on the d-pad or left stick,
 * wrapping at both ends. A help overlay is shown first. Pressing Back on any of the four pads
 * hides it and makes that pad the one whose paging and X presses are read. Each Update compares
 * the current pad states with those saved on the previous call, so a held button acts only once,
 * then saves them. Back with the overlay hidden loads the main menu and sets the music volume to
 * zero.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
#endregion

namespace GameStateManagement
{	
	public class Formula : GameScreen
	{
		#region Fields

		/// <summary>
		/// Previous state of the active pad. It is seeded at construction so that a button held on
		/// entry is not read as a fresh press.
		/// </summary>
		GamePadState previousgamestate = GamePad.GetState(PlayerIndex.One);

		ContentManager content;
		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		SpriteFont font;

		Texture2D appTex;
		Texture2D helpTex;
		bool appPage = true;
		string appName = "Buzzer";

		AudioEngine audioEngine;
		WaveBank waveBank;
		SoundBank soundBank;

		Texture2D barTex;
		Rectangle seclectIconRect = new Rectangle(125, 150, 100, 100);
		Rectangle CALCseclectIconRect = new Rectangle(372, 560, 50, 50);
		Texture2D selectIcon;
		/// <summary>
		/// Starts true, so the overlay shows and paging is blocked until some pad presses Back.
		/// </summary>
		bool help = true;
		/// <summary>
		/// Index of the picture shown: 1 is Formula, 2 is Formula2 and 3 is Formula3. Every paging
		/// step leaves it in the range 1 to 3.
		/// </summary>
		int count = 1;
		Texture2D backhelpTex;

		float stopWatchmili = 0;
		float stopWatchsec = 0;
		float stopWatchmin = 0;
		bool abool = false;

		int hour = 0;
		int minute = 0;
		int second = 0;
		int day = 0;
		int year = 0;
		float float1 = 0;
		float float2 = 0;
		string monthName = "";
		string string2 = "";
		bool bool2 = false;

		PlayerIndex controller = PlayerIndex.One;
		/// <summary>
		/// Last states of all four pads, used only to detect Back so that any player can dismiss
		/// help or leave.
		/// </summary>
		GamePadState previousgamestate1 = GamePad.GetState(PlayerIndex.One);
		GamePadState previousgamestate2 = GamePad.GetState(PlayerIndex.Two);
		GamePadState previousgamestate3 = GamePad.GetState(PlayerIndex.Three);
		GamePadState previousgamestate4 = GamePad.GetState(PlayerIndex.Four);

		#endregion

		#region Initialization

		public Formula()
		{
			
		}		
		/// <summary>
		/// The content manager is created once and reused on later loads. The sound bank created
		/// here supplies the move, help and back cues.
		/// </summary>
		public override void LoadContent()
		{
			if (content == null)
				content = new ContentManager(ScreenManager.Game.Services, "content");

			spriteBatch = ScreenManager.SpriteBatch;
			appTex = content.Load<Texture2D>("Formula//Formula");
			helpTex = content.Load<Texture2D>("Formula//FormulaHelp");
			barTex = content.Load<Texture2D>("Formula//FormulaBar");
			backhelpTex = content.Load<Texture2D>("backHelp");
			selectIcon = content.Load<Texture2D>("SelectIcon");
			font = content.Load<SpriteFont>("battlefont");

			audioEngine = new AudioEngine("Content//AudioEngine.xgs");
			waveBank = new WaveBank(audioEngine, "Content//Wave Bank.xwb");
			soundBank = new SoundBank(audioEngine, "Content//Sound Bank.xsb");
		}
		public override void UnloadContent()
		{
			content.Unload();
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			ControllerOne();
		}
		public void ControllerOne()
		{
			GamePadState gamestate = GamePad.GetState(controller);
			// Paging runs only with the overlay hidden, so presses made behind the help image do
			// not change the picture.
			if (help == false)
			{
				// && binds tighter than ||, so this is true when either the d-pad or the stick has
				// just moved right. If both move in the same frame, count still advances only
				// once.
				if (gamestate.IsButtonDown(Buttons.DPadRight) && previousgamestate.IsButtonUp(Buttons.DPadRight)||
					gamestate.IsButtonDown(Buttons.LeftThumbstickRight)&& previousgamestate.IsButtonUp(Buttons.LeftThumbstickRight))
				{
					soundBank.PlayCue("move");
					count++;
					if (count == 2)
					{
						appTex = content.Load<Texture2D>("Formula//Formula2");
					}
					else if (count == 3)
					{
						appTex = content.Load<Texture2D>("Formula//Formula3");
					}
					else if (count == 4)
					{
						// Stepping right from 3 gives 4, which loads the first picture and resets
						// count to 1. This closes the cycle 1, 2, 3, 1.
						appTex = content.Load<Texture2D>("Formula//Formula");
						count = 1;
					}
				}
				else if (gamestate.IsButtonDown(Buttons.DPadLeft) && previousgamestate.IsButtonUp(Buttons.DPadLeft) ||
						 gamestate.IsButtonDown(Buttons.LeftThumbstickLeft) && previousgamestate.IsButtonUp(Buttons.LeftThumbstickLeft))
				{
					soundBank.PlayCue("move");
					count--;
					// Stepping left from 1 gives 0, which wraps count to 3 and shows the third
					// picture. From 3 a left step goes to 2, then to 1.
					if (count == 0)
					{
						count = 3;
						appTex = content.Load<Texture2D>("Formula//Formula3");
					}
					else if (count == 1)
					{
						appTex = content.Load<Texture2D>("Formula//Formula");
					}
					else if (count == 2)
					{
						appTex = content.Load<Texture2D>("Formula//Formula2");
					}
				}
			}
			// X is checked on every call, even while help is already shown, and plays the help cue
			// on each press.
			if (gamestate.IsButtonDown(Buttons.X) && previousgamestate.IsButtonUp(Buttons.X))
			{
				help = true;
				soundBank.PlayCue("help");
			}
			GamePadState P1 = GamePad.GetState(PlayerIndex.One);
			GamePadState P2 = GamePad.GetState(PlayerIndex.Two);
			GamePadState P3 = GamePad.GetState(PlayerIndex.Three);
			GamePadState P4 = GamePad.GetState(PlayerIndex.Four);
			// Only one pad's Back is handled per call, with pad one checked first. Because every
			// previous state is overwritten below, a simultaneous Back on another pad is dropped
			// rather than deferred to the next call.
			if (P1.IsButtonDown(Buttons.Back) && previousgamestate1.IsButtonUp(Buttons.Back))
			{
				soundBank.PlayCue("back");
				// The first Back closes help and binds control to the pressing pad. A later Back,
				// with help hidden, returns to the main menu.
				if (help == true)
				{
					help = false;
					controller = PlayerIndex.One;
				}
				else
				{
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
			// Saving the states after every check is what makes presses edge-triggered. Without
			// it, a held direction would page on every frame.
			previousgamestate = gamestate;
			previousgamestate1 = P1;
			previousgamestate2 = P2;
			previousgamestate3 = P3;
			previousgamestate4 = P4;
		}
		public override void Draw(GameTime gameTime)
		{
			// Everything except the 800 by 100 bar is stretched to 800 by 800. Draw order puts the
			// bar over the picture and the help backdrop and image over both.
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
