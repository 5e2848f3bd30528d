using EasyStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;



namespace GameStateManagement
{
    class PressStartScreen : MenuScreen
    {
        #region Fields

        IAsyncSaveDevice saveDevice;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public PressStartScreen()
            : base("Start")
        {
            // Create our menu entries.
            MenuEntry buttonMenuEntry = new MenuEntry("Press Start");

            // Hook up menu event handlers.
            buttonMenuEntry.Selected += StartMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(buttonMenuEntry);
        }


        #endregion

        #region Handle Input

        void StartMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            PromptMe();
        }


        /// <summary>
        /// Runs inside the menu selection handler and does not return until some pad holds Start or
        /// A.
        /// </summary>
        void PromptMe()
        {
            
            EasyStorageSettings.SetSupportedLanguages(Language.English);
            int index = -1;

            while(index == -1)
            {
                // All four pads are checked without breaking out of the loop. If several are
                // pressed, the highest index is the one bound to LogicalGamerIndex.One.
                for (int i = 0; i < 4; i++)
                {
                    if (GamePad.GetState((PlayerIndex)i).Buttons.Start == ButtonState.Pressed)
                    {
                        LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, (PlayerIndex)i);
                        index = i;
                    }else if(GamePad.GetState((PlayerIndex)i).Buttons.A == ButtonState.Pressed){
                        LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, (PlayerIndex)i);
                        index = i;
                    }
                }
            }
            
            SharedSaveDevice SaveDevice = new SharedSaveDevice();
            // Add it to the Components list to give it access to the Update method.
            ScreenManager.Game.Components.Add(SaveDevice);
            saveDevice = SaveDevice;

            // Handle the event of the user cancelling the selector.
            SaveDevice.DeviceSelectorCanceled +=
                (s, e) => e.Response = SaveDeviceEventResponse.Force;

            // Handle the event of the user disconnecting their device.
            SaveDevice.DeviceDisconnected +=
                (s, e) => e.Response = SaveDeviceEventResponse.Force;

            // Prompt for a device on the first Update we can.
            SaveDevice.PromptForDevice();
            // The prompt only happens on a later Update, so attaching this handler after
            // PromptForDevice still catches the selection.
            SaveDevice.DeviceSelected += (s, e) =>
                {
                    // Let the game know what the selected drive is.
                    Global.SaveDevice = (SaveDevice)s;

                    // The main menu is only pushed while no level exists. Choosing a device again
                    // during play does not reopen it.
                    if (GameplayScreen.level == null)
                    {
                        ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                    }
                };


            ScreenManager.Game.Components.Add(new GamerServicesComponent(ScreenManager.Game));
        }
        #endregion
    }
}
