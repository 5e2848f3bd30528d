/*
 * Shows one of seven help images over a star background, chosen through a menu of seven blank
 * entries. Each entry's Selected handler stores a number from 0 to 6 in selection, and Draw reads
 * that number every frame to pick which window texture to draw at (240, 120). Entries are added in
 * the same order as those numbers, so the entry at menu position n sets selection to n. All
 * textures come from this screen's own ContentManager in LoadContent, which must run before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GameStateManagement
{
    class HelpScreen : MenuScreen
    {

        MenuEntry HelpControllerMenuEntry;
        MenuEntry HelpItemsMenuEntry;
        MenuEntry HelpControllerMenuEntry2;
        MenuEntry HelpSkillsEntry;
        MenuEntry BrickBreakdown;
        MenuEntry PaddleAbilities1;
        MenuEntry PaddleAbilities2;
        bool isControllerScreen = true;
        private Texture2D controllerWindow;
        private Texture2D controllerWindow2;
        private Texture2D itemWindow;
        private Texture2D background;
        private Texture2D skillsWindow;
        private Texture2D brickBreakdownScreen;
        private Texture2D paddleAbilities1;
        private Texture2D paddleAbilities2;
        public ContentManager content;
        bool isItemScreen;
        private Vector2 helpOrigin;
        /// <summary>
        /// Index of the help image to draw. It starts at 0, so the first controller page shows
        /// before anything is selected. A value outside 0–6 would draw only the background.
        /// </summary>
        int selection;

        public HelpScreen()
            : base("Help", false)
        {
            
            // The entries have empty text, so the menu shows no labels. Only the handlers wired
            // below tie each entry to a page.
            HelpControllerMenuEntry = new MenuEntry(string.Empty);
            HelpControllerMenuEntry2 = new MenuEntry(string.Empty);
            HelpItemsMenuEntry = new MenuEntry(string.Empty);
            HelpSkillsEntry = new MenuEntry(string.Empty);
            BrickBreakdown = new MenuEntry(string.Empty);
            PaddleAbilities1 = new MenuEntry(string.Empty);
            PaddleAbilities2 = new MenuEntry(string.Empty);
            HelpControllerMenuEntry.Selected += HelpControllerMenuEntrySelected;
            HelpItemsMenuEntry.Selected += HelpItemsMenuEntrySelected;
            HelpSkillsEntry.Selected += HelpSkillsEntrySelected;
            HelpControllerMenuEntry2.Selected += HelpControllerMenuEntrySelected2;
            BrickBreakdown.Selected += BrickBreakdownMenuEntrySelected;
            PaddleAbilities1.Selected += PaddleAbilities1MenuEntrySelected;
            PaddleAbilities2.Selected += PaddleAbilities2MenuEntrySelected;
            // Adding order sets menu position: controller 0, controller page two 1, skills 2,
            // paddle abilities 3 and 4, brick breakdown 5, items 6. Each position matches the
            // selection value its handler writes.
            MenuEntries.Add(HelpControllerMenuEntry);
            MenuEntries.Add(HelpControllerMenuEntry2);
            MenuEntries.Add(HelpSkillsEntry);
            MenuEntries.Add(PaddleAbilities1);
            MenuEntries.Add(PaddleAbilities2);
            MenuEntries.Add(BrickBreakdown);
            MenuEntries.Add(HelpItemsMenuEntry);
        }

        
       /// <summary>
       /// The selection handlers only record a page number; the page changes on the next Draw that
       /// reads it.
       /// </summary>
       public void PaddleAbilities1MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.selection = 3;
        }
        
        public void PaddleAbilities2MenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.selection = 4;
        }

        


       public void BrickBreakdownMenuEntrySelected(object sender, PlayerIndexEventArgs e)
       {
           this.selection = 5;
       }



        public void HelpControllerMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.selection = 0;
        }

        public void HelpItemsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.selection = 6;
        }

        public void HelpControllerMenuEntrySelected2(object sender, PlayerIndexEventArgs e)
        {
            this.selection = 1;
        }

        public void HelpSkillsEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.selection = 2;
        }

        public override void LoadContent()
        {
            // Creates the manager only when it is missing. Because content is public, a manager
            // assigned from outside is used instead.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            // All eight textures are loaded up front, so switching pages never loads anything
            // during Draw.
            this.controllerWindow = content.Load<Texture2D>("Windows/" + "Controller Screen");
            this.itemWindow = content.Load<Texture2D>("Windows/" + "Item Screen");
            this.background = content.Load<Texture2D>("Backgrounds/" + "StarBackground");
            this.controllerWindow2 = content.Load<Texture2D>("Windows/" + "Controller Screen2");
            this.skillsWindow = content.Load<Texture2D>("Windows/" + "SkillExplanation");
            this.brickBreakdownScreen = content.Load<Texture2D>("Windows/" + "Brick Breakdown Screen");
            this.paddleAbilities1 = content.Load<Texture2D>("Windows/" + "Paddle Abilities part1");
            this.paddleAbilities2 = content.Load<Texture2D>("Windows/" + "Paddle Abilities part2");
        }

        public override void UnloadContent()
        {
            // Unloading the manager releases all eight textures together, so Draw must not run
            // after this.
            content.Unload();
        }

        //Drawing the help menu with the appropriate backgrounds based off the selection
        public override void Draw(GameTime gameTime)
        {
           GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
           SpriteFont testFont = this.ScreenManager.Font;
            helpOrigin = new Vector2(240, 120);
           spriteBatch.Begin();


            // The background is drawn first so the selected window lands on top of it. Each
            // selection value matches exactly one branch below, so their order does not matter.
            spriteBatch.Draw(background, new Vector2(0, 0), Color.White);
            if (this.selection == 0)
            {
                spriteBatch.Draw(controllerWindow, helpOrigin, Color.White);
            }

             else if (this.selection == 2)
             {
                 spriteBatch.Draw(skillsWindow, helpOrigin, Color.White);
             }

             else if (this.selection == 1)
             {
                 spriteBatch.Draw(controllerWindow2, helpOrigin, Color.White);
             }
             
             else if (this.selection == 3)
            {
                spriteBatch.Draw(paddleAbilities1, helpOrigin, Color.White);
            }
            
            else if (this.selection == 4)
            {
                spriteBatch.Draw(paddleAbilities2, helpOrigin, Color.White);
            }

            else if (this.selection == 5)
            {
                spriteBatch.Draw(brickBreakdownScreen, helpOrigin, Color.White);
            }

             else if (this.selection == 6)
             {
                 spriteBatch.Draw(itemWindow, helpOrigin, Color.White);
             }
           
           spriteBatch.End();
           base.Draw(gameTime);
        }
    }
}
