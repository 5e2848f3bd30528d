/*
 * Wraps text for a SpriteFont greedily. Words split on spaces fill a line until the next word's
 * width would reach maxLineWidth, and that word then starts a new line.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace GameStateManagement
{
    class TextWizard
    {
        public static string WrapText(SpriteFont spriteFont, string text, float maxLineWidth)
        {
            string[] words = text.Split(' ');
            StringBuilder sb = new StringBuilder();
            float lineWidth = 0f;
            float spaceWidth = spriteFont.MeasureString(" ").X; foreach (string word in words)
            {
                Vector2 size = spriteFont.MeasureString(word);
                // For example, with a limit of 100, a space width of 5 and words 40, 40 and 30
                // wide, lineWidth goes to 45 and then 90. Since 90 + 30 is not below 100, the
                // third word starts a new line.
                if (lineWidth + size.X < maxLineWidth)
                {
                    sb.Append(word + " ");
                    lineWidth += size.X + spaceWidth;
                }
                else
                {
                    sb.Append("\n" + word + " "); lineWidth = size.X + spaceWidth;
                }
            }
            return sb.ToString();
        }
    }
}
