namespace GameStateManagement
{
    /// <summary>
    /// The hub: the twelve games and apps on the MenuScreen's 4x3 grid.
    /// Each entry opens its screen through the loading screen.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// The hub without the Velvania intro, as the screens return to it.
        /// </summary>
        public MainMenuScreen()
            : this(false)
        {
        }

        /// <summary>
        /// Fills in the menu; show plays the Velvania intro first.
        /// </summary>
        public MainMenuScreen(bool show)
            : base("Velvania", show)
        {
            string[] labels =
            {
                "Zombie Outbreak", "Lawn Runner", "Snake", "Orb Towers",
                "TNEG", "Gravity Runner", "Finish", "Drums",
                "Draw", "Password", "Truth or Dare", "Velvania",
            };

            foreach (string label in labels)
                MenuEntries.Add(new MenuEntry(label));

            MenuEntries[0].Selected += (sender, e) => Open(e, new Game1());
            MenuEntries[1].Selected += (sender, e) => Open(e, new LawnRunner());
            MenuEntries[2].Selected += (sender, e) => Open(e, new Snake());
            MenuEntries[3].Selected += (sender, e) => Open(e, new OrbTowers());
            MenuEntries[4].Selected += (sender, e) => Open(e, new TNEG());
            MenuEntries[5].Selected += (sender, e) => Open(e, new GravityRunner());
            MenuEntries[6].Selected += (sender, e) => Open(e, new Finish3());
            MenuEntries[7].Selected += (sender, e) => Open(e, new Drums());
            MenuEntries[8].Selected += (sender, e) => Open(e, new Draw360());
            MenuEntries[9].Selected += (sender, e) => Open(e, new Password());
            MenuEntries[10].Selected += (sender, e) => Open(e, new TruthOrDare());
            MenuEntries[11].Selected += (sender, e) => Open(e, new VelvaniaVG());
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Opens the chosen game or app in place of the hub.
        /// </summary>
        void Open(PlayerIndexEventArgs e, GameScreen screen)
        {
            LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, screen);
        }

        #endregion
    }
}
