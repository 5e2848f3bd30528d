/*
 * Plays a tutorial level on top of the Level1 base: it limits the player to one mode, spawns a
 * line of large asteroids far to the right, and shows two captions timed by voice cues. Update
 * counts frames during which the sound bank is idle and uses those counts to start each cue and to
 * end the level, and draw2 reads the same counters to decide which caption to draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class Tutorial : Level1
    {
        public Tutorial(Texture2D[] tex, PlayerShip playerShip, SpriteFont font, SoundBank SoundBank, SoundBank SoundBank2)
            : base(tex, playerShip, font, SoundBank, SoundBank2)
        {
        }
        public override void Update(GameTime gameTime)
        {
            // With the tutorial switched off the level is won at once.
            if (!tutorialOn)
                win = true;
            player.OnlyStar = true;
            // Counts only frames where no cue is playing, so each pause is measured after the
            // previous voice line ends.
            if (!soundBank.IsInUse)
                talkCount++;
            // The second counter advances only once every asteroid is gone and the sound bank is
            // idle.
            if (!soundBank.IsInUse && asteroids.Count == 0)
                talkTwo++;
            if (talkCount == 50)
            {
                soundBank.PlayCue("blank");
                // Bumping past 50 keeps the cue from replaying; talkCount stays at 51 while the
                // cue plays, which is when draw2 shows the first caption.
                talkCount++;
            }
            if (talkTwo == 20)
            {
                soundBank.PlayCue("mid");
                talkTwo++;
            }
            else if (talkTwo == 50)
            {
                // Thirty idle frames after the second cue finishes, the level ends.
                win = true;
            }
            player.LevelOne = true;
            base.Update(gameTime);
        }
        public override void drawAll()
        {
            // add in the rocks
            asteroids.Add(new Asteroid(texs[22], new Vector2(8900, 500), 3, rndGen, soundBank2));
            // Every asteroid uses the same texture and size argument, spread between x = 8000 and
            // 23200 so they appear over time.
            asteroids.Add(new Asteroid(texs[22], new Vector2(8000, 350), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(10000, 650), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(11000, 250), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(12400, 550), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(13200, 700), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(13400, 500), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(14600, 350), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(15000, 650), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(15900, 250), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(16200, 550), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(16500, 500), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(20000, 350), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(20300, 650), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(20900, 250), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(21400, 550), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(21600, 500), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(22300, 650), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(22900, 450), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(23000, 250), 3, rndGen, soundBank2));
            asteroids.Add(new Asteroid(texs[22], new Vector2(23200, 500), 3, rndGen, soundBank2));
        }
        public override void draw2(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texs[9], new Rectangle(192, 130, texs[9].Width, 13),
                            new Rectangle(0, 19, texs[9].Width, 11),
                            Color.Gray);
            // Health bar fill is scaled by Health out of 6 with integer math, e.g. a 300-wide
            // texture at Health 3 gives a 150-pixel bar.
            spriteBatch.Draw(texs[9], new Rectangle(192, 130, (texs[9].Width * player.Health / 6), 11),
                           new Rectangle(0, 19, texs[9].Width, 615),
                            new Color(67, 246, 113));
            spriteBatch.Draw(texs[9], new Rectangle(192, 130, texs[9].Width, 13),
                            new Color(2, 147, 32));

            spriteBatch.Draw(texs[10], new Rectangle(0, 0, 1000, 800), Color.White);
            // Each caption shows only while its counter holds the value set just after its cue
            // started.
            if (talkCount == 51)
            {
                spriteBatch.Draw(texs[7], new Rectangle(0, 0, 1000, 800), Color.White);
                spriteBatch.Draw(texs[20], new Rectangle(708, 334, 116, 169), Color.White);
                spriteBatch.DrawString(spriteFont, "Alright! It's been a while. Let's see... \nPressing the A button shoots. Holding X\nauto-fires.",
                    new Vector2(175, 510), Color.White);
            }
            else if (talkTwo == 21)
            {
                spriteBatch.Draw(texs[7], new Rectangle(0, 0, 1000, 800), Color.White);
                spriteBatch.Draw(texs[20], new Rectangle(708, 334, 116, 169), Color.White);
                spriteBatch.DrawString(spriteFont, "Alright, now I remember. Enemies! Time to\ntake care of business.",
                        new Vector2(175, 510), Color.White);
            }
        }
    }
}
