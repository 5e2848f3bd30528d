#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class GameStateManagementGame : Game
    {
        // Default resource names.
        static readonly string[] preloadAssets =
        {
            "gradient",
        };

        GraphicsDeviceManager graphics;
        

        ScreenManager screenManager;

        public GameStateManagementGame()
        {
            // Asset names passed to Content.Load are relative to this folder.
            Content.RootDirectory = "Content";

            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));

            graphics = new GraphicsDeviceManager(this);
            // Screens draw full-screen rectangles of 1000x800, so they assume this size.
            graphics.PreferredBackBufferWidth = 1000;
            graphics.PreferredBackBufferHeight = 800;        

            // Create the screen manager component.
            screenManager = new ScreenManager(this);

            Components.Add(screenManager);

            // Activate the first screens.

            screenManager.AddScreen(new BackgroundScreen(), null);
            screenManager.AddScreen(new MainMenuScreen(true), null);
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Preloading means the first screen that uses these assets finds them already loaded.
            foreach (string asset in preloadAssets)
            {
                Content.Load<object>(asset);
            }

        }


        protected override void Draw(GameTime gameTime)
        {
            // The frame is cleared before base.Draw lets the components draw over it.
            graphics.GraphicsDevice.Clear(Color.Black);

            // Tell the base Game class to draw itself, which means calling all of
            // its visible Drawable GameComponents' Draw methods.  This is the method
            // that will trigger our other game components to be asked to draw.
            base.Draw(gameTime);
        }
    }
}
