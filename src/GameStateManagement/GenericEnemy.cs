/*
 * A plain data holder for an enemy's hit points, attack value and texture. The constructor stores
 * all three, and each property reads and writes its field with no checks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameStateManagement
{
    class GenericEnemy
    {
        int hp;
        int atk;
        Texture2D tex;

        public GenericEnemy(int hp, int atk, Texture2D tex)
        {
            this.hp = hp;
            this.tex = tex;
            this.atk = atk;
 
        }

        public int HP
        {
            get { return hp; }
            set { hp = value; }
        }

        public int ATK
        {
            get { return atk; }
            set { atk = value; }
        }

        public Texture2D TEX
        {
            get { return tex; }
            set { tex = value; }
        }

    }
}
