/*
 * Drives one player's hunter character in a four-player, gamepad-controlled zombie game, covering
 * movement, aiming, weapons, turrets, a per-class special move, contact damage and an in-game shop
 * menu. Update reads the pad each frame and takes one of two paths: play (move, shoot, place
 * turrets, use the special, lose health on contact) or, while the HUD panel is open or resizing,
 * menu navigation that spends experience held in stats[8]. waveOver, called separately, animates
 * the panel open and shut in 5-pixel steps of rect.Height and reports when the player asks for the
 * next wave. The stats array is handed to every gun and replaced by each gun's updateAmmo result,
 * and texList is kept index-aligned with the gun list so the HUD can show the selected weapon's
 * icon. Draw renders the character, its turrets and guns, and Draw2 renders the HUD corner chosen
 * by the player's pad index.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace GameStateManagement
{
    /// <summary>
    /// position, texture, rotation, velocity and center are used here without being declared, so
    /// they come from the Sprite2 base.
    /// </summary>
    class Hunter : Sprite2
    {
        /// <summary>
        /// Seconds the warrior or perfectionist special has been running; Update ends the special
        /// once this passes 3.
        /// </summary>
        float timer = 0;
        /// <summary>
        /// Set by the destroyer special and cleared when the panel leaves its closed height; other
        /// code reads and writes it through techinUse.
        /// </summary>
        bool usingTech = false;
        /// <summary>
        /// Frame counter for the perfectionist shield flicker; it runs 1 to 10 and then wraps to 0.
        /// </summary>
        int timerP = 0;
        /// <summary>
        /// Once true, the DPadDown special is refused. This class sets it when a special fires or
        /// is cancelled by the menu and clears it only through the RoundTech setter.
        /// </summary>
        bool usedRoundTech = false;
        string name;
        /// <summary>
        /// While true, a ChargeShot is the last entry of gun and gun switching with the shoulders
        /// or Y is blocked.
        /// </summary>
        bool warriorTech = false;
        /// <summary>
        /// Zero means the hunter can take boss contact damage; a hit sets 0.1, Update adds elapsed
        /// seconds, and it drops back to 0 once past 2, so a hit buys roughly 1.9 seconds of
        /// protection.
        /// </summary>
        float invic = 0;
        /// <summary>
        /// Index 0 is the starting Gun; the upgrade and forget menus list entries from index 1
        /// onward, so the starting gun can't be sold or upgraded there.
        /// </summary>
        List<Gun> gun = new List<Gun>();
        /// <summary>
        /// Holds the zombie list as it stood at the end of the last Update, exposed through zList.
        /// </summary>
        List<Zombie> zomList = new List<Zombie>();
        List<Money> moneystuff = new List<Money>();
        /// <summary>
        /// Frames spent walking, used by move to alternate the leg textures.
        /// </summary>
        int count=0;
        /// <summary>
        /// Selected weapon; it indexes both gun and texList, so both lists must keep the same
        /// length and order.
        /// </summary>
        int gunNum=0;
        PlayerIndex index;
        /// <summary>
        /// Pad state from the previous Update, used to react only when a button changes from up to
        /// down.
        /// </summary>
        GamePadState prevPad;
        /// <summary>
        /// Layout: [0] health, [1] max health, [2]/[3] EE current/max, [4]/[5] AE, [6]/[7] SE, [8]
        /// experience spent in the menu, [9] points that this class only ever adds to. The same
        /// array is passed into every gun's constructor.
        /// </summary>
        int[] stats = new int[10];
        Rectangle specialPerf;
        Texture2D blastShieldtex;
        bool upgradeMenu = false;
        /// <summary>
        /// HUD panel; Height 100 means closed, 220 means the menu is fully open, and values in
        /// between mean the panel is animating. Width is 255, 275 or 295, depending on how many
        /// digits the largest maximum stat has.
        /// </summary>
        Rectangle rect = new Rectangle(0,0,0,0);
        /// <summary>
        /// Cursor into strings; it is reset to 0 every time a different menu list is loaded.
        /// </summary>
        int indexStrings = 0;
        /// <summary>
        /// Name of the menu page currently shown: main, newtechs, energyturrets, upgradetechs,
        /// upgradestats, energy, forgettechs or forgetturrets.
        /// </summary>
        String menuName = "main";
        bool purchasedSpirit = false;
        bool purchasedEnergy = false;
        bool purchasedAura = false;
        bool boughtSuper = false;
        /// <summary>
        /// Previous pad state kept only for waveOver, so its button edges don't interfere with the
        /// ones Update tracks in prevPad.
        /// </summary>
        GamePadState prevPad2 ;
        /// <summary>
        /// Set by waveOver when Back is pressed while the panel is closed, and read through
        /// startWave.
        /// </summary>
        bool startNewWave = false;
        /// <summary>
        /// Only ever true in this class, so the numeric current/max labels are always drawn.
        /// </summary>
        bool bigMenu = true;
        /// <summary>
        /// Turrets placed with the D-pad; each one is updated and drawn by this hunter and removed
        /// when its health reaches zero or below.
        /// </summary>
        List<Turret> turrets = new List<Turret>();
        /// <summary>
        /// Separate leg sprite that follows position and is rotated toward the movement direction
        /// in move.
        /// </summary>
        Sprite2 legs;
        bool usingPerfTech = false;
        bool rectBool = true;
        /// <summary>
        /// Shared texture table, addressed by fixed indexes throughout this class.
        /// </summary>
        Texture2D[] texs;
        bool survivalMode = false;
        /// <summary>
        /// Weapon icons kept parallel to gun: every add or remove on gun is paired with the same
        /// operation on this list.
        /// </summary>
        List<Texture2D> texList = new List<Texture2D>();
        /// <summary>
        /// Menu labels and prices, kept the same length. costs stays null until waveOver first
        /// handles an X press or a main-menu entry is chosen.
        /// </summary>
        String[] strings = new String[8]; int[] costs;
        SpriteFont font;
        Texture2D healthbar;
        AudioEngine audioEngine;
        WaveBank waveBank;
        SoundBank soundBank;
        /// <summary>
        /// Horizontal position of the weapon icon in the HUD; x1 is used for the left-column
        /// players (One, Three) and x2 for the right-column players (Two, Four).
        /// </summary>
        int x1 = 298; int x2 = 873;
        
        /// <summary>
        /// Builds a hunter for pad i using the shared texture table t, font f, the audio objects
        /// and a class name in type that decides the starting stats and special move.
        /// </summary>
        public Hunter(PlayerIndex i, Texture2D[] t, SpriteFont f,bool isSurvival, AudioEngine a, WaveBank w, SoundBank s, String type) : base(t[4], new Vector2(475, 375))
        {
            // The perfectionist shield starts on texture 43; Update alternates it with texture 44.
            blastShieldtex = t[43];
            name = type;
            // Places the four players in a 2x2 block 20 pixels apart around the base position
            // given to Sprite2.
            if (i == PlayerIndex.One)
                position = new Vector2(465, 365);
            if (i == PlayerIndex.Two)
                position = new Vector2(485, 365);
            if (i == PlayerIndex.Three)
                position = new Vector2(465, 385);
            if (i == PlayerIndex.Four)
                position = new Vector2(485, 385);
            audioEngine = a;
            waveBank = w;
            soundBank = s;
            survivalMode = isSurvival;
            index = i;
            // Both previous-state fields start with the current pad so a button already held at
            // creation isn't seen as a fresh press on the first frame.
            prevPad = GamePad.GetState(index);
            prevPad2 = GamePad.GetState(index);
            texs = t;
            // Icon for the starting gun, so texList[0] lines up with gun[0].
            texList.Add(texs[36]);
            // The starting gun gets the same stats array, so its updateAmmo results feed back into
            // this hunter's stats.
            gun.Add(new Gun(i, t[7], t[4], new Sprite2(t[8], new Vector2(250, 250)),stats,texs,audioEngine,waveBank,soundBank));
            legs = new Sprite2(t[1], new Vector2(475, 375));
            // HUD panel in the matching screen corner, at the closed height of 100.
            if (i == PlayerIndex.One)
                rect = new Rectangle(65, 45, 255, 100);
            if (i == PlayerIndex.Two)
                rect = new Rectangle(640, 45, 255, 100);
            if (i == PlayerIndex.Three)
                rect = new Rectangle(65, 655, 255, 100);
            if (i == PlayerIndex.Four)
                rect = new Rectangle(640, 655, 255, 100);


            // Healer starts with 10 health and 50 of each energy. The warrior and energizer start
            // with 5 health and 100 energy. The perfectionist and destroyer start with 5 health
            // and 50 energy.
            if (name.Equals("healer"))
            {
                stats[0] = 10; stats[1] = 10; stats[2] = 50; stats[3] = 50; stats[4] = 50; stats[5] = 50; stats[6] = 50; stats[7] = 50;
                
            }
            else if (name.Equals("warrior"))
            {
                stats[0] = 5; stats[1] = 5; stats[2] = 100; stats[3] = 100; stats[4] = 100; stats[5] = 100; stats[6] = 100; stats[7] = 100;
                // Three-digit maxima need a wider panel, so the width goes from 255 to 275 and the
                // weapon icon moves right by the same 20 pixels.
                rect = new Rectangle(rect.X, rect.Y, 275, rect.Height);
                x1 += 20; x2 += 20;
            }
            else if (name.Equals("energizer"))
            {
                stats[0] = 5; stats[1] = 5; stats[2] = 100; stats[3] = 100; stats[4] = 100; stats[5] = 100; stats[6] = 100; stats[7] = 100;
                rect = new Rectangle(rect.X, rect.Y, 275, rect.Height);
                x1 += 20; x2 += 20;
            }
            else if (name.Equals("perfectionist")||name.Equals("destroyer"))
            {
                stats[0] = 5; stats[1] = 5; stats[2] = 50; stats[3] = 50; stats[4] = 50; stats[5] = 50; stats[6] = 50; stats[7] = 50;
            }

            
            // Normal play starts with 200 experience to spend and 0 points.
            stats[8] = 200;
            stats[9] = 0;
            // Survival gives all seven techniques at level 2, with icons added in the same order
            // the newtechs purchase path uses. It then overrides the stats to 5 health, 999 energy
            // and no experience.
            if (survivalMode)
            {
                gun.Add(new Energy_Shot(index, texs[23], texs[21], new Sprite2(texs[22], new Vector2(position.X + 18, position.Y-1)), stats, texs,audioEngine,waveBank,soundBank));
                gun.Add(new Spirit_Gun(index, texs[0], texs[5], new Sprite2(texs[6], new Vector2(position.X + 18, position.Y-1)), stats, texs, audioEngine, waveBank, soundBank));
                gun.Add(new Aura_Gun(index, texs[7], texs[4], new Sprite2(texs[8], position), stats, texs, audioEngine, waveBank, soundBank));
                gun.Add(new Energy_Blast(index, texs[9], texs[10], new Sprite2(texs[3], position), stats, texs, audioEngine, waveBank, soundBank));
                gun.Add(new Spirit_Bomb(index, texs[15], texs[10], new Sprite2(texs[3], position), stats, texs, audioEngine, waveBank, soundBank));
                gun.Add(new Aura_Beam(index, texs[13], texs[12], new Sprite2(texs[13], position), stats, texs, audioEngine, waveBank, soundBank));
                gun.Add(new Ulta_Shot(index, texs[24], texs[12], new Sprite2(texs[25], position), stats, texs, audioEngine, waveBank, soundBank));
                texList.Add(texs[39]);
                texList.Add(texs[34]);
                texList.Add(texs[37]);
                texList.Add(texs[35]);
                texList.Add(texs[40]);
                texList.Add(texs[41]);
                texList.Add(texs[38]);
                // The loop also runs over gun[0], so every weapon, including the starting one, is
                // at level 2.
                for (int c = 0; c < gun.Count; c++)
                {
                    gun[c].lvl = 2;
                }
                stats[0] = 5; stats[1] = 5; stats[2] = 999; stats[3] = 999; stats[4] = 999; stats[5] = 999; stats[6] = 999; stats[7] = 999;
                stats[8] = 0;
                stats[9] = 0;
                rect = new Rectangle(rect.X, rect.Y, 275, rect.Height);
                x1 += 20; x2 += 20;
            }

            font = f;
            healthbar = texs[17]; 
        }

        /// <summary>
        /// Runs one frame of input and game logic; zombies and moneys are passed through each
        /// turret and gun, which can hand back replacement lists. The special move only fires when
        /// wa is true.
        /// </summary>
        public void Update(GameTime gameTime, List<Zombie> zombies,List<Money>moneys, bool wa)
        {
            // The protection timer only runs once a hit has made it non-zero; past 2 seconds it
            // returns to 0.
            if (invic != 0)
                invic += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (invic > 2)
                invic = 0;
            // The XACT audio engine needs regular updates for cues to keep playing.
            audioEngine.Update();
            // Area drawn for the perfectionist shield, 144x145, starting 50 pixels up and left of
            // position.
            specialPerf = new Rectangle((int)(position.X - 50), (int)(position.Y - 50), 144, 145);
            if (warriorTech||usingPerfTech)
                timer += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Any panel height other than 100 means the menu is opening or open, so an active
            // special is cancelled and counted as this round's use. For example, the first X press
            // in waveOver sets Height to 105, and on the next Update the warrior's ChargeShot is
            // removed here.
            if (rect.Height != 100)
            {
                if (warriorTech||usingPerfTech||usingTech)
                {
                    if (warriorTech)
                    {
                        // The ChargeShot is always the last gun while warriorTech is set, so the
                        // last gun and the last icon are removed together; gunNum is then reset to
                        // 0 so it can't point past the shortened list.
                        changeGun(0);
                        gun.RemoveAt(gun.Count - 1);
                        texList.RemoveAt(texList.Count - 1);
                    }
                    warriorTech = false;
                    gunNum = 0;
                    timer = 0;
                    soundBank.PlayCue("special");
                    usingPerfTech = false;
                    usedRoundTech = true;
                    usingTech = false;
                }
            }
            // Normal end of a timed special after just over 3 seconds of elapsed game time.
            if (timer > 3)
            {
                if (warriorTech)
                {
                    changeGun(0);
                    gun.RemoveAt(gun.Count - 1);
                    texList.RemoveAt(texList.Count - 1);
                    gunNum = 0;
                }
                warriorTech = false;
                timer = 0;
                soundBank.PlayCue("special");
                usingPerfTech = false;
            }
            // Survival keeps max health at 5, all energies at 999 and experience at 0 every frame,
            // so menu spending and energy use can't change them.
            if (survivalMode)
            {
                stats[1] = 5; stats[2] = 999; stats[3] = 999; stats[4] = 999; stats[5] = 999; stats[6] = 999; stats[7] = 999; stats[8] = 0;
            }
            legs.Position = position;
            // Each turret updates against the current lists and hands back lists that the next
            // turret and the guns then use. A dead turret is removed and i is stepped back, so the
            // turret that shifts into its slot isn't skipped.
            for (int i = 0; i < turrets.Count; i++)
            {
                turrets[i].Update(gameTime,zombies,moneys);
                zombies = turrets[i].getZombies;
                moneys = turrets[i].getMoneys;
                if (!(turrets[i].CurrentHealth > 0))
                {
                    turrets.Remove(turrets[i]);
                    i--;
                }
            }
            GamePadState padState = GamePad.GetState(index);
            KeyboardState keyState = Keyboard.GetState();
            // center is the middle of the body texture and is where shots start.
            center = new Vector2(position.X + texture.Width / 2, position.Y + texture.Height / 2);
            legs.Update(gameTime);
            // Play input is handled only while the shop is closed and the panel is at its resting
            // height.
            if (!upgradeMenu && rect.Height == 100)
            {
                
                // Shield flicker: at count 1 the shield uses texture 43, at 6 it uses texture 44,
                // and after 9 the count wraps. That gives a 10-frame cycle with each image shown
                // for 5 frames and a "shoot" cue at each swap.
                if (usingPerfTech)
                {
                    timerP++;
                    if (timerP == 6)
                    {
                        blastShieldtex = texs[44];
                        soundBank.PlayCue("shoot");
                    }
                    else if (timerP == 1)
                    {
                        blastShieldtex = texs[43];
                        soundBank.PlayCue("shoot");
                    }
                    if (timerP > 9)
                        timerP = 0;
                }
                // Special move, on a fresh DPadDown press.
                if (padState.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown))
                {
                    // The special is blocked in survival and while the first zombie in the list is
                    // a Boss1, Boss2 or Boss3 (checked by full type name). It is allowed when no
                    // zombies remain.
                    if (!survivalMode && (zombies.Count == 0 || !zombies[0].ToString().Equals("GameStateManagement.Boss1") && !zombies[0].ToString().Equals("GameStateManagement.Boss2") && !zombies[0].ToString().Equals("GameStateManagement.Boss3")))
                    {
                        // It also needs the special bought in the menu, the round's use still
                        // unspent, and the caller's wa flag.
                        if (!usedRoundTech && boughtSuper && wa)
                        {
                            // Heals half of max health, rounded down, capped at max; with max 10
                            // and health 3, health becomes 3 + 5 = 8.
                            if (name.Equals("healer"))
                            {
                                stats[0] += (int)(stats[1] * 0.5f);
                                if (stats[0] > stats[1])
                                    stats[0] = stats[1];
                                soundBank.PlayCue("special");
                            }
                            else if (name.Equals("warrior"))
                            {
                                // Adds a ChargeShot as the last gun with its icon and selects it;
                                // it lasts until timer passes 3 or the menu opens.
                                warriorTech = true;
                                gun.Add(new ChargeShot(index, texs[43], texs[4], new Sprite2(texs[8], position), stats, texs,audioEngine, waveBank, soundBank));
                                texList.Add(texs[3]);
                                gunNum = gun.Count - 1;
                                soundBank.PlayCue("special");
                            }
                            else if (name.Equals("energizer"))
                            {
                                // Restores a quarter of each energy maximum, capped. With EE max
                                // 100 and 90 current, 90 + 25 = 115 is cut to 100.
                                stats[2] += (int)(stats[3] * 0.25f);
                                if (stats[2] > stats[3])
                                    stats[2] = stats[3];
                                stats[4] += (int)(stats[5] * 0.25f);
                                if (stats[4] > stats[5])
                                    stats[4] = stats[5];
                                stats[6] += (int)(stats[7] * 0.25f);
                                if (stats[6] > stats[7])
                                    stats[6] = stats[7];
                                soundBank.PlayCue("special");
                            }
                            else if (name.Equals("destroyer"))
                            {
                                // Empties the shared zombie list in place, so the caller's list is
                                // cleared too, and flags usingTech for outside code.
                                zombies.Clear();
                                zomList.Clear();
                                usingTech = true;
                                soundBank.PlayCue("explode");
                            }
                            else if (name.Equals("perfectionist"))
                            {
                                // Starts the timed shield, which destroys zombies within 77 pixels
                                // in the contact loop below.
                                usingPerfTech = true;
                                soundBank.PlayCue("special");

                            }
                            // Any special grants 100 experience and 100 points and uses up this
                            // round's special.
                            stats[9] += 100;
                            stats[8] += 100;
                            usedRoundTech = true;
                        }
                    }
                }
                // Y jumps back to the starting gun, unless the warrior special is active or there
                // is only one gun.
                if (padState.IsButtonDown(Buttons.Y) && prevPad.IsButtonUp(Buttons.Y))
                {
                    if (!warriorTech && gun.Count > 1)
                    {
                        gunNum = 0;
                        changeGun(0);
                        soundBank.PlayCue("equip");
                        
                    }
                }
                // temp (the selected gun's type name) and thing (right trigger held) decide below
                // whether a low-level Aura_Beam locks the hunter in place.
                String temp = gun[gunNum].GetType().ToString();
                bool thing = padState.IsButtonDown(Buttons.RightTrigger);
                // The selected gun is asked to shoot every frame with the current aim and center;
                // any trigger check belongs to the gun.
                gun[gunNum].shoot(rotation, center, gameTime);

                if (padState.IsButtonDown(Buttons.RightThumbstickLeft) || padState.IsButtonDown(Buttons.RightThumbstickRight) || padState.IsButtonDown(Buttons.RightThumbstickUp) || padState.IsButtonDown(Buttons.RightThumbstickDown))
                {
                    // Aiming follows the right stick, except while a level-1 Aura_Beam is held on
                    // the trigger, which keeps the current rotation. Atan2(X, Y) makes stick-up
                    // angle 0.
                    if (!temp.Equals("GameStateManagement.Aura_Beam")||gun[gunNum].lvl == 2 || !thing)
                        rotation = (float)Math.Atan2(padState.ThumbSticks.Right.X, padState.ThumbSticks.Right.Y);
                }
                // Left stick movement follows the same Aura_Beam lock; when locked or idle, the
                // legs show their standing texture and velocity is zeroed.
                if (padState.IsButtonDown(Buttons.LeftThumbstickUp) || padState.IsButtonDown(Buttons.LeftThumbstickRight) || padState.IsButtonDown(Buttons.LeftThumbstickLeft) || padState.IsButtonDown(Buttons.LeftThumbstickDown))
                {
                    if (!temp.Equals("GameStateManagement.Aura_Beam")||gun[gunNum].lvl == 2 || !thing)
                        move((float)Math.Atan2(padState.ThumbSticks.Left.X, padState.ThumbSticks.Left.Y));
                    else
                    {
                        legs.Texture = texs[3];
                        velocity = new Vector2(0,0);
                    }
                }
                else
                {
                    legs.Texture = texs[3];
                    velocity = new Vector2(0,0);
                }
                // Shoulders cycle weapons forward or back with wraparound in changeGun; the equip
                // cue only plays when there is more than one gun.
                if (padState.IsButtonDown(Buttons.RightShoulder) && prevPad.IsButtonUp(Buttons.RightShoulder))
                {
                    if (!warriorTech)
                    {
                        changeGun(1);
                        if (gun.Count > 1)
                            soundBank.PlayCue("equip");
                    }
                }
                else if (padState.IsButtonDown(Buttons.LeftShoulder) && prevPad.IsButtonUp(Buttons.LeftShoulder))
                {
                    if (!warriorTech)
                    {
                        changeGun(-1);
                        if(gun.Count >1)
                            soundBank.PlayCue("equip");
                    }
                }

                // D-pad left places an Energy_Turret at the hunter's position. This needs the
                // turret bought, none of that type already placed, and at least 25 EE, which is
                // spent.
                if (padState.IsButtonDown(Buttons.DPadLeft) && prevPad.IsButtonUp(Buttons.DPadLeft))
                {
                    if (purchasedEnergy)
                    {
                        bool check = false;
                        foreach (Turret x in turrets)
                        {
                            Turret c = x;
                            if (c.GetType().ToString().Equals("GameStateManagement.Energy_Turret"))
                                check = true;
                        }
                        // With 30 EE, placing leaves 5; with 24 EE nothing happens.
                        if (!check && stats[2] >= 25)
                        {
                            turrets.Add(new Energy_Turret(texs[18], texs[9], position, texs, audioEngine, waveBank, soundBank));
                            stats[2] -= 25;
                        }
                    }
                }
                // D-pad right places an Aura_Turret under the same rules, paid from AE (stats[4]).
                if (padState.IsButtonDown(Buttons.DPadRight) && prevPad.IsButtonUp(Buttons.DPadRight))
                {
                    if (purchasedAura)
                    {
                        bool check = false;
                        foreach (Turret x in turrets)
                        {
                            Turret c = x;
                            if (c.GetType().ToString().Equals("GameStateManagement.Aura_Turret"))
                                check = true;
                        }
                        if (!check && stats[4] >= 25)
                        {
                            turrets.Add(new Aura_Turret(texs[19], texs[7], position, texs,audioEngine,waveBank,soundBank));
                            stats[4] -= 25;
                        }
                    }
                }
                // D-pad up places a Spirit_Cannon under the same rules, paid from SE (stats[6]).
                if (padState.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp))
                {
                    if (purchasedSpirit)
                    {
                        bool check = false;
                        foreach (Turret x in turrets)
                        {
                            Turret c = x;
                            if (c.GetType().ToString().Equals("GameStateManagement.Spirit_Cannon"))
                                check = true;
                        }
                        if (!check && stats[6] >= 25)
                        {
                            turrets.Add(new Spirit_Cannon(texs[20], texs[0], position, texs, audioEngine, waveBank, soundBank));
                            stats[6] -= 25;
                        }
                    }
                }

                // Every owned gun, not only the selected one, updates its effects, hits and
                // pickups each frame. Each pickup count adds its value to experience and five
                // times its value to points; for example, 3 gives +3 experience and +15 points.
                foreach (Gun g in gun)
                {
                    g.doStuff(rotation, new Vector2(position.X + texture.Width / 2, position.Y + texture.Height / 2), new Vector2(8, 28));
                    g.list(zombies,moneys);
                    int oof = g.updateMoney();
                    stats[8] += oof;
                    stats[9] += oof*5;
                    // The hunter takes whatever array the gun returns as its stats, and the lists
                    // it returns become the input for the next gun.
                    stats = g.updateAmmo;
                    zombies = g.getZombies;
                    moneys = g.getMoneys;
                }

                // Contact loop; after a removal, i is stepped back so the next zombie isn't
                // skipped.
                for (int i = 0; i < zombies.Count; i++)
                {
                    if(usingPerfTech)
                    {
                        // With the shield up, any zombie within 77 pixels of Center is destroyed
                        // for 100 points and 20 experience, and the hunter takes no damage.
                        if(zombies[i] != null && Vector2.Distance(Center, zombies[i].Center) < 77)
                        {
                            zombies.Remove(zombies[i]);
                            soundBank.PlayCue("hit");
                            stats[9] += 100;
                            stats[8] += 20;
                            i--;
                        }
                    }
                    else
                    {
                        // Without the shield, contact means a distance under 25 pixels.
                        if (zombies[i] != null && Vector2.Distance(Center, zombies[i].Center) < 25)
                        {
                            // Boss handling is chosen by the type of the first entry in the list,
                            // not by the zombie that was touched. In that case the zombie stays
                            // and damage is limited by the invulnerability timer.
                            if (zombies[0].ToString().Equals("GameStateManagement.Boss1") || zombies[0].ToString().Equals("GameStateManagement.Boss2") || zombies[0].ToString().Equals("GameStateManagement.Boss3"))
                            {
                                if (invic == 0)
                                {
                                    invic = 0.1f;
                                    soundBank.PlayCue("hit");
                                    stats[0] -= 1;
                                }
                            }
                            else
                            {
                                // Any other touching zombie is removed and costs 1 health.
                                zombies.Remove(zombies[i]);
                                soundBank.PlayCue("hit");
                                i--;
                                stats[0] -= 1;
                            }
                        }
                    }
                }
            }
            else
            {
                // While the menu is open or animating the hunter stands still and the pad only
                // drives the menu.
                velocity = new Vector2(0, 0);
                // Down moves the cursor and wraps; in an 8-entry list, index 7 goes to 0.
                if ((padState.IsButtonDown(Buttons.LeftThumbstickDown) && prevPad.IsButtonUp(Buttons.LeftThumbstickDown))||(padState.IsButtonDown(Buttons.DPadDown) && prevPad.IsButtonUp(Buttons.DPadDown)))
                {
                    if (indexStrings + 1 > strings.Length - 1)
                        indexStrings = 0;
                    else
                        indexStrings++;
                }
                else if ((padState.IsButtonDown(Buttons.LeftThumbstickUp) && prevPad.IsButtonUp(Buttons.LeftThumbstickUp))|| (padState.IsButtonDown(Buttons.DPadUp) && prevPad.IsButtonUp(Buttons.DPadUp)))
                {
                    // Up moves and wraps to the last entry, but only while the current entry isn't
                    // null.
                    if (strings[indexStrings] != null)
                    {
                        if (indexStrings - 1 < 0)
                            indexStrings = strings.Length - 1;
                        else
                            indexStrings--;
                    }
                }
                else if (padState.IsButtonDown(Buttons.A) && prevPad.IsButtonUp(Buttons.A))
                {
                    // Main menu: each entry loads a page by filling strings and costs, then the
                    // cursor goes back to 0.
                    if (menuName.Equals("main"))
                    {
                        // Techniques for sale, priced from 400 to 5000; Back costs 0.
                        if (indexStrings == 0)
                        {
                            menuName = "newtechs";
                            strings = new String[8];
                            strings[0] = "Energy Shot";
                            strings[1] = "Spirit Gun";
                            strings[2] = "Aura Gun";
                            strings[3] = "Energy Blast";
                            strings[4] = "Spirit Bomb";
                            strings[5] = "Aura Beam";
                            strings[6] = "Ulta Shot";
                            strings[7] = "Back";
                            costs = new int[8];
                            costs[0] = 400;
                            costs[1] = 800;
                            costs[2] = 1200;
                            costs[3] = 2400;
                            costs[4] = 1600;
                            costs[5] = 3500;
                            costs[6] = 5000;
                            costs[7] = 0;
                            // A technique already owned is priced 0, which Draw2 shows as a name
                            // with no price.
                            for (int c = 0; c < gun.Count; c++)
                            {
                                if (gun[c].GetType().ToString().Equals("GameStateManagement.Energy_Shot"))
                                {
                                    costs[0] = 0;
                                }
                                else if (gun[c].GetType().ToString().Equals("GameStateManagement.Spirit_Gun"))
                                {
                                    costs[1] = 0;
                                }
                                else if (gun[c].GetType().ToString().Equals("GameStateManagement.Aura_Gun"))
                                {
                                    costs[2] = 0;
                                }
                                else if (gun[c].GetType().ToString().Equals("GameStateManagement.Energy_Blast"))
                                {
                                    costs[3] = 0;
                                }
                                else if (gun[c].GetType().ToString().Equals("GameStateManagement.Spirit_Bomb"))
                                {
                                    costs[4] = 0;
                                }
                                else if (gun[c].GetType().ToString().Equals("GameStateManagement.Aura_Beam"))
                                {
                                    costs[5] = 0;
                                }
                                else if (gun[c].GetType().ToString().Equals("GameStateManagement.Ulta_Shot"))
                                {
                                    costs[6] = 0;
                                }
                            }

                        }else if (indexStrings == 1)
                        {
                            // Turrets cost 2000 each and the class special costs 1000, or 0 once
                            // bought.
                            menuName = "energyturrets";
                            strings = new String[5];
                            strings[0] = "Spirit Cannon";
                            strings[1] = "Energy Turret";
                            strings[2] = "Aura Turret";
                            // The special's label depends on the class name.
                            if (name.Equals("warrior"))
                                strings[3] = "Charge Beam";
                            else if (name.Equals("healer"))
                                strings[3] = "Heal";
                            else if (name.Equals("energizer"))
                                strings[3] = "Energy Boost";
                            else if (name.Equals("destroyer"))
                                strings[3] = "Wrath";
                            else if (name.Equals("perfectionist"))
                                strings[3] = "Blast Shield";
                            strings[4] = "Back";
                            costs = new int[5];
                            if (!purchasedSpirit)
                                costs[0] = 2000;
                            else
                                costs[0] = 0;
                            if (!purchasedEnergy)
                                costs[1] = 2000;
                            else
                                costs[1] = 0;
                            if (!purchasedAura)
                                costs[2] = 2000;
                            else
                                costs[2] = 0;
                            if (!boughtSuper)
                                costs[3] = 1000;
                            else
                                costs[3] = 0;
                            costs[4] = 0;
                        }
                        else if (indexStrings == 2)
                        {
                            // Upgrade list: entry i describes gun[i + 1], so the starting gun is
                            // left out and the last entry is Back. With 3 guns there are 3
                            // entries: guns 1 and 2, then Back.
                            menuName = "upgradetechs";
                            strings = new String[gun.Count];
                            costs = new int[gun.Count];
                            for (int i = 0; i < gun.Count - 1; i++)
                            {
                                // Removes the 20-character "GameStateManagement." namespace prefix
                                // from the type name, so "GameStateManagement.Spirit_Gun" becomes
                                // "Spirit_Gun".
                                strings[i] = gun[i + 1].GetType().ToString().Substring(20, gun[i + 1].GetType().ToString().Length - 20);
                                // Replaces underscores with spaces, turning "Spirit_Gun" into
                                // "Spirit Gun", the form the refund table and menus compare
                                // against.
                                for (int a = 0; a < strings[i].Length - 1; a++)
                                {
                                    if (strings[i].Substring(a, 1).Equals("_"))
                                    {
                                        strings[i] = strings[i].Substring(0, a) + " " + strings[i].Substring(a + 1, strings[i].Length - a-1);
                                    }
                                }

                                
                                // Upgrading costs 2000, or 0 when the gun is already level 2.
                                if (gun[i + 1].lvl == 2)
                                    costs[i] = 0;
                                else
                                    costs[i] = 2000;
                            }
                            strings[gun.Count - 1] = "Back";
                            costs[gun.Count - 1] = 0;
                        }
                        else if (indexStrings == 3)
                        {
                            // Each maximum can be raised; health costs 250 and each energy costs
                            // 125.
                            menuName = "upgradestats";
                            strings = new String[5];
                            strings[0] = "Max Health";
                            strings[1] = "Max EE";
                            strings[2] = "Max AE";
                            strings[3] = "Max SE";
                            strings[4] = "Back";
                            costs = new int[5];
                            costs[0] = 250;
                            costs[1] = 125;
                            costs[2] = 125;
                            costs[3] = 125;
                            costs[4] = 0;
                        }
                        else if (indexStrings == 4)
                        {
                            // Refills cost 25 each.
                            menuName = "energy";
                            strings = new String[5];
                            strings[0] = "Health";
                            strings[1] = "EE";
                            strings[2] = "AE";
                            strings[3] = "SE";
                            strings[4] = "Back";
                            costs = new int[5];
                            costs[0] = 25;
                            costs[1] = 25;
                            costs[2] = 25;
                            costs[3] = 25;
                            costs[4] = 0;
                        }
                        else if (indexStrings == 5)
                        {
                            // Selling list with the same gun[i + 1] offset; the cost column holds
                            // the experience refunded when a technique is forgotten.
                            menuName = "forgettechs";
                            strings = new String[gun.Count];
                            costs = new int[gun.Count];
                            for (int i = 0; i < gun.Count - 1; i++)
                            {
                                strings[i] = gun[i + 1].GetType().ToString().Substring(20, gun[i + 1].GetType().ToString().Length - 20);
                                for (int a = 0; a < strings[i].Length - 1; a++)
                                {
                                    if (strings[i].Substring(a, 1).Equals("_"))
                                    {
                                        strings[i] = strings[i].Substring(0, a) + " " + strings[i].Substring(a + 1, strings[i].Length - a-1);
                                    }
                                }

                                // Refund depends on type and level; level 2 always refunds 1000
                                // more than level 1. For example, Spirit Gun gives 400 at level 1
                                // and 1400 at level 2.
                                if (strings[i].Equals("Aura Beam") && gun[i + 1].lvl == 1)
                                    costs[i] = 1800;
                                else if (strings[i].Equals("Aura Beam") && gun[i + 1].lvl == 2)
                                    costs[i] = 2800;
                                else if (strings[i].Equals("Aura Gun") && gun[i + 1].lvl == 1)
                                    costs[i] = 600;
                                else if (strings[i].Equals("Aura Gun") && gun[i + 1].lvl == 2)
                                    costs[i] = 1600;
                                else if (strings[i].Equals("Energy Blast") && gun[i + 1].lvl == 1)
                                    costs[i] = 1200;
                                else if (strings[i].Equals("Energy Blast") && gun[i + 1].lvl == 2)
                                    costs[i] = 2200;
                                else if (strings[i].Equals("Spirit Bomb") && gun[i + 1].lvl == 1)
                                    costs[i] = 800;
                                else if (strings[i].Equals("Spirit Bomb") && gun[i + 1].lvl == 2)
                                    costs[i] = 1800;
                                else if (strings[i].Equals("Spirit Gun") && gun[i + 1].lvl == 1)
                                    costs[i] = 400;
                                else if (strings[i].Equals("Spirit Gun") && gun[i + 1].lvl == 2)
                                    costs[i] = 1400;
                                else if (strings[i].Equals("Energy Shot") && gun[i + 1].lvl == 1)
                                    costs[i] = 200;
                                else if (strings[i].Equals("Energy Shot") && gun[i + 1].lvl == 2)
                                    costs[i] = 1200;
                                else if (strings[i].Equals("Ulta Shot") && gun[i + 1].lvl == 1)
                                    costs[i] = 2500;
                                else if (strings[i].Equals("Ulta Shot") && gun[i + 1].lvl == 2)
                                    costs[i] = 3500;
                            }
                            strings[gun.Count - 1] = "Back";
                            costs[gun.Count - 1] = 0;
                        }
                        else if (indexStrings == 6)
                        {
                            // Lists only what was bought, in the fixed order Spirit Cannon, Energy
                            // Turret, Aura Turret, special, followed by Back. gon counts the
                            // bought items.
                            menuName = "forgetturrets";
                            int gon = 0;
                            String[] tempo = new String[4];
                            if (purchasedSpirit)
                            {
                                gon++;
                                tempo[0] = "Spirit Cannon";
                            }
                            if (purchasedEnergy)
                            {
                                gon++;
                                tempo[1] = "Energy Turret";
                            }
                            if (purchasedAura)
                            {
                                gon++;
                                tempo[2] = "Aura Turret";
                            }
                            if (boughtSuper)
                            {
                                gon++;
                                if (name.Equals("warrior"))
                                    tempo[3] = "Charge Beam";
                                else if (name.Equals("healer"))
                                    tempo[3] = "Heal";
                                else if (name.Equals("energizer"))
                                    tempo[3] = "Energy Boost";
                                else if (name.Equals("destroyer"))
                                    tempo[3] = "Wrath";
                                else if (name.Equals("perfectionist"))
                                    tempo[3] = "Blast Shield";
                            }
                            // For a healer owning only the Spirit Cannon and the special, gon is 2
                            // and the list becomes Spirit Cannon 1000, Heal 500, Back.
                            strings = new String[gon + 1];
                            costs = new int[gon + 1];
                            int i = 0;
                            for (int a = 0; a < 4; a++)
                            {
                                if (tempo[a] != null)
                                {
                                    strings[i] = tempo[a];
                                    if (strings[i].Equals("Charge Beam") || strings[i].Equals("Heal") || strings[i].Equals("Energy Boost") || strings[i].Equals("Wrath") || strings[i].Equals("Blast Shield"))
                                        costs[i] = 500;
                                    else
                                        costs[i] = 1000;
                                    i = i + 1;
                                }
                            }
                            strings[gon] = "Back";
                            costs[gon] = 0;
                        }
                        else if (indexStrings == 7)
                        {
                            // Back starts closing: leaving 220 makes waveOver shrink the panel
                            // step by step until it reaches 100.
                            rect.Height -= 5;
                        }
                        // Every main-menu choice starts the new page at its first entry.
                        indexStrings = 0;
                    }
                    else if (menuName.Equals("newtechs"))
                    {
                        // Purchase needs enough experience. The selected technique is bought only
                        // if no gun of that type exists yet, so owning one never charges twice.
                        if (stats[8] >= costs[indexStrings])
                        {
                            if (indexStrings == 0)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Energy_Shot"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    // The gun and its icon are appended together, keeping texList
                                    // aligned with gun. The price is then set to 0 so the list
                                    // shows it as owned.
                                    gun.Add(new Energy_Shot(index, texs[23], texs[21], new Sprite2(texs[22], new Vector2(position.X + 18, position.Y - 1)), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[39]);
                                    // The perfectionist gets each new technique already at level
                                    // 2.
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                            else if (indexStrings == 1)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Spirit_Gun"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    gun.Add(new Spirit_Gun(index, texs[0], texs[5], new Sprite2(texs[6], new Vector2(position.X + 18, position.Y - 1)), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[34]);
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                            else if (indexStrings == 2)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Aura_Gun"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    gun.Add(new Aura_Gun(index, texs[7], texs[4], new Sprite2(texs[8], position), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[37]);
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                            else if (indexStrings == 3)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Energy_Blast"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    gun.Add(new Energy_Blast(index, texs[9], texs[10], new Sprite2(texs[3], position), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[35]);
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                            else if (indexStrings == 4)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Spirit_Bomb"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    gun.Add(new Spirit_Bomb(index, texs[15], texs[10], new Sprite2(texs[3], position), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[40]);
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                            else if (indexStrings == 5)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Aura_Beam"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    gun.Add(new Aura_Beam(index, texs[13], texs[12], new Sprite2(texs[13], position), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[41]);
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                            else if (indexStrings == 6)
                            {
                                bool haz = false;
                                for (int i = 0; i < gun.Count; i++)
                                {
                                    if (gun[i].GetType().ToString().Equals("GameStateManagement.Ulta_Shot"))
                                    {
                                        haz = true;
                                    }

                                }
                                if (!haz)
                                {
                                    gun.Add(new Ulta_Shot(index, texs[24], texs[12], new Sprite2(texs[25], position), stats, texs, audioEngine, waveBank, soundBank));
                                    stats[8] -= costs[indexStrings];
                                    costs[indexStrings] = 0;
                                    stats[9] += 700;
                                    texList.Add(texs[38]);
                                    if (name.Equals("perfectionist"))
                                        gun[gun.Count - 1].lvl = 2;
                                }
                            }
                        }
                        // Back returns to the main list.
                        if (indexStrings == 7)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Techniques";
                            strings[6] = "Forget Secret Techniques";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                    }
                    else if (menuName.Equals("energyturrets"))
                    {
                        // Buying a turret or the special sets its flag, charges the price once and
                        // adds points: 1300 per turret, 2000 for the special.
                        if (stats[8] >= costs[indexStrings])
                        {
                            if (indexStrings == 0 && !purchasedSpirit)
                            {
                                stats[8] -= costs[indexStrings];
                                purchasedSpirit = true;
                                costs[0] = 0;
                                stats[9] += 1300;
                            }
                            else if (indexStrings == 1 && !purchasedEnergy)
                            {

                                stats[8] -= costs[indexStrings];
                                purchasedEnergy = true;
                                costs[1] = 0;
                                stats[9] += 1300;
                            }
                            else if (indexStrings == 2 && !purchasedAura)
                            {

                                stats[8] -= costs[indexStrings];
                                purchasedAura = true;
                                costs[2] = 0;
                                stats[9] += 1300;
                            }
                            if (indexStrings == 3 && !boughtSuper)
                            {

                                stats[8] -= costs[indexStrings];
                                boughtSuper = true;
                                costs[3] = 0;
                                stats[9] += 2000;
                            }
                        }
                        // Back returns to the main list.
                        if (indexStrings == 4)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Techniques";
                            strings[6] = "Forget Secret Techniques";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                    }
                    else if (menuName.Equals("upgradetechs"))
                    {
                        // The Back entry is always last, at gun.Count - 1.
                        if (indexStrings == gun.Count - 1)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Techniques";
                            strings[6] = "Forget Secret Techniques";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                        else
                        {
                            // Entry i upgrades gun[i + 1] from level 1 to 2 and sets its price to
                            // 0, so selecting it again charges nothing.
                            if (stats[8] >= costs[indexStrings])
                            {
                                if (gun[indexStrings + 1].lvl == 1)
                                {
                                    stats[8] -= costs[indexStrings];
                                    gun[indexStrings + 1].lvl = 2;
                                    costs[indexStrings] = 0;
                                    stats[9] += 500;
                                }
                            }
                        }
                    }
                    else if (menuName.Equals("upgradestats"))
                    {
                        // The price is taken before the entry is checked; Back costs 0, so
                        // choosing it charges nothing.
                        if (stats[8] >= costs[indexStrings])
                        {
                            stats[8] -= costs[indexStrings];
                            if (indexStrings == 0)
                            {
                                // Health raises both current and max by 1; each energy raises both
                                // by 10.
                                stats[0]++;
                                stats[1]++;
                                stats[9] += 30;
                            }
                            else if (indexStrings == 1)
                            {
                                stats[2] += 10;
                                stats[3] += 10;
                                stats[9] += 10;
                            }
                            else if (indexStrings == 2)
                            {
                                stats[4] += 10;
                                stats[5] += 10;
                                stats[9] += 10;
                            }
                            else if (indexStrings == 3)
                            {
                                stats[6] += 10;
                                stats[7] += 10;
                                stats[9] += 10;
                            }

                            // Panel width follows the widest maximum. Above 999 it is 295, above
                            // 99 it is 275, otherwise 255, and the icon x positions move with it.
                            // For example, max EE going from 95 to 105 switches to 275.
                            if (stats[1] > 999 || stats[3] > 999 || stats[5] > 999 || stats[7] > 999)
                            {
                                rect = new Rectangle(rect.X, rect.Y, 295, rect.Height);
                                x1 = 318; x2 = 933;
                            }
                            else if (stats[1] > 99 || stats[3] > 99 || stats[5] > 99 || stats[7] > 99)
                            {
                                rect = new Rectangle(rect.X, rect.Y, 275, rect.Height);
                                x1 = 298; x2 = 913;
                            }
                            else
                            {
                                rect = new Rectangle(rect.X, rect.Y, 255, rect.Height);
                                x1 = 278; x2 = 893;
                            }
                        }
                        // Back returns to the main list.
                        if (indexStrings == 4)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Secret Techniques";
                            strings[6] = "Forget Turrets";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                    }
                    else if (menuName.Equals("energy"))
                    {
                        // A refill is only charged when the bar isn't already full.
                        if (stats[8] >= costs[indexStrings])
                        {
                            if (indexStrings == 0 && stats[1] != stats[0])
                            {
                                // Health gains 5 and energies gain 20. The value is set to the
                                // maximum whenever the new value plus 20 exceeds it. For example,
                                // with EE max 100, 50 becomes 70 and stays there, while 70 becomes
                                // 90 and then 100.
                                stats[0] += 5;
                                if (stats[0] + 20 > stats[1])
                                    stats[0] = stats[1];
                                stats[8] -= costs[indexStrings];
                                stats[9] += 2;
                            }
                            else if (indexStrings == 1 && stats[3] != stats[2])
                            {
                                stats[2] += 20;
                                if (stats[2] + 20 > stats[3])
                                    stats[2] = stats[3];
                                stats[8] -= costs[indexStrings];
                                stats[9] += 1;
                            }
                            else if (indexStrings == 2 && stats[5] != stats[4])
                            {
                                stats[4] += 20;
                                if (stats[4] + 20 > stats[5])
                                    stats[4] = stats[5];
                                stats[8] -= costs[indexStrings];
                                stats[9] += 1;
                            }
                            else if (indexStrings == 3 && stats[7] != stats[6])
                            {
                                stats[6] += 20;
                                if (stats[6] + 20 > stats[7])
                                    stats[6] = stats[7];
                                stats[8] -= costs[indexStrings];
                                stats[9] += 1;
                            }
                        }
                        if (indexStrings == 4)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Secret Techniques";
                            strings[6] = "Forget Turrets";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                    }
                    else if (menuName.Equals("forgettechs"))
                    {
                        // Back is the last entry.
                        if (indexStrings == gun.Count - 1)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Secret Techniques";
                            strings[6] = "Forget Turrets";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                        else
                        {
                            // Refunds the listed amount, then removes gun[i + 1] and its icon at
                            // the same index so the two lists stay aligned.
                            stats[8] += costs[indexStrings];
                            gun.Remove(gun[indexStrings + 1]);
                            texList.Remove(texList[indexStrings + 1]);
                            // The list is rebuilt from the shortened gun list with the same names
                            // and refund table, so indexes match the remaining guns.
                            strings = new String[gun.Count];
                            costs = new int[gun.Count];
                            for (int i = 0; i < gun.Count - 1; i++)
                            {
                                strings[i] = gun[i + 1].GetType().ToString().Substring(20, gun[i + 1].GetType().ToString().Length - 20);
                                for (int a = 0; a < strings[i].Length - 1; a++)
                                {
                                    if (strings[i].Substring(a, 1).Equals("_"))
                                    {
                                        strings[i] = strings[i].Substring(0, a) + " " + strings[i].Substring(a + 1, strings[i].Length - a-1);
                                    }
                                }

                                if (strings[i].Equals("Aura Beam") && gun[i+1].lvl == 1)
                                    costs[i] = 1800;
                                else if (strings[i].Equals("Aura Beam") && gun[i + 1].lvl == 2)
                                    costs[i] = 2800;
                                else if (strings[i].Equals("Aura Gun") && gun[i + 1].lvl == 1)
                                    costs[i] = 600;
                                else if (strings[i].Equals("Aura Gun") && gun[i + 1].lvl == 2)
                                    costs[i] = 1600;
                                else if (strings[i].Equals("Energy Blast") && gun[i + 1].lvl == 1)
                                    costs[i] = 1200;
                                else if (strings[i].Equals("Energy Blast") && gun[i + 1].lvl == 2)
                                    costs[i] = 2200;
                                else if (strings[i].Equals("Spirit Bomb") && gun[i + 1].lvl == 1)
                                    costs[i] = 800;
                                else if (strings[i].Equals("Spirit Bomb") && gun[i + 1].lvl == 2)
                                    costs[i] = 1800;
                                else if (strings[i].Equals("Spirit Gun") && gun[i + 1].lvl == 1)
                                    costs[i] = 400;
                                else if (strings[i].Equals("Spirit Gun") && gun[i + 1].lvl == 2)
                                    costs[i] = 1400;
                                else if (strings[i].Equals("Energy Shot") && gun[i + 1].lvl == 1)
                                    costs[i] = 200;
                                else if (strings[i].Equals("Energy Shot") && gun[i + 1].lvl == 2)
                                    costs[i] = 1200;
                                else if (strings[i].Equals("Ulta Shot") && gun[i + 1].lvl == 1)
                                    costs[i] = 2500;
                                else if (strings[i].Equals("Ulta Shot") && gun[i + 1].lvl == 2)
                                    costs[i] = 3500;
                            }
                            // Selection returns to the starting gun, since the old gunNum may now
                            // be past the end.
                            gunNum = 0;
                            strings[gun.Count - 1] = "Back";
                            costs[gun.Count - 1] = 0;
                            texture = gun[gunNum].getImage;
                        }
                    }
                    else if (menuName.Equals("forgetturrets"))
                    {
                        // Back is the last entry of this variable-length list.
                        if (indexStrings == strings.Length-1)
                        {
                            menuName = "main";
                            strings = new String[8];
                            strings[0] = "New Techniques";
                            strings[1] = "Secret Techniques";
                            strings[2] = "Upgrade Techniques";
                            strings[3] = "Upgrade Stats";
                            strings[4] = "Energy";
                            strings[5] = "Forget Techniques";
                            strings[6] = "Forget Secret Techniques";
                            strings[7] = "Back";
                            indexStrings = 0;
                        }
                        else
                        {
                            // The list has 1 to 5 entries, and these four checks test offsets
                            // Length-5 through Length-2 from the end. Together they cover every
                            // entry before Back; offsets that come out negative never match.
                            if (indexStrings == strings.Length - 5)
                            {
                                if (strings[strings.Length-5] == "Aura Turret")
                                {
                                    purchasedAura = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 5] == "Energy Turret")
                                {
                                    purchasedEnergy = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 5] == "Spirit Cannon")
                                {
                                    purchasedSpirit = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length-5].Equals("Charge Beam")||strings[strings.Length-5].Equals("Heal")||strings[strings.Length-5].Equals("Energy Boost")||strings[strings.Length - 5].Equals("Wrath") || strings[strings.Length - 5].Equals("Blast Shield"))
                                {
                                    boughtSuper = false; stats[8] += 500;
                                }
                            }
                            if (indexStrings == strings.Length - 4)
                            {
                                if (strings[strings.Length - 4] == "Aura Turret")
                                {
                                    purchasedAura = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 4] == "Energy Turret")
                                {
                                    purchasedEnergy = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 4] == "Spirit Cannon")
                                {
                                    purchasedSpirit = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length- 4].Equals("Charge Beam") || strings[strings.Length- 4].Equals("Heal") || strings[strings.Length- 4].Equals("Energy Boost")|| strings[strings.Length - 4].Equals("Wrath") || strings[strings.Length - 4].Equals("Blast Shield"))
                                {
                                    boughtSuper = false; stats[8] += 500;
                                }
                            }
                            else if (indexStrings == strings.Length - 3)
                            {
                                if (strings[strings.Length - 3] == "Aura Turret")
                                {
                                    purchasedAura = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 3] == "Energy Turret")
                                {
                                    purchasedEnergy = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 3] == "Spirit Cannon")
                                {
                                    purchasedSpirit = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 3].Equals("Charge Beam") || strings[strings.Length - 3].Equals("Heal") || strings[strings.Length - 3].Equals("Energy Boost") || strings[strings.Length - 3].Equals("Wrath") || strings[strings.Length - 3].Equals("Blast Shield"))
                                {
                                    boughtSuper = false; stats[8] += 500;
                                }
                            }
                            else if (indexStrings == strings.Length - 2)
                            {
                                if (strings[strings.Length - 2] == "Aura Turret")
                                {
                                    purchasedAura = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 2] == "Energy Turret")
                                {
                                    purchasedEnergy = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 2] == "Spirit Cannon")
                                {
                                    purchasedSpirit = false; stats[8] += 1000;
                                }
                                else if (strings[strings.Length - 2].Equals("Charge Beam") || strings[strings.Length - 2].Equals("Heal") || strings[strings.Length - 2].Equals("Energy Boost") || strings[strings.Length - 2].Equals("Wrath") || strings[strings.Length - 2].Equals("Blast Shield"))
                                {
                                    boughtSuper = false; stats[8] += 500;
                                }
                            }
                            // After selling, the list is rebuilt from the remaining flags so
                            // positions match what is still owned.
                            int gon = 0;
                            String[] tempo = new String[4];
                            if (purchasedSpirit)
                            {
                                gon++;
                                tempo[0] = "Spirit Cannon";
                            }
                            if (purchasedEnergy)
                            {
                                gon++;
                                tempo[1] = "Energy Turret";
                            }
                            if (purchasedAura)
                            {
                                gon++;
                                tempo[2] = "Aura Turret";
                            }
                            if (boughtSuper)
                            {
                                gon++;
                                if (name.Equals("warrior"))
                                    tempo[3] = "Charge Beam";
                                else if (name.Equals("healer"))
                                    tempo[3] = "Heal";
                                else if (name.Equals("energizer"))
                                    tempo[3] = "Energy Boost";
                                else if (name.Equals("destroyer"))
                                    tempo[3] = "Wrath";
                                else if (name.Equals("perfectionist"))
                                    tempo[3] = "Blast Shield";
                            }
                            strings = new String[gon + 1];
                            costs = new int[gon + 1];
                            int i = 0;
                            for (int a = 0; a < 4; a++)
                            {
                                if (tempo[a] != null)
                                {
                                    strings[i] = tempo[a];
                                    if (strings[i].Equals("Charge Beam") || strings[i].Equals("Heal") || strings[i].Equals("Energy Boost") || strings[i].Equals("Wrath") || strings[i].Equals("Blast Shield"))
                                        costs[i] = 500;
                                    else
                                        costs[i] = 1000;
                                    i = i + 1;
                                }
                            }
                            strings[gon] = "Back";
                            costs[gon] = 0;
                        }
                    }
                }
                    // B in the menu returns to the main page; pressed on the main page, it also
                    // drops the height below 220 so waveOver closes the panel.
                    if (padState.IsButtonDown(Buttons.B) && prevPad.IsButtonUp(Buttons.B))
                    {
                        upgradeMenu = true;
                        strings = new String[8];
                        strings[0] = "New Techniques";
                        strings[1] = "Secret Techniques";
                        strings[2] = "Upgrade Techniques";
                        strings[3] = "Upgrade Stats";
                        strings[4] = "Energy";
                        strings[5] = "Forget Techniques";
                        strings[6] = "Forget Secret Techniques";
                        strings[7] = "Back";
                        if (menuName.Equals("main"))
                        {
                            rect.Height -= 5;
                            // Bottom-row panels grow upward, so their Y moves by the same 5 pixels
                            // to keep the bottom edge in place.
                            if (index == PlayerIndex.Three || index == PlayerIndex.Four)
                                rect = new Rectangle(rect.X, rect.Y + 5, rect.Width, rect.Height);
                        }
                        menuName = "main";
                        indexStrings = 0;
                    }
                
            }
            // Saved after all input handling so the next frame's edge checks compare against this
            // frame.
            prevPad = padState;
            // Publishes the lists as modified by turrets, guns and contact for zList and
            // getMoneys; in survival, the money list is left untouched.
            zomList = zombies;
            if (!survivalMode)
                moneystuff = moneys;
            else
            {
                // The survival clamp runs again at the end, undoing any stat changes made during
                // this frame.
                stats[1] = 5; stats[2] = 999; stats[3] = 999; stats[4] = 999; stats[5] = 999; stats[6] = 999; stats[7] = 999; stats[8] = 0;
            }
        }

        /// <summary>
        /// Exposes the live weapon list; changing it without also changing texList breaks the icon
        /// lookup in Draw2.
        /// </summary>
        public List<Gun> gList
        {
            get { return gun; }
            set { gun = value; }
        }
        
        /// <summary>
        /// Destroyer special flag.
        /// </summary>
        public bool techinUse
        {
            get { return usingTech;}
            set { usingTech = value; }
        }

        /// <summary>
        /// Lets outside code reset the once-per-round special.
        /// </summary>
        public bool RoundTech
        {
            get { return usedRoundTech; }
            set { usedRoundTech = value; }
        }

        /// <summary>
        /// Elapsed seconds of the running timed special.
        /// </summary>
        public float specTimer
        {
            get { return timer; }
            set { timer = value; }
        }


        /// <summary>
        /// Live list of placed turrets.
        /// </summary>
        public List<Turret> turretList
        {
            get { return turrets; }
            set { turrets = value; }
        }

        /// <summary>
        /// Zombie list as it stood at the end of the last Update.
        /// </summary>
        public List<Zombie> zList
        {
            get { return zomList; }
        }

        /// <summary>
        /// Money list as it stood at the end of the last non-survival Update.
        /// </summary>
        public List<Money> getMoneys
        {
            get { return moneystuff; }
        }

        public PlayerIndex padNum
        {
            get { return index; }
        }

        /// <summary>
        /// Experience as text.
        /// </summary>
        public String getMoney
        {
            get { return stats[8].ToString(); }
        }

        /// <summary>
        /// Reads or writes experience (stats[8]).
        /// </summary>
        public int setMoney
        {
            get { return stats[8]; }
            set { stats[8] = value; }
        }

        /// <summary>
        /// True while the shop menu is fully open.
        /// </summary>
        public bool isUpgradeMenu
        {
            get { return upgradeMenu; }
        }

        /// <summary>
        /// Last value set by Draw2: true when the panel height is non-zero.
        /// </summary>
        public bool isrectBool
        {
            get { return rectBool; }
        }

        /// <summary>
        /// Current HUD panel rectangle, including the animation height.
        /// </summary>
        public Rectangle Rect
        {
            get { return rect; }
        }

        /// <summary>
        /// Result of the most recent waveOver call.
        /// </summary>
        public bool startWave()
        {
            return startNewWave;

        }

        /// <summary>
        /// Handles the between-wave controls: Back requests a new wave, and X toggles the shop
        /// panel, which then animates 5 pixels per call. The menu stays unavailable in survival.
        /// </summary>
        public void waveOver()
        {
            GamePadState padState = GamePad.GetState(index);
            // A new wave can only be requested with the panel fully closed at height 100.
            if (padState.IsButtonDown(Buttons.Back) && prevPad2.IsButtonUp(Buttons.Back) && rect.Height == 100)
                startNewWave = true;
            else
                startNewWave = false;
            if (!startNewWave)
            {
                if (!survivalMode)
                {
                    // X resets the prices and the page. Closed at 100, the panel jumps to 105 to
                    // start opening; open at 220, it drops to 215 to start closing.
                    if (padState.IsButtonDown(Buttons.X) && prevPad2.IsButtonUp(Buttons.X))
                    {
                        costs = new int[8];
                        for (int i = 0; i < costs.Length; i++)
                        {
                            costs[i] = 0;
                        }
                        menuName = "main";
                        if (rect.Height == 100 || rect.Height == 220)
                        {
                            if (!upgradeMenu)
                            {
                                if (index == PlayerIndex.Three || index == PlayerIndex.Four)
                                    rect = new Rectangle(rect.X, rect.Y - 5, rect.Width, 105);
                                else
                                    rect = new Rectangle(rect.X, rect.Y, rect.Width, 105);
                            }
                            else
                            {
                                rect.Height -= 5;
                                if (index == PlayerIndex.Three || index == PlayerIndex.Four)
                                    rect.Y += 5;
                            }
                        }
                    }
                    // Opening steps 5 per call from 105 to 220, which takes 23 calls. At 220 the
                    // menu opens on the main list.
                    if (!upgradeMenu)
                    {
                        if (rect.Height != 220 && rect.Height != 100)
                        {
                            if (index == PlayerIndex.Three || index == PlayerIndex.Four)
                                rect.Y -= 5;
                            rect.Height += 5;
                            if (rect.Height == 220)
                            {
                                upgradeMenu = true;
                                strings = new String[8];
                                strings[0] = "New Techniques";
                                strings[1] = "Secret Techniques";
                                strings[2] = "Upgrade Techniques";
                                strings[3] = "Upgrade Stats";
                                strings[4] = "Energy";
                                strings[5] = "Forget Techniques";
                                strings[6] = "Forget Secret Techniques";
                                strings[7] = "Back";
                            }
                        }
                    }
                    else if (upgradeMenu)
                    {
                        // Closing steps 5 per call down to 100, then leaves the menu. Update then
                        // treats the panel as closed and play resumes.
                        if (rect.Height != 220 && rect.Height != 100)
                        {
                            rect.Height -= 5;
                            if (index == PlayerIndex.Three || index == PlayerIndex.Four)
                                rect.Y += 5;
                            if (rect.Height == 100)
                                upgradeMenu = false;
                        }

                    }
                }
            }
            // Stored separately from prevPad so waveOver and Update each see their own button
            // edges.
            prevPad2 = padState;


        }
        /// <summary>
        /// Exposes and replaces the shared stats array.
        /// </summary>
        public int[] getStats
        {
            get { return stats; }
            set { stats = value; }
        }

        /// <summary>
        /// Moves the hunter one step in direction Angle and animates the legs.
        /// </summary>
        public void move(float Angle)
        {
            // Leg frames: count 11 to 20 shows texture 2, and count 21 shows texture 1 and
            // restarts the count at 0.
            count++;
            if (count > 20)
            {
                legs.Texture = texs[1];
                count = 0;
            }
            else if (count > 10)
            {
                legs.Texture = texs[2];
            }
            legs.Rotation = Angle;
           // The vector (0, -5) is rotated by the angle and divided by 3, giving a speed of 5/3
           // pixels per call. Angle 0 gives (0, -5/3), which moves up the screen.
           velocity = Vector2.Transform(new Vector2(0f, -5f), Matrix.CreateRotationZ(legs.Rotation))/3;
                legs.Position += velocity;
                position += velocity;
        }

        /// <summary>
        /// Steps the selection by a, wrapping at both ends, and updates the body texture. With 3
        /// guns, 2 + 1 wraps to 0 and 0 - 1 wraps to 2.
        /// </summary>
        public void changeGun(int a)
        {
            if (gunNum + a > gun.Count - 1)
                gunNum = 0;
            else if (gunNum + a < 0)
                gunNum = gun.Count - 1;
            else
                gunNum += a;
            texture = gun[gunNum].getImage;
        }

        /// <summary>
        /// Draws turrets, all guns and legs first, then the body on top, then any shield.
        /// </summary>
        public override void Draw(SpriteBatch spriteBatch)
        {
            
            for (int i = 0; i < turrets.Count; i++)
            {
                turrets[i].Draw(spriteBatch);
            }
            for (int i = 0; i < gun.Count; i++)
            {
                gun[i].Draw(spriteBatch);
            }
            legs.Draw(spriteBatch);
            // The selected gun's extra sprite e is drawn only while its E flag is set.
            if(gun[gunNum].E)
                gun[gunNum].e.Draw(spriteBatch);
            // While protected, the body is redrawn with alternating tints. Since later draws cover
            // earlier ones, the body shows gray until 0.4 s, white until 0.8 s, gray until 1.2 s,
            // white until 1.6 s, then gray.
            if (invic == 0)
                base.Draw(spriteBatch);
            else
            {
                base.Draw(spriteBatch, new Color(100, 100, 100));
                if (invic > 0.4)
                    base.Draw(spriteBatch, new Color(255, 255, 255));
                if (invic > 0.8)
                    base.Draw(spriteBatch, new Color(100, 100, 100));
                if (invic > 1.2)
                    base.Draw(spriteBatch, new Color(255, 255, 255));
                if (invic > 1.6)
                    base.Draw(spriteBatch, new Color(100, 100, 100));
            }

            // Shield overlay at specialPerf while the perfectionist special runs.
            if (usingPerfTech)
            {
                spriteBatch.Draw(blastShieldtex, specialPerf, new Color(255, 255, 255, 0));
            }
        }

        /// <summary>
        /// HUD for this player's corner: weapon icon, shop menu when open, experience, and four
        /// stat bars. The four pad blocks differ only in position: One and Three use x 70, Two and
        /// Four use x 645, the top rows sit near y 50 and the bottom rows near y 660.
        /// </summary>
        public void Draw2(SpriteBatch spriteBatch)
        {
            if (index == PlayerIndex.One)
            {
                // rectBool records whether the panel currently has any height.
                if (rect.Height != 0)
                    rectBool = true;
                else
                    rectBool = false;
               // Weapon icon for gunNum; texList must be at least as long as gun for this lookup.
               spriteBatch.Draw(texList[gunNum], new Rectangle(x1, 72, 20, 50), Color.White);
                // Menu text appears only at the full open height of 220, not while animating.
                if (upgradeMenu && rect.Height == 220)
                {
                    // Lines are 15 pixels apart, starting at 15 * (i + 1) + 120, which gives y 135
                    // to 240 for eight entries. The selected line is yellow.
                    if (strings[0] != null)
                    {
                        for (int i = 0; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                // Prices follow the label after two spaces, except on the main
                                // page and for 0-cost entries.
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * (i + 1) + 120), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * (i + 1) + 120), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * (i + 1) + 120), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * (i + 1) + 120), Color.White);
                            }
                        }
                    }
                    else
                    {
                        // When the first label is null, drawing starts at entry 1 one line higher,
                        // at 15 * i + 120.
                        for (int i = 1; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * i + 120), Color.Yellow);
                                else
                                   spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * i + 120), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * i + 120), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * i + 120), Color.White);
                            }
                        }
                    }
                }
                // Experience shown beneath the health bar.
                spriteBatch.DrawString(font, "Exp: " + stats[8], new Vector2(70, 61), Color.White);
                // Each bar is three draws: a gray track, a fill scaled to current/max, then the
                // frame from the top 9 rows of the texture.
                spriteBatch.Draw(healthbar,new Rectangle(70, 50, healthbar.Width, 9),new Rectangle(0,19,healthbar.Width,7), Color.Gray);
                // Multiplying before dividing keeps the integer fill from rounding to 0. With
                // health 5 of 10, the fill is half the texture width; the max stat must not be 0.
                spriteBatch.Draw(healthbar, new Rectangle(70, 50, healthbar.Width*stats[0]/stats[1], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Red);
                spriteBatch.Draw(healthbar, new Vector2(70, 50), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                // Numeric current/max label to the right of the bar.
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[0] + "/" + stats[1] + "HP", new Vector2(223, 45), Color.White);
                // Yellow bar for EE (stats[2] of stats[3]).
                spriteBatch.Draw(healthbar, new Rectangle(70, 85, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 85, healthbar.Width*stats[2] / stats[3], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Yellow);
                spriteBatch.Draw(healthbar, new Vector2(70, 85), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[2] + "/" + stats[3] + "EE", new Vector2(223, 80), Color.White);
                // Blue bar for AE (stats[4] of stats[5]).
                spriteBatch.Draw(healthbar, new Rectangle(70, 105, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 105, healthbar.Width*stats[4] / stats[5], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Blue);
                spriteBatch.Draw(healthbar, new Vector2(70, 105), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[4] + "/" + stats[5] + "AE", new Vector2(223, 100), Color.White);
                // Purple bar for SE (stats[6] of stats[7]).
                spriteBatch.Draw(healthbar, new Rectangle(70, 125, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 125, healthbar.Width*stats[6] / stats[7], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Purple);
                spriteBatch.Draw(healthbar, new Vector2(70, 125), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[6] + "/" + stats[7] + "SE", new Vector2(223, 120), Color.White);
            }
            // Player Two: same layout as player One, on the right side at x 645 with the icon at
            // x2.
            if (index == PlayerIndex.Two)
            {
                if (rect.Height != 0)
                    rectBool = true;
                else
                    rectBool = false;
               // Weapon icon for the right column.
               spriteBatch.Draw(texList[gunNum], new Rectangle(x2, 72, 20, 50), Color.White);
                if (upgradeMenu && rect.Height == 220)
                {
                    if (strings[0] != null)
                    {
                        for (int i = 0; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * (i + 1) + 120), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * (i + 1) + 120), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * (i + 1) + 120), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * (i + 1) + 120), Color.White);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * i + 120), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * i + 120), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * i + 120), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * i + 120), Color.White);
                            }
                        }
                    }
                }
                // Experience label and bars start at x 645, with numbers at x 798.
                spriteBatch.DrawString(font, "Exp: " +stats[8], new Vector2(645, 61), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 50, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 50, healthbar.Width*stats[0] / stats[1], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Red);
                spriteBatch.Draw(healthbar, new Vector2(645, 50), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[0] + "/" + stats[1] + "HP", new Vector2(798, 45), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 85, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 85, healthbar.Width*stats[2] / stats[3], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Yellow);
                spriteBatch.Draw(healthbar, new Vector2(645, 85), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[2] + "/" + stats[3] + "EE", new Vector2(798, 80), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 105, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 105, healthbar.Width*stats[4] / stats[5], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Blue);
                spriteBatch.Draw(healthbar, new Vector2(645, 105), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[4] + "/" + stats[5] + "AE", new Vector2(798, 100), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 125, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 125, healthbar.Width*stats[6] / stats[7], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Purple);
                spriteBatch.Draw(healthbar, new Vector2(645, 125), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[6] + "/" + stats[7] + "SE", new Vector2(798, 120), Color.White);
            }
            // Player Three: left side at the bottom, with the menu base at y 520 and bars from y
            // 660.
            if (index == PlayerIndex.Three)
            {
                if (rect.Height != 0)
                    rectBool = true;
                else
                    rectBool = false;
               // Weapon icon for the bottom row at y 682.
               spriteBatch.Draw(texList[gunNum], new Rectangle(x1, 682, 20, 50), Color.White);
                if (upgradeMenu && rect.Height == 220)
                {
                    if (strings[0] != null)
                    {
                        for (int i = 0; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * (i + 1) + 520), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * (i + 1) + 520), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * (i + 1) + 520), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * (i + 1) + 520), Color.White);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * i + 520), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * i + 520), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(70, 15 * i + 520), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(70, 15 * i + 520), Color.White);
                            }
                        }
                    }
                }
                // Bottom-row experience label at y 670, below the health bar at 660.
                spriteBatch.DrawString(font, "Exp: " +stats[8], new Vector2(70, 670), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(70, 660, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 660, healthbar.Width*stats[0] / stats[1], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Red);
                spriteBatch.Draw(healthbar, new Vector2(70, 660), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[0] + "/" + stats[1] + "HP", new Vector2(223, 655), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(70, 695, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 695, healthbar.Width*stats[2] / stats[3], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Yellow);
                spriteBatch.Draw(healthbar, new Vector2(70, 695), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[2] + "/" + stats[3] + "EE", new Vector2(223, 690), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(70, 715, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 715, healthbar.Width*stats[4] / stats[5], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Blue);
                spriteBatch.Draw(healthbar, new Vector2(70, 715), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[4] + "/" + stats[5] + "AE", new Vector2(223, 710), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(70, 735, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(70, 735, healthbar.Width*stats[6] / stats[7], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Purple);
                spriteBatch.Draw(healthbar, new Vector2(70, 735), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[6] + "/" + stats[7] + "SE", new Vector2(223, 730), Color.White);
            }
            // Player Four: right side at the bottom, combining player Two's x positions with
            // player Three's y positions.
            if (index == PlayerIndex.Four)
            {
                if (rect.Height != 0)
                    rectBool = true;
                else
                    rectBool = false;
               // Weapon icon at x2 on the bottom row.
               spriteBatch.Draw(texList[gunNum], new Rectangle(x2, 682, 20, 50), Color.White);
                if (upgradeMenu && rect.Height == 220)
                {
                    if (strings[0] != null)
                    {
                        for (int i = 0; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * (i + 1) + 520), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * (i + 1) + 520), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * (i + 1) + 520), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * (i + 1) + 520), Color.White);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < strings.Length; i++)
                        {
                            if (indexStrings == i)
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * i + 520), Color.Yellow);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * i + 520), Color.Yellow);
                            }
                            else
                            {
                                if (menuName.Equals("main") || costs[i] == 0)
                                    spriteBatch.DrawString(font, strings[i], new Vector2(645, 15 * i + 545), Color.White);
                                else
                                    spriteBatch.DrawString(font, strings[i] + "  " + costs[i], new Vector2(645, 15 * i + 520), Color.White);
                            }
                        }
                    }
                }
                // Bars and labels at x 645 and x 798, from y 655 to 735.
                spriteBatch.DrawString(font, "Exp: " +stats[8], new Vector2(645, 670), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 660, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 660, healthbar.Width*stats[0] / stats[1], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Red);
                spriteBatch.Draw(healthbar, new Vector2(645, 660), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[0] + "/" + stats[1] + "HP", new Vector2(798, 655), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 695, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 695, healthbar.Width*stats[2] / stats[3], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Yellow);
                spriteBatch.Draw(healthbar, new Vector2(645, 695), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[2] + "/" + stats[3] + "EE", new Vector2(798, 690), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 715, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 715, healthbar.Width*stats[4] / stats[5], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Blue);
                spriteBatch.Draw(healthbar, new Vector2(645, 715), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[4] + "/" + stats[5] + "AE", new Vector2(798, 710), Color.White);
                spriteBatch.Draw(healthbar, new Rectangle(645, 735, healthbar.Width, 9), new Rectangle(0, 19, healthbar.Width, 7), Color.Gray);
                spriteBatch.Draw(healthbar, new Rectangle(645, 735, healthbar.Width*stats[6] / stats[7], 7), new Rectangle(0, 19, healthbar.Width, 615), Color.Purple);
                spriteBatch.Draw(healthbar, new Vector2(645, 735), new Rectangle(0, 0, healthbar.Width, 9), Color.White);
                if (bigMenu)
                    spriteBatch.DrawString(font, stats[6] + "/" + stats[7] + "SE", new Vector2(798, 730), Color.White);
            }
        }
    }
}
