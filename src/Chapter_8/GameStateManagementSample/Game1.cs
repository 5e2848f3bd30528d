/*
 * Handles per-frame gamepad input for pausing, dismissing end and story screens, and returning to
 * the title screen. ControllersPause reads all four pads and compares each with the state stored
 * in previouspad1 to previouspad4, so a button counts only on the frame it goes down. Only pads
 * whose choseHunter slot is true can act, with slot 0 matching PlayerIndex.One through slot 3
 * matching PlayerIndex.Four. It reads and writes shared game fields such as gamePaused, end,
 * trial, story, players and deadNum.
 */
namespace GameStateManagement
{
    #region Using Statements

    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Input;
    using GameStateManagement;

    #endregion

    public partial class Game1 : GameScreen
    {

        /// <summary>
        /// Must run once per update so that the previouspad fields hold last frame's states, which
        /// every press check below depends on.
        /// </summary>
        public void ControllersPause()
        {
            // All four states are read once at the start, so every check in this call sees the
            // same snapshot.
            GamePadState controller1 = GamePad.GetState(PlayerIndex.One);
            GamePadState controller2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState controller3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState controller4 = GamePad.GetState(PlayerIndex.Four);

            // Pausing is forced while the system Guide overlay is open, and it stays set after the
            // overlay closes until a Start press clears it.
            if(Guide.IsVisible == true)
            {
                gamePaused = true;
            }
            // Start and BigButton toggle pause only during live play, meaning no end or trial
            // screen is up and time is zero.
            if(!(end || trial || time !=0))
            {
                //update in gameplay pausing
                if((controller1.IsButtonDown(Buttons.Start) && previouspad1.IsButtonUp(Buttons.Start) && choseHunter[0] == true) || (controller1.IsButtonDown(Buttons.BigButton) && previouspad1.IsButtonUp(Buttons.BigButton) && choseHunter[0] == true))
                {
                    // Each pad is checked in its own block, so each fresh Start or BigButton press
                    // on a pad with a chosen hunter flips the flag once.
                    gamePaused = !gamePaused;
                    soundBank.PlayCue("move");
                }
                if ((controller2.IsButtonDown(Buttons.Start) && previouspad2.IsButtonUp(Buttons.Start) && choseHunter[1] == true) || (controller2.IsButtonDown(Buttons.BigButton) && previouspad2.IsButtonUp(Buttons.BigButton) && choseHunter[1] == true))
                {
                    gamePaused = !gamePaused;
                    soundBank.PlayCue("move");
                }
                if ((controller3.IsButtonDown(Buttons.Start) && previouspad3.IsButtonUp(Buttons.Start) && choseHunter[2] == true) || (controller3.IsButtonDown(Buttons.BigButton) && previouspad3.IsButtonUp(Buttons.BigButton) && choseHunter[2] == true))
                {
                    gamePaused = !gamePaused;
                    soundBank.PlayCue("move");
                }
                if ((controller4.IsButtonDown(Buttons.Start) && previouspad4.IsButtonUp(Buttons.Start) && choseHunter[3] == true) || (controller4.IsButtonDown(Buttons.BigButton) && previouspad4.IsButtonUp(Buttons.BigButton) && choseHunter[3] == true))
                {
                    gamePaused = !gamePaused;
                    soundBank.PlayCue("move");
                }
            }

            // A fresh A press on any eligible pad dismisses the current screen, but only while the
            // game is not paused.
            if ((controller1.IsButtonDown(Buttons.A) && previouspad1.IsButtonUp(Buttons.A) && choseHunter[0] == true) || (controller2.IsButtonDown(Buttons.A) && previouspad2.IsButtonUp(Buttons.A) && choseHunter[1] == true) || (controller3.IsButtonDown(Buttons.A) && previouspad3.IsButtonUp(Buttons.A) && choseHunter[2] == true) || (controller4.IsButtonDown(Buttons.A) && previouspad4.IsButtonUp(Buttons.A) && choseHunter[3] == true))
            {
                if (!gamePaused)
                {
                    // The end screen is checked before story, so when both flags are set a single
                    // A press clears only end.
                    if (end)
                    {
                        end = false;

                        // Stopping before Play makes the battle track start again from the
                        // beginning.
                        music = Content.Load<Song>("zombiebattle");
                        MediaPlayer.Stop();
                        MediaPlayer.Play(music);

                        soundBank.PlayCue("select");
                    }
                    else if (story)
                    {
                        story = false;

                        music = Content.Load<Song>("zombiebattle");
                        MediaPlayer.Stop();
                        MediaPlayer.Play(music);

                        soundBank.PlayCue("select");
                    }

                    // A trial screen is cleared after the end or story check in the same press,
                    // removing every player and recording entries in deadNum.
                    if (trial == true)
                    {
                        // The value added depends on the pad and on deadNum.Count at that moment.
                        // With deadNum empty and players on pads One and Three, One adds 0 and
                        // Three then sees a count of 1 and adds 1.
                        for (int i = 0; i < players.Count; ++i)
                        {
                            if (players[i].padNum == PlayerIndex.One)
                                deadNum.Add(0);
                            else if (players[i].padNum == PlayerIndex.Two)
                            {
                                if (deadNum.Count == 1)
                                    deadNum.Add(1);
                                else
                                    deadNum.Add(0);
                            }
                            else if (players[i].padNum == PlayerIndex.Three)
                            {
                                if (deadNum.Count == 2)
                                    deadNum.Add(2);
                                else if (deadNum.Count == 1)
                                    deadNum.Add(1);
                                else
                                    deadNum.Add(0);
                            }
                            else if (players[i].padNum == PlayerIndex.Four)
                            {
                                if (deadNum.Count == 3)
                                    deadNum.Add(3);
                                else if (deadNum.Count == 2)
                                    deadNum.Add(2);
                                else if (deadNum.Count == 1)
                                    deadNum.Add(1);
                                else
                                    deadNum.Add(0);
                            }
                            // Clearing each blist and zeroing turret health removes this player's
                            // bullets and turrets along with the player.
                            for (int j = 0; j < players[i].gList.Count; ++j)
                                players[i].gList[j].blist.Clear();

                            for (int j = 0; j < players[i].turretList.Count; ++j)
                                players[i].turretList[j].CurrentHealth = 0;

                            // Decrementing i after RemoveAt keeps the loop at the same index, so
                            // the item that shifted down into that place is processed next.
                            players.RemoveAt(i);

                            --i;
                        }
                        players.Clear();

                        end = false;
                        trial = false;
                    }
                }
            }

            // A fresh LeftTrigger press acts only while paused or while the end or trial screen is
            // shown.
            if (gamePaused || end || trial)
            {
                if ((controller1.IsButtonDown(Buttons.LeftTrigger) && previouspad1.IsButtonUp(Buttons.LeftTrigger) && choseHunter[0] == true) || (controller2.IsButtonDown(Buttons.LeftTrigger) && previouspad2.IsButtonUp(Buttons.LeftTrigger) && choseHunter[1] == true) || (controller3.IsButtonDown(Buttons.LeftTrigger) && previouspad3.IsButtonUp(Buttons.LeftTrigger) && choseHunter[2] == true) || (controller4.IsButtonDown(Buttons.LeftTrigger) && previouspad4.IsButtonUp(Buttons.LeftTrigger) && choseHunter[3] == true))
                {
                    // A trial hands control back to the main menu through a loading screen, while
                    // this screen's own fields are left as they are.
                    if(trial)
                        LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(), new MainMenuScreen(false));
                    soundBank.PlayCue("hit");

                    // Quitting from pause resets this screen to its title state: wave counters,
                    // mode flags, lists and player selection all return to their starting values.
                    if (gamePaused)
                    {
                        numSpawned = 2;
                        waveGoing = true;
                        waveNum = 1;
                        story = false;
                        time = 0;
                        showScore = false;

                        titleScreen = true;

                        music = Content.Load<Song>("Zombie Theme");
                        MediaPlayer.Play(music);

                        tempPlay.Clear();

                        survivalMode = false;

                        zombies.Clear();
                        pickUps.Clear();
                        spawnNum = 0;

                        players.Clear();
                        deadNum.Clear();

                        prevHunters.Clear();

                        mapPosition = new Vector2(250, 350);

                        playerScreen = false;

                        titleTex = Content.Load<Texture2D>("title1");

                        startPerRound = 10;

                        //players and hunters
                        for(int i = 0; i < 4; ++i)
                        {
                            // Every one of the four slots is unreadied and unchosen, so no pad can
                            // use the checks in this method until a hunter is chosen again.
                            playersReady[i] = false;
                            choseHunter[i] = false;
                            playerType[i] = "healer";
                            playerTypeTex[i] = Content.Load<Texture2D>("playerheal");    
                        }
                        //huntertype textures
                        playerTypeTex[0] = allTextures[51];
                        // The loop's texture in each slot is replaced here, slot 0 from the
                        // preloaded allTextures array and slots 1 to 3 from their own assets.
                        playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                        playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                        playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");

                        // Unpausing last means the next call reads the reset flags with gamePaused
                        // false.
                        gamePaused = false;
                    }
                    else if(end)
                    {
                        // Unlike the trial loop, this loop records each player's own pad index,
                        // from 0 for One to 3 for Four, in deadNum before removing them.
                        for (int i = 0; i < players.Count; ++i)
                        {
                            if (players[i].padNum == PlayerIndex.One)
                                deadNum.Add(0);
                            else if (players[i].padNum == PlayerIndex.Two)
                                deadNum.Add(1);
                            else if (players[i].padNum == PlayerIndex.Three)
                                deadNum.Add(2);
                            else if (players[i].padNum == PlayerIndex.Four)
                                deadNum.Add(3);
                            for (int j = 0; j < players[i].gList.Count; ++j)
                                players[i].gList[j].blist.Clear();

                            for (int j = 0; j < players[i].turretList.Count; ++j)
                                players[i].turretList[j].CurrentHealth = 0;

                            // Remove drops the first matching item, which is the one at index i,
                            // and the following decrement keeps the loop at that index.
                            players.Remove(players[i]);

                            --i;
                        }
                        end = false;
                    }
                }
            }
            //update previouspad
            previouspad1 = controller1;
            // These stores run after every check, so a button held down across frames is seen as
            // pressed only on its first frame.
            previouspad2 = controller2;
            previouspad3 = controller3;
            previouspad4 = controller4;
        }
    }
}
