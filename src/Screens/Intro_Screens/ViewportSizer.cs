/*
 * A calibration screen where the D-pad on any of the four gamepads widens or narrows the margins
 * around the play area, shown as a framed rectangle. Each Update turns WidthPercent and
 * HeightPercent into the static bounds xminpos, xmaxpos, yminpos and ymaxpos that gameplay code
 * reads. Pressing Start on any pad begins the storage-device prompt, once only. When a device is
 * selected, the saved high score, options and challenges are loaded, and smaller fonts are chosen
 * for wide margins. The background and main menu screens are then added for the player on that
 * pad.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using EasyStorage;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Lets the player fit the play area to the visible part of the screen,
    /// then asks for a storage device before moving on to the menus.
    /// </summary>
    class ViewportSizer : GameScreen
    {
        ContentManager content;
        PlayerIndex pindex;
        Viewport viewport;

        /// <summary>
        /// Margin on each side as a fraction of the viewport. The D-pad keeps each value between
        /// about 0 and 0.151, in steps of 0.001.
        /// </summary>
        public static float HeightPercent = 0.15f;
        public static float WidthPercent = 0.15f;

        IAsyncSaveDevice saveDevice;
        private Texture2D DebugTexture;

        /// <summary>
        /// Recomputed on every Update. The max bounds mirror the min ones, so opposite sides get
        /// equal margins.
        /// </summary>
        public static int xminpos;
        public static int xmaxpos;
        public static int yminpos;
        public static int ymaxpos;

        SpriteFont font;

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            viewport = ScreenManager.GraphicsDevice.Viewport;

            DebugTexture = new Texture2D
                (ScreenManager.GraphicsDevice, 1, 1);

            DebugTexture.SetData<Color>(new Color[] { Color.White });

            font = content.Load<SpriteFont>("gamefont");
        }

        /// <summary>
        /// Guards PromptMe so the storage prompt runs only once, even while Start stays held across
        /// updates.
        /// </summary>
        private bool DONEDAMMIT = false;

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);

            if (IsActive)
            {
                GamePadState gamePadState = GamePad.GetState(PlayerIndex.One);
                GamePadState gamePadState2 = GamePad.GetState(PlayerIndex.Two);
                GamePadState gamePadState3 = GamePad.GetState(PlayerIndex.Three);
                GamePadState gamePadState4 = GamePad.GetState(PlayerIndex.Four);

                if (gamePadState.IsButtonDown(Buttons.DPadLeft) || gamePadState2.IsButtonDown(Buttons.DPadLeft) || gamePadState3.IsButtonDown(Buttons.DPadLeft) || gamePadState4.IsButtonDown(Buttons.DPadLeft))
                {
                    // Left widens the horizontal margin. The check comes before the add, so the
                    // value can end just above 0.15. Held at 60 updates per second, it changes by
                    // 0.06 per second.
                    if (WidthPercent <= 0.15f)  {
                        WidthPercent += 0.001f;
                    }
                }

                if (gamePadState.IsButtonDown(Buttons.DPadRight) || gamePadState2.IsButtonDown(Buttons.DPadRight) || gamePadState3.IsButtonDown(Buttons.DPadRight) || gamePadState4.IsButtonDown(Buttons.DPadRight))
                {
                    // Right narrows the horizontal margin until it reaches zero or below.
                    if (WidthPercent > 0.00f) {
                        WidthPercent -= 0.001f;
                    }
                }

                if (gamePadState.IsButtonDown(Buttons.DPadUp) || gamePadState2.IsButtonDown(Buttons.DPadUp) || gamePadState3.IsButtonDown(Buttons.DPadUp) || gamePadState4.IsButtonDown(Buttons.DPadUp)) 
                {
                    // Up and Down work the same way on the vertical margin.
                    if (HeightPercent <= 0.15f) {
                        HeightPercent += 0.001f;
                    }
                }

                if (gamePadState.IsButtonDown(Buttons.DPadDown) || gamePadState2.IsButtonDown(Buttons.DPadDown) || gamePadState3.IsButtonDown(Buttons.DPadDown) || gamePadState4.IsButtonDown(Buttons.DPadDown))
                {
                    if (HeightPercent > 0.00f) {
                        HeightPercent -= 0.001f;
                    }
                }

                 // Pads are tried in order from one to four. The first pad with Start down becomes
                 // pindex, the player given control of the menus.
                 if (gamePadState.IsButtonDown(Buttons.Start)) {
                     if (!(DONEDAMMIT))
                     {
                         pindex = PlayerIndex.One;
                         PromptMe();
                     }
                 }

                 else if (gamePadState2.IsButtonDown(Buttons.Start))
                 {
                     if (!DONEDAMMIT)
                     {
                         pindex = PlayerIndex.Two;
                         PromptMe();
                     }
                 }

                 else if (gamePadState3.IsButtonDown(Buttons.Start))
                 {
                     if (!DONEDAMMIT)
                     {
                         pindex = PlayerIndex.Three;
                         PromptMe();
                     }
                 }

                 else if (gamePadState4.IsButtonDown(Buttons.Start))
                 {
                     if (!DONEDAMMIT)
                     {
                         pindex = PlayerIndex.Four;
                         PromptMe();
                     }
                 }
                
            }

            // Runs whether or not the screen is active. At 1280x720 and 0.15 this gives xminpos
            // 192, xmaxpos 1088, yminpos 108 and ymaxpos 612.
            xminpos = (int)(viewport.Width * WidthPercent);
            yminpos = (int)(viewport.Height * HeightPercent);

            xmaxpos = viewport.Width - xminpos;
            ymaxpos = viewport.Height - yminpos;
        }

        /// <summary>
        /// Draws the sizing screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            ScreenManager.GraphicsDevice.Clear(Color.Black);

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            spriteBatch.Draw(DebugTexture, new Rectangle(xminpos, yminpos, xmaxpos - xminpos, ymaxpos - yminpos), new Color(0, 193, 43));

            // The blue rectangle is 3 pixels inside the green one, leaving a 3-pixel green frame
            // along the bounds.
            spriteBatch.Draw(DebugTexture, new Rectangle(xminpos + 3, yminpos + 3, xmaxpos - xminpos - 6, ymaxpos - yminpos - 6), new Color(0, 71, 136));

            // The prompt is centred on the full viewport, not on the bounds.
            spriteBatch.DrawString(font, "Use the Dpad to resize the screen borders\nuntil you can see no black then press start\nto continue.", new Vector2((viewport.Width - font.MeasureString("Use the Dpad to resize the screen borders\nuntil you can see no black then press start\nto continue.").X) / 2, (viewport.Height - font.MeasureString("Use the Dpad to resize the screen borders\nuntil you can see no black then press start\nto continue.").Y) / 2), new Color(255, 96, 00));

            spriteBatch.End();
        }

        void PromptMe()
        {
            // Set first, so later Start presses do nothing.
            DONEDAMMIT = true;
            // A real game should set languages at startup, but since we also
            // want to make this sample easy to port to other platforms, we
            // will just do it lazily.
            EasyStorageSettings.SetSupportedLanguages(Language.English);

            // Create our save device and hook into its events.
            SharedSaveDevice device = new SharedSaveDevice();
            // Added as a game component so the game updates it.
            ScreenManager.Game.Components.Add(device);
            saveDevice = device;
            
            // Force the player to choose a device if the selector is canceled
            // or the chosen device is disconnected.
            device.DeviceSelectorCanceled += (s, e) => e.Response = SaveDeviceEventResponse.Force;
            device.DeviceDisconnected += (s, e) => e.Response = SaveDeviceEventResponse.Force;

            device.PromptForDevice();
            device.DeviceSelected += (s, e) =>
            {
                // The selected device becomes Global.SaveDevice before the saved data is loaded.
                Global.SaveDevice = (SaveDevice)s;

                HighScore.LoadHighScore();
                OptionsMenuScreen.LoadOptions();
                Challenges.LoadChallenges();

                // If either margin is above 5%, the small description and Xirod fonts replace the
                // regular ones.
                if (HeightPercent > 0.05 || WidthPercent > 0.05)
                    ScreenManager.DescFont = ScreenManager.SmallDescFont;

                if (HeightPercent > 0.05 || WidthPercent > 0.05)
                    ScreenManager.XirodFont = ScreenManager.SmallXirodFont;

                MusicPlayer.PlayMusic();

                // The menus are given to the pad that pressed Start.
                this.ScreenManager.AddScreen(new BackgroundScreen(), pindex);
                this.ScreenManager.AddScreen(new MainMenuScreen(), pindex);
            };
            
        }


    }
}
