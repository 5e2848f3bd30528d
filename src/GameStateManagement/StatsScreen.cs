/*
 * Keeps a level from 0 to 5 for strength, speed and recharge and lets the player spend stat points
 * to raise them, then applies them to the player. Selecting one of the three entries with
 * Direction "up" raises that level by one and takes one point from the player's remaining pool;
 * selecting Accept converts each level into a player value and closes the screen. The player is
 * held in a field set by setPlayer, which must happen before any entry is selected or the screen
 * is drawn, because the handlers and Draw read from it. LoadContent loads the textures and font
 * that Draw uses to show each level as a row of five pips.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace GameStateManagement
{
    /// <summary>
    /// Lets the player spend remaining stat points on strength,
    /// speed and recharge.
    /// </summary>
    class StatsScreen : MenuScreen
    {
        /// <summary>
        /// The entries are added in this order, with done last, so the menu lists strength, speed,
        /// recharge and then Accept.
        /// </summary>
        MenuEntry strength;
        MenuEntry speed;
        MenuEntry recharge;


        MenuEntry done;

        ContentManager content;

        Vector2 origin;
        Vector2 itemOrigin;

        Texture2D background;
        SpriteFont Font;
        Texture2D windowPane;

        Texture2D statPointOn;
        Texture2D statPointOff;

        /// <summary>
        /// Levels run from 0 to 5; the handlers stop raising a level once it reaches 5.
        /// </summary>
        int strengthStat;
        int speedStat;
        int chargeTimeStat;
        /// <summary>
        /// Stays null until setPlayer is called.
        /// </summary>
        Player player;

        /// <summary>
        /// Constructor.
        /// </summary>
        public StatsScreen(int str, int spd, int chg)
            : base("Stats")
        {
            // Create our menu entries.
            strength = new MenuEntry(string.Empty);
            speed = new MenuEntry(string.Empty);
            recharge = new MenuEntry(string.Empty);


            done = new MenuEntry(string.Empty);

            // Hook up menu event handlers.
            strength.Selected += StrengthMenuEntrySelected;
            speed.Selected += SpeedMenuEntrySelected;
            recharge.Selected += RechargeMenuEntrySelected;

            done.Selected += DoneMenuEntrySelected;

            strength.Text = "Strength";
            speed.Text = "Speed";
            recharge.Text = "Recharge";
            done.Text = "Accept";

            // Add entries to the menu.
            MenuEntries.Add(strength);
            MenuEntries.Add(speed);
            MenuEntries.Add(recharge);
            MenuEntries.Add(done);

            // The starting levels are copied as given; a level outside 0 to 5 matches no branch in
            // the set methods, so the matching player value is left unchanged on Accept.
            speedStat = spd;
            strengthStat = str;
            chargeTimeStat = chg;
        }

        /// <summary>
        /// Call this after construction and before the screen receives input or draws.
        /// </summary>
        public void setPlayer(Player player)
        {
            this.player = player;
        }

        void StrengthMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Increment Strength
            if (strength.Direction == "up" && strengthStat < 5 && player.getRemainingStatPoints() > 0)
            {
                // A level can only rise here, never fall. For example, level 4 with 2 points left
                // becomes level 5 with 1 point left, and a further selection does nothing.
                strengthStat = strengthStat + 1;
                // All three entries draw from the same pool on the player, so total raises across
                // the stats are limited by that pool.
                player.setRemainingStatPoints(player.getRemainingStatPoints() - 1);


                // The cue plays only when a point was actually spent.
                SFXScreen.soundBank.PlayCue("AttributeSelect");
            }


        }

        void SpeedMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Increment Speed
            if (speed.Direction == "up" && speedStat < 5 && player.getRemainingStatPoints() > 0)
            {
                speedStat = speedStat + 1;
                player.setRemainingStatPoints(player.getRemainingStatPoints() - 1);
                SFXScreen.soundBank.PlayCue("AttributeSelect");
            }
        }

        void RechargeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Recharge -> Faster
            if (recharge.Direction == "up" && chargeTimeStat < 5 && player.getRemainingStatPoints() > 0)
            {
                // A higher recharge level later maps to a shorter charge time.
                chargeTimeStat = chargeTimeStat + 1;
                player.setRemainingStatPoints(player.getRemainingStatPoints() - 1);
                SFXScreen.soundBank.PlayCue("AttributeSelect");
            }
        }

        void DoneMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Each stat is applied independently, so the order of these calls does not matter; the
            // screen exits only after all three are set.
            setStrength();
            setSpeed();
            setChargeTime();

            ExitScreen();
        }

        private void setChargeTime()
        {
            // Charge time is 12000 minus 2000 per level: level 0 gives 12000, level 3 gives 6000
            // and level 5 gives 2000.
            if (chargeTimeStat == 0)
            {
                player.setChargeTime(12000f);
            }
            else if (chargeTimeStat == 1)
            {
                player.setChargeTime(10000f);
            }
            else if (chargeTimeStat == 2)
            {
                player.setChargeTime(8000f);
            }
            else if (chargeTimeStat == 3)
            {
                player.setChargeTime(6000f);
            }
            else if (chargeTimeStat == 4)
            {
                player.setChargeTime(4000f);
            }
            else if (chargeTimeStat == 5)
            {
                player.setChargeTime(2000f);
            }
        }

        private void setStrength()
        {
            // Strength is the level plus one, so level 0 gives 1 and level 5 gives 6.
            if (strengthStat == 0)
            {
                player.setStrength(1);
            }
            else if (strengthStat == 1)
            {
                player.setStrength(2);
            }
            else if (strengthStat == 2)
            {
                player.setStrength(3);
            }
            else if (strengthStat == 3)
            {
                player.setStrength(4);
            }
            else if (strengthStat == 4)
            {
                player.setStrength(5);
            }
            else if (strengthStat == 5)
            {
                player.setStrength(6);
            }
        }

        private void setSpeed()
        {
            // Speed is 10 plus 2 per level, so level 3 gives 16 and level 5 gives 20.
            if (speedStat == 0)
            {
                player.setSpeed(10);
            }
            else if (speedStat == 1)
            {
                player.setSpeed(12);
            }
            else if (speedStat == 2)
            {
                player.setSpeed(14);
            }
            else if (speedStat == 3)
            {
                player.setSpeed(16);
            }
            else if (speedStat == 4)
            {
                player.setSpeed(18);
            }
            else if (speedStat == 5)
            {
                player.setSpeed(20);
            }
        }


        // Function to Load Screen
        public override void LoadContent()
        {
            // The manager is created only once, so a repeated LoadContent reuses it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            // Load the background
            background = content.Load<Texture2D>("Backgrounds/StarBackground");

            // Load Font for text
            Font = content.Load<SpriteFont>("gameFont");

            // Load WindowPane
            windowPane = content.Load<Texture2D>("Windows/Medium Window Pane");

            // Origin
            origin = new Vector2(640 - windowPane.Width / 2, 360 - windowPane.Height / 2);

            // Stat Symbols
            statPointOff = content.Load<Texture2D>("Misc/statpoint");
            statPointOn = content.Load<Texture2D>("Misc/statpointON");
        }

        // Function to Unload Content
        public override void UnloadContent()
        {
            // Releases everything loaded through this screen's manager.
            content.Unload();
        }


        // Function to Draw
        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Recomputed each frame the same way as origin, which centres the pane on the point
            // (640, 360).
            itemOrigin = new Vector2(640 - windowPane.Width / 2, 360 - windowPane.Height / 2);

            spriteBatch.Begin();

            spriteBatch.Draw(background, new Vector2(0, 0), Color.White);

            // Draw Window Pane
            spriteBatch.Draw(windowPane, origin, Color.White);
            


            // The origin is half the size of the word "Skills", so that word's midpoint, not the
            // whole string's, is placed at x = 640.
            Vector2 titleOrigin = Font.MeasureString("Skills") / 2;
            spriteBatch.DrawString(Font, "Skills    Left : " + player.getRemainingStatPoints(), new Vector2(640, itemOrigin.Y + 40), Color.White, 0,
                titleOrigin, 1, SpriteEffects.None, 0.5f);

            Vector2 doneOrigin = Font.MeasureString("Done") / 2;


            for (int i = 0; i < 3; i++)
            {
                // Each row draws five pips, filled ones for reached levels and red-tinted empty
                // ones for the rest, at x = 575 + 70 times the index. For example, strength level
                // 2 draws filled pips at 575 and 645 and empty ones at 715, 785 and 855; rows sit
                // at y = 260, 330 and 400 for strength, speed and recharge.
                for (int j = 0; j < strengthStat; j++)
                {
                    spriteBatch.Draw(statPointOn, new Vector2(575 + 70 * j, 260), Color.White);


                }
                for (int l = strengthStat; l < 5; l++)
                {
                    spriteBatch.Draw(statPointOff, new Vector2(575 + 70 * l, 260), Color.Red);


                }
                for (int k = 0; k < speedStat; k++)
                {
                    spriteBatch.Draw(statPointOn, new Vector2(575 + 70 * k, 330), Color.White);


                }
                for (int l = speedStat; l < 5; l++)
                {
                    spriteBatch.Draw(statPointOff, new Vector2(575 + 70 * l, 330), Color.Red);


                }
                for (int k = 0; k < chargeTimeStat; k++)
                {
                    spriteBatch.Draw(statPointOn, new Vector2(575 + 70 * k, 400), Color.White);


                }
                for (int l = chargeTimeStat; l < 5; l++)
                {
                    spriteBatch.Draw(statPointOff, new Vector2(575 + 70 * l, 400), Color.Red);


                }
            }

            spriteBatch.End();

            // Called last, so whatever the base menu draws lands over the background, pane and
            // pips.
            base.Draw(gameTime);
        }


        


    }
}
