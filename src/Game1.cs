/*
 * Advances the zombie-wave match by one update. It spawns enemies in timed batches of four from
 * the map corners, with a boss instead on waves 5, 10 and 15, and pays out and revives hunters
 * when a wave is cleared. It also moves each hunter while scrolling the shared map offset
 * mapPosition, and carries bullets, turrets, drops and zombies along with that scroll. Screen
 * positions are map coordinates minus mapPosition on a 1500 by 1500 map seen through a 1000 by 800
 * view, so every object must be shifted whenever the map scrolls or is recentred. Dead hunters
 * leave players and are remembered in deadNum as indexes into prevHunters, the pad-ordered roster
 * rebuilt at each wave end, so the reordering there and the index chosen at death depend on each
 * other. When players empties, a one-time game-over pass gathers the dead hunters into tempPlay
 * and clears the match, while ControllersTitle and ControllersPause get control outside active
 * play.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace GameStateManagement
{
    public partial class Game1: GameScreen
    {   
        /// <summary>
        /// The main game loop.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Update the sound engine
            audioEngine.Update();

            // Nothing in the match advances while the tech screen, story, ending or trial lock is
            // showing; in those states at most the ControllersPause call at the end of the method
            // runs.
            if(!techisUsed && !story && !end && !trial)
            {
                // On the title screen or while paused the simulation is skipped; the matching else
                // near the end calls ControllersTitle only when the title screen is up and the
                // game is not paused.
                if (!titleScreen && !gamePaused)
                {

                    //Determines number of zombies spawned in survival mode
                    if (survivalMode)
                    {
                        // Survival waves never run dry: whenever fewer than 4 spawns remain, the
                        // budget is refilled to 50 and the frame gap spawnNum shrinks by 3, so
                        // batches come faster after every refill, e.g. a gap of 30 becomes 27,
                        // then 24. Because this check runs before the spawn test in the same
                        // frame, numSpawned is above zero there in survival mode and the wave-end
                        // branch is not reached.
                        if (numSpawned < 4)
                        {
                            numSpawned = 50;
                            spawnNum -= 3;
                        }
                    }

                    //If there is 1 or more player playing start the game.
                    if (players.Count > 0)
                    {
                        // While waveGoing is true, enemies spawn and the wave can finish; while it
                        // is false the game is between waves and each hunter's startWave is polled
                        // further down.
                        if (waveGoing)
                        {
                            //Random zombie spawner, in the corners, bosses in the middle
                            newZombie++;
                            // numSpawned is the remaining spawn budget of the current wave; at
                            // zero or below, the wave stops spawning and instead waits for the
                            // zombie list to empty.
                            if (numSpawned > 0)
                            {
                                // newZombie counts frames since the last batch, so with spawnNum
                                // at 30 a batch appears on the 31st frame; no batch is added while
                                // 90 or more zombies are alive, and the counter keeps climbing
                                // until room frees up.
                                if (newZombie > spawnNum && zombies.Count < 90)
                                {
                                    // Ordinary waves add four zombies per batch, one near each map
                                    // corner 200 units in from the edges; a map point p appears on
                                    // screen at p minus mapPosition, which is why every spawn
                                    // subtracts mapPosition.
                                    if (waveNum != 5 && waveNum != 10 && waveNum != 15)
                                    {
                                        // Restarting the frame counter makes the next batch wait
                                        // spawnNum frames again; the boss branches leave it
                                        // running because they zero numSpawned and spawn nothing
                                        // more.
                                        newZombie = 0;
                                        // Next(0, 3) yields 0, 1 or 2: a 1 gives a FastZombie only
                                        // from wave 8, a 2 gives a SlowZombie only from wave 4,
                                        // and every other case, including those rolls on earlier
                                        // waves, falls back to a plain Zombie. This first one is
                                        // placed at map point (1300, 1300).
                                        int zomType = rndGen.Next(0, 3);
                                        if (zomType == 1 && waveNum > 7)
                                            zombies.Add(
                                                new FastZombie(allTextures[39], allTextures[1], allTextures[2],
                                                new Vector2(1500 - mapPosition.X - 200,
                                                1500 - mapPosition.Y - 200), waveNum));
                                        else if (zomType == 2 && waveNum > 3)
                                            zombies.Add(
                                                new SlowZombie(allTextures[40], allTextures[41], allTextures[42],
                                                new Vector2(1500 - mapPosition.X - 200,
                                                1500 - mapPosition.Y - 200), waveNum));
                                        else
                                            zombies.Add(new Zombie(allTextures[14], allTextures[1], allTextures[2],
                                                new Vector2(1500 - mapPosition.X - 200,
                                                1500 - mapPosition.Y - 200), waveNum));

                                        // Each corner gets its own roll, so one batch can mix
                                        // types; this one goes to map point (1300, 200).
                                        zomType = rndGen.Next(0, 3);
                                        if (zomType == 1 && waveNum > 7)
                                            zombies.Add(
                                                new FastZombie(allTextures[39], allTextures[1], allTextures[2],
                                                new Vector2(1500 - mapPosition.X - 200, 
                                                200 - mapPosition.Y), waveNum));
                                        else if (zomType == 2 && waveNum > 3)
                                            zombies.Add(
                                                new SlowZombie(allTextures[40], allTextures[41], allTextures[42],
                                                new Vector2(1500 - mapPosition.X - 200, 
                                                200 - mapPosition.Y),  waveNum));
                                        else
                                            zombies.Add(new Zombie(allTextures[14], allTextures[1], allTextures[2],
                                                new Vector2(1500 - mapPosition.X - 200, 
                                                200 - mapPosition.Y), waveNum));

                                        // Third corner, map point (200, 200), rolled the same way.
                                        zomType = rndGen.Next(0, 3);
                                        if (zomType == 1 && waveNum > 7)
                                            zombies.Add(
                                                new FastZombie(allTextures[39], allTextures[1], allTextures[2],
                                                new Vector2(200 - mapPosition.X,
                                                200 - mapPosition.Y), waveNum));
                                        else if (zomType == 2 && waveNum > 3)
                                            zombies.Add(
                                                new SlowZombie(allTextures[40], allTextures[41], allTextures[42],
                                                new Vector2(200 - mapPosition.X,
                                                200 - mapPosition.Y), waveNum));
                                        else
                                            zombies.Add(new Zombie(allTextures[14], allTextures[1], allTextures[2],
                                                new Vector2(200 - mapPosition.X,
                                                200 - mapPosition.Y), waveNum));

                                        // Fourth corner, map point (200, 1300), completing the
                                        // batch.
                                        zomType = rndGen.Next(0, 3);
                                        if (zomType == 1 && waveNum > 7)
                                            zombies.Add(
                                                new FastZombie(allTextures[39], allTextures[1], allTextures[2],
                                                new Vector2(200 - mapPosition.X,
                                                1500 - mapPosition.Y - 200), waveNum));
                                        else if (zomType == 2 && waveNum > 3)
                                            zombies.Add(
                                                new SlowZombie(allTextures[40], allTextures[41], allTextures[42],
                                                new Vector2(200 - mapPosition.X,
                                                1500 - mapPosition.Y - 200), waveNum));
                                        else
                                            zombies.Add(new Zombie(allTextures[14], allTextures[1], allTextures[2],
                                                new Vector2(200 - mapPosition.X,
                                                1500 - mapPosition.Y - 200), waveNum));

                                        // The budget drops by the whole batch, so it can end below
                                        // zero: 10 goes to 6, 2, then -2, and the numSpawned > 0
                                        // test above treats anything not above zero as exhausted.
                                        numSpawned -= 4;
                                    }
                                    //Spawn response depending on wave number
                                    else if (waveNum == 5)
                                    {
                                        // Boss waves zero the budget first, so outside survival
                                        // mode exactly one Boss1 is added, at map point (1300,
                                        // 1300). Unlike the ordinary enemies, it is given the
                                        // audio engine, wave bank and sound bank, plus texture 7
                                        // and texture 14, the first texture of the plain Zombie.
                                        numSpawned = 0;
                                        zombies.Add(new Boss1(allTextures[61], allTextures[1], allTextures[2],
                                            new Vector2(1500 - mapPosition.X - 200,
                                            1500 - mapPosition.Y - 200), audioEngine, waveBank, soundBank,
                                            allTextures[7], allTextures[14], waveNum));
                                    }
                                    else if (waveNum == 10)
                                    {
                                        // Same pattern for wave 10; Boss2 receives texture 40, the
                                        // one the SlowZombie constructor also takes first.
                                        numSpawned = 0;
                                        zombies.Add(new Boss2(allTextures[64], allTextures[1], allTextures[2],
                                            new Vector2(1500 - mapPosition.X - 200,
                                            1500 - mapPosition.Y - 200), audioEngine, waveBank, soundBank,
                                            allTextures[7], allTextures[40], waveNum));
                                    }
                                    else if (waveNum == 15)
                                    {
                                        // Wave 15 spawns Boss3 with texture 63 where the other
                                        // bosses get texture 7, and texture 39, the first texture
                                        // given to FastZombie.
                                        numSpawned = 0;
                                        zombies.Add(new Boss3(allTextures[62], allTextures[1], allTextures[2],
                                            new Vector2(1500 - mapPosition.X - 200,
                                            1500 - mapPosition.Y - 200), audioEngine, waveBank, soundBank,
                                           allTextures[63], allTextures[39], waveNum));
                                    }
                                }
                            }
                            //If wave is ready to end do the calculations for ending
                            else if (zombies.Count == 0)
                            {
                                //Sets the player's earned money variables
                                for (int i = 0; i < players.Count; i++)
                                {
                                    // Wave-end reward per surviving hunter, scaled by the wave
                                    // just cleared since waveNum is only incremented further down:
                                    // clearing wave 3 adds 300 to getStats[9] and 150 to
                                    // getStats[8]. Hunters who died this wave are not back in
                                    // players yet, so they get nothing.
                                    players[i].getStats[9] += waveNum * 100;

                                    players[i].getStats[8] += waveNum * 50;
                                    if (waveNum == 5)
                                    {
                                        // Clearing wave 5 adds a flat 500 on top, so getStats[8]
                                        // grows by 250 + 500 = 750 then.
                                        players[i].getStats[8] += 500;
                                    }
                                }

                                //Resets the dead and reinsert into the player list so players will respawning upon wave end
                                for (int i = 0; i < deadNum.Count; i++)
                                {
                                    // deadNum holds indexes into prevHunters, the pad-ordered
                                    // roster saved at the previous wave end; getStats[0] is the
                                    // value the death check compares against 1, and it is refilled
                                    // from getStats[1] before the hunter is appended to players.
                                    prevHunters[deadNum[i]].getStats[0] = prevHunters[deadNum[i]].getStats[1];
                                    players.Add(prevHunters[deadNum[i]]);
                                    // Removing index i and stepping back drains deadNum front to
                                    // back, handling every entry exactly once.
                                    deadNum.RemoveAt(i);
                                    i--;
                                }

                                //Add players again to array to fix any bugs relating to array ordering from adding and removing new players.
                                List<Hunter> tempPlayers = new List<Hunter>();
                                // tempPlayers is a reference copy used as the read-only source
                                // while slots of players are overwritten by the passes below.
                                for (int i = 0; i < players.Count; i++)
                                {
                                    tempPlayers.Add(players[i]);
                                }
                                //The order will be from player 1 - 4
                                for (int i = 0; i < players.Count; i++)
                                {
                                    // Four passes, one per pad, write hunters into players in pad
                                    // order, each pad landing just after the lower pads present.
                                    // Example: survivor Three plus revived One gives [Three, One];
                                    // pass One writes slot 0 making [One, One], then pass Three
                                    // finds no slot 2 and slot 0 holding One, so it writes slot 1,
                                    // giving [One, Three].
                                    if (tempPlayers[i].padNum == PlayerIndex.One)
                                    {
                                        players[0] = tempPlayers[i];
                                    }
                                }
                                for (int i = 0; i < players.Count; i++)
                                {
                                    if (tempPlayers[i].padNum == PlayerIndex.Two)
                                    {
                                        // Two goes right after One when One occupies slot 0,
                                        // otherwise it takes slot 0.
                                        if (players[0].padNum == PlayerIndex.One)
                                            players[1] = tempPlayers[i];
                                        else
                                            players[0] = tempPlayers[i];
                                    }
                                }
                                for (int i = 0; i < players.Count; i++)
                                {
                                    if (tempPlayers[i].padNum == PlayerIndex.Three)
                                    {
                                        // Three takes slot 2 only when the list has more than two
                                        // entries and slot 1 already holds Two, slot 1 when slot 0
                                        // holds One or Two, and slot 0 otherwise; the Count checks
                                        // keep the indexes in range.
                                        if (players.Count > 2 && players[1].padNum == PlayerIndex.Two)
                                            players[2] = tempPlayers[i];
                                        else if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two)
                                            players[1] = tempPlayers[i];
                                        else
                                            players[0] = tempPlayers[i];
                                    }
                                }
                                for (int i = 0; i < players.Count; i++)
                                {
                                    if (tempPlayers[i].padNum == PlayerIndex.Four)
                                    {
                                        // Four follows the same rule one step further: slot 3
                                        // after Three, slot 2 after Two or Three in slot 1, slot 1
                                        // after any lower pad in slot 0, else slot 0.
                                        if (players.Count > 3 && players[2].padNum == PlayerIndex.Three)
                                            players[3] = tempPlayers[i];
                                        else if ((players.Count > 2 && players[1].padNum == PlayerIndex.Two) || (players.Count > 2 && players[1].padNum == PlayerIndex.Three))
                                            players[2] = tempPlayers[i];
                                        else if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two || players[0].padNum == PlayerIndex.Three)
                                            players[1] = tempPlayers[i];
                                        else
                                            players[0] = tempPlayers[i];
                                    }
                                }

                                //Sets the numbers for next wave
                                waveGoing = false;
                                // The next wave's budget is the current startPerRound, and
                                // startPerRound then grows by a truncated 25 percent: starting at
                                // 20, the next wave gets 20 and the ones after get 25, then 31,
                                // before the boost applied when each wave starts.
                                ++waveNum;
                                numSpawned = startPerRound;
                                startPerRound = (int)(startPerRound * 1.25);
                                // prevHunters is rebuilt from the freshly ordered players, so the
                                // slot numbers chosen at death during the next wave refer to this
                                // order.
                                prevHunters.Clear();
                                for (int i = 0; i < players.Count; i++)
                                {
                                    // Per-wave flags are reset on every hunter; a running
                                    // specTimer is set to 4 rather than cleared, and one at 0
                                    // stays 0.
                                    players[i].RoundTech = false;
                                    if (players[i].specTimer != 0)
                                        players[i].specTimer = 4;
                                    prevHunters.Add(players[i]);
                                }

                                // deadNum is already empty after the revival loop, so the next
                                // wave starts with no recorded deaths.
                                deadNum.Clear();

                                // waveNum reaches 16 only after wave 15 has been cleared; setting
                                // end closes the gate at the top of this method, and the
                                // ZombieStory song replaces the current music.
                                if (waveNum == 16)
                                {
                                    end = true;
                                    music = Content.Load<Song>("ZombieStory");
                                    MediaPlayer.Stop();
                                    MediaPlayer.Play(music);
                                }
                                
                                // Guide.IsTrialMode is XNA's flag for a trial copy; once wave 5 is
                                // cleared in trial mode, the trial flag stops further play through
                                // the same top-level gate.
                                if (Guide.IsTrialMode)
                                {
                                    if (waveNum > 5)
                                    {
                                        trial = true;
                                    }
                                }
                            }
                        }

                        //Update everything in the Update method

                        //Each players will have a map scrolling and will be more fluid, player will also not disappear if they go off screen.
                        Vector2 playersMapMove = new Vector2(0, 0);

                        // One scroll amount per hunter, built up in the loop below and later
                        // subtracted from drops and zombies so they stay fixed to the map. It is
                        // sized from the hunter count at this point, so it keeps its length if a
                        // hunter dies during the loop.
                        Vector2[] newMapTemp = new Vector2[players.Count];

                        // Each iteration moves one hunter, scrolls the shared map by that hunter's
                        // share, keeps everyone inside the view and the map, and handles that
                        // hunter's bullets, the boss's bullets, all turrets and that hunter's
                        // death; i is stepped back when a hunter is removed.
                        for (int i = 0; i < players.Count; i++)
                        {
                            // Starts at zero and receives this hunter's share of map scroll,
                            // velocity / count * 2.5, which the edge and margin checks below may
                            // zero on an axis.
                            newMapTemp[i] = new Vector2(0, 0);

                            // Positions of all hunters before this hunter's update, used to push
                            // back any hunter that crosses the view margins.
                            Vector2[] oldPosition = new Vector2[players.Count];
                            for (int g = 0; g < players.Count; g++)
                            {
                                oldPosition[g] = players[g].Position;
                            }

                            // Saved so a scroll on one axis can be undone without touching the
                            // other axis.
                            Vector2 mapTempPosition = mapPosition;
                            //Update players
                            players[i].Update(gameTime, zombies, pickUps, waveGoing);

                            //Add to the move vector
                            mapPosition += (players[i].Velocity / (float)(players.Count)) * 2.5f;

                            //Increases the map speed (useless in the end)
                            if (players.Count == 1 || players.Count == 2)
                                playersMapMove = players[i].Velocity * 1.25f;
                            else if (players.Count == 3)
                                playersMapMove = players[i].Velocity * .85f;
                            else if (players.Count == 4)
                                playersMapMove = players[i].Velocity * .65f;

                            //each player will have their map scroll the same to fix wonky moving maps, while still having a more fluid moving experience with the map each player will seem like they are on their own
                            newMapTemp[i] += ((players[i].Velocity / (float)(players.Count)) * 2.5f);

                            //Checks that the player will not go off the map
                            if (mapPosition.X <= 0)
                            {
                                // The map offset must stay inside 0..500 horizontally and 0..700
                                // vertically, the 1500-unit map minus the 1000 by 800 view. When
                                // this hunter's scroll would leave that range on an axis, the
                                // scroll is undone on that axis and the hunter walks on screen by
                                // its own velocity instead, so it can still approach the map edge.
                                mapPosition = new Vector2(mapTempPosition.X, mapPosition.Y);
                                playersMapMove = new Vector2(0, playersMapMove.Y);
                                newMapTemp[i] = new Vector2(0, newMapTemp[i].Y);

                                //Fix to have fluid movement
                                players[i].Position += new Vector2(players[i].Velocity.X, 0);
                            }
                            // Top edge: same treatment on the Y axis.
                            if (mapPosition.Y <= 0)
                            {
                                mapPosition = new Vector2(mapPosition.X, mapTempPosition.Y);
                                playersMapMove = new Vector2(playersMapMove.X, 0);
                                newMapTemp[i] = new Vector2(newMapTemp[i].X, 0);

                                //Fix to have fluid movement
                                players[i].Position += new Vector2(0, players[i].Velocity.Y);
                            }
                            // Right edge: a mapPosition.X of 500 or more would show past x 1500,
                            // so X is restored from mapTempPosition.
                            if (mapPosition.X + 1000 >= 1500)
                            {
                                mapPosition = new Vector2(mapTempPosition.X, mapPosition.Y);
                                players[i].Position += new Vector2(players[i].Velocity.X, 0);
                                playersMapMove = new Vector2(0, playersMapMove.Y);
                                newMapTemp[i] = new Vector2(0, newMapTemp[i].Y);
                            }
                            // Bottom edge: a mapPosition.Y of 700 or more would show past y 1500.
                            if (mapPosition.Y + 800 >= 1500)
                            {
                                mapPosition = new Vector2(mapPosition.X, mapTempPosition.Y);
                                playersMapMove = new Vector2(playersMapMove.X, 0);
                                newMapTemp[i] = new Vector2(newMapTemp[i].X, 0);

                                //Fix to have fluid movement
                                players[i].Position += new Vector2(0, players[i].Velocity.Y);
                            }
                            //This will check each player independently from the others, this will make sure no players will go off the screen
                            for (int g = 0; g < players.Count; g++)
                            {
                                // Every hunter must stay inside the screen box x 45..908 and y
                                // 35..703, the upper limits being 1000 - 92 and 800 - 97. A hunter
                                // outside is put back one unit inside its pre-update position on
                                // that axis, its velocity on that axis is zeroed, and the current
                                // mover's scroll on that axis is cancelled, so one hunter's
                                // walking cannot drag another off screen.
                                if (players[g].Position.X < 45 || players[g].Position.X + 92 > 1000 || players[g].Position.Y < 35 || players[g].Position.Y + 97 > 800)
                                {
                                    if (players[g].Position.Y < 35)
                                    {
                                        // Example: a hunter that was at y 36 and now sits at 33 is
                                        // placed at 37.
                                        players[g].Position = new Vector2(players[g].Position.X, oldPosition[g].Y + 1);
                                        playersMapMove = new Vector2(playersMapMove.X, 0);
                                        players[g].Velocity = new Vector2(players[g].Velocity.X, 0);
                                        newMapTemp[i] = new Vector2(newMapTemp[i].X, 0);
                                        mapPosition = new Vector2(mapPosition.X, mapTempPosition.Y);
                                    }
                                    if (players[g].Position.Y + 97 > 800)
                                    {
                                        players[g].Position = new Vector2(players[g].Position.X, oldPosition[g].Y - 1);
                                        playersMapMove = new Vector2(playersMapMove.X, 0);
                                        players[g].Velocity = new Vector2(players[g].Velocity.X, 0);
                                        newMapTemp[i] = new Vector2(newMapTemp[i].X, 0);
                                        mapPosition = new Vector2(mapPosition.X, mapTempPosition.Y);
                                    }
                                    if (players[g].Position.X + 92 > 1000)
                                    {
                                        // Right margin: back to one unit left of where it stood
                                        // before this hunter's update.
                                        players[g].Position = new Vector2(oldPosition[g].X - 1, players[g].Position.Y);
                                        playersMapMove = new Vector2(0, playersMapMove.Y);
                                        players[g].Velocity = new Vector2(0, players[g].Velocity.Y);
                                        newMapTemp[i] = new Vector2(0, newMapTemp[i].Y);
                                        mapPosition = new Vector2(mapTempPosition.X, mapPosition.Y);
                                    }
                                    if (players[g].Position.X < 45)
                                    {
                                        players[g].Position = new Vector2(oldPosition[g].X + 1, players[g].Position.Y);
                                        playersMapMove = new Vector2(0, playersMapMove.Y);
                                        players[g].Velocity = new Vector2(0, players[g].Velocity.Y);
                                        newMapTemp[i] = new Vector2(0, newMapTemp[i].Y);
                                        mapPosition = new Vector2(mapTempPosition.X, mapPosition.Y);
                                    }
                                }
                            }

                            //Minus each player's own map scrolling, they dont affect their own speed like the same vector from above
                            for (int g = 0; g < players.Count; g++)
                            {
                                // Scrolling makes the world slide under the other hunters, so they
                                // are moved by the opposite of playersMapMove to keep their map
                                // position, while the mover advances by its velocity. With two
                                // hunters, playersMapMove is velocity * 1.25, equal to the mover's
                                // 2.5 / 2 share of map scroll.
                                if (g != i)
                                    players[g].Position += -(playersMapMove);
                                else
                                    players[g].Position += players[g].Velocity;
                            }

                            // Between waves, every hunter gets waveOver each frame; startWave is
                            // only asked when no hunter has isUpgradeMenu set, and the first true
                            // answer starts the wave for everyone.
                            if (!waveGoing)
                            {
                                players[i].waveOver();
                                bool noOtherMenu = true;
                                for (int h = 0; h < players.Count; h++)
                                {
                                    if (players[h].isUpgradeMenu)
                                        noOtherMenu = false;
                                }
                                if (noOtherMenu)
                                {
                                    // Later hunters in this same loop then see waveGoing as true
                                    // and skip this block.
                                    waveGoing = players[i].startWave();
                                    if (waveGoing)
                                    {
                                        // Starting a wave raises the budget by half, truncated: 25
                                        // becomes 37.
                                        numSpawned = (int)(numSpawned * 1.5f);
                                    }
                                }
                            }

                            //Updates all the bullets and removes them
                            for (int g = 0; g < players[i].gList.Count; g++)
                            {
                                // Each gun keeps its bullets in blist with a matching entry in
                                // rlist at the same index, so both lists must shrink together.
                                for (int h = 0; h < players[i].gList[g].blist.Count; h++)
                                {
                                    // The bullet's velocity becomes twice its value minus the map
                                    // slide, or minus twice the slide with a single hunter:
                                    // velocity (4, 0) with slide (1, 0) becomes (7, 0), or (6, 0)
                                    // when alone.
                                    if (players.Count == 1)
                                        players[i].gList[g].blist[h].Velocity += players[i].gList[g].blist[h].Velocity - (playersMapMove * 2);
                                    else
                                        players[i].gList[g].blist[h].Velocity += players[i].gList[g].blist[h].Velocity - (playersMapMove);
                                    players[i].gList[g].blist[h].Update(gameTime);

                                    // A bullet whose texture is 145 pixels tall gets the looser
                                    // missile bounds in the else branch; others are dropped once
                                    // their box passes the map rectangle, which lies from
                                    // -mapPosition to 1500 - mapPosition on screen.
                                    if (players[i].gList[g].blist[h].Texture.Height != 145)
                                    {
                                        // Example: with mapPosition.X at 200 the map's left edge
                                        // is at screen x -200, so a bullet at x -160 gives -205
                                        // after the 45 margin and is dropped.
                                        if (players[i].gList[g].blist[h].Position.X - 45 < 0 - mapPosition.X
                                            || players[i].gList[g].blist[h].Position.Y - 25 < 0 - mapPosition.Y
                                            || players[i].gList[g].blist[h].Position.X + 65 > 1500 - mapPosition.X
                                            || players[i].gList[g].blist[h].Position.Y + 77 > 1500 - mapPosition.Y)
                                        {
                                            // After a removal, h is stepped back and the break
                                            // ends this gun's pass, so the bullets after it are
                                            // not updated again until the next frame.
                                            players[i].gList[g].blist.Remove(players[i].gList[g].blist[h]);
                                            players[i].gList[g].rlist.Remove(players[i].gList[g].rlist[h]);
                                            h--;
                                            break;
                                        }
                                    }

                                    //Set different rules for propelling missiles (more distance before removing)
                                    else
                                    {
                                        // Missiles are kept until they are well past the map edge:
                                        // on the left, only once x + 75 falls below the map's left
                                        // edge.
                                        if (players[i].gList[g].blist[h].Position.X + 75 < 0 - mapPosition.X
                                            || players[i].gList[g].blist[h].Position.Y + 95 < 0 - mapPosition.Y
                                            || players[i].gList[g].blist[h].Position.X - 55 > 1500 - mapPosition.X
                                            || players[i].gList[g].blist[h].Position.Y - 43 > 1500 - mapPosition.Y)
                                        {
                                            players[i].gList[g].blist.Remove(players[i].gList[g].blist[h]);
                                            players[i].gList[g].rlist.Remove(players[i].gList[g].rlist[h]);
                                            h--;
                                            break;
                                        }
                                    }
                                }
                            }

                            //Bosses
                            if ((waveNum == 5 && zombies.Count > 0) || (waveNum == 10 && zombies.Count > 0) || (waveNum == 15 && zombies.Count > 0))
                            {
                                //ONLY the boss will have specialized bullets.

                                Zombie tempZomb = zombies[0];

                                //Updates and removes bosses bullets
                                for (int h = 0; h < tempZomb.blist.Count; h++)
                                {
                                    // This block runs inside the hunter loop, once per hunter per
                                    // frame, and treats zombies[0] as the boss whose blist and
                                    // rlist it manages. Velocity becomes 2v - slide and is then
                                    // divided by the hunter count: v (6, 0), no slide and two
                                    // hunters gives (6, 0).
                                    tempZomb.blist[h].Velocity += tempZomb.blist[h].Velocity - (playersMapMove);
                                    tempZomb.blist[h].Velocity /= players.Count;
                                    tempZomb.blist[h].Update(gameTime);

                                    // Boss shots are dropped once they leave the map rectangle,
                                    // with the same parallel-list removal and early break as
                                    // hunter bullets.
                                    if (tempZomb.blist[h].Position.X - 45 < 0 - mapPosition.X
                                        || tempZomb.blist[h].Position.Y - 30 < 0 - mapPosition.Y
                                        || tempZomb.blist[h].Position.X + 65 > 1500 - mapPosition.X
                                        || tempZomb.blist[h].Position.Y + 77 > 1500 - mapPosition.Y)
                                    {
                                        tempZomb.blist.Remove(tempZomb.blist[h]);
                                        tempZomb.rlist.Remove(tempZomb.rlist[h]);
                                        h--;
                                        break;
                                    }
                                }

                                //Collision detection between the boss' bullets and the players
                                for (int g = 0; g < tempZomb.blist.Count; g++)
                                {
                                    for (int h = 0; h < players.Count; h++)
                                    {
                                        if (players[h] != null)
                                        {
                                            if (tempZomb.blist[g] != null)
                                            {
                                                // A boss shot whose center comes within 20 units of
                                                // a hunter's center lowers that hunter's getStats[0]
                                                // by 1, plays the hit cue and is removed; the break
                                                // stops the same shot from hitting a second hunter.
                                                if (Vector2.Distance(tempZomb.blist[g].Center, players[h].Center) < 20)
                                                {
                                                    players[h].getStats[0]--;
                                                    tempZomb.blist.RemoveAt(g);
                                                    tempZomb.rlist.RemoveAt(g);
                                                    soundBank.PlayCue("hit");
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            //Updates and removes turrets bullets
                            for (int g = 0; g < players.Count; g++)
                            {
                                // Every hunter's turrets are moved with the current mover's slide,
                                // twice it when one hunter remains, and updated; since this sits
                                // inside the hunter loop, it happens once per hunter each frame.
                                for (int h = 0; h < players[g].turretList.Count; h++)
                                {
                                    if (players.Count == 1)
                                        players[g].turretList[h].Position += players[g].turretList[h].Velocity - (playersMapMove * 2);
                                    else
                                        players[g].turretList[h].Position += players[g].turretList[h].Velocity - (playersMapMove);

                                    //Move with map
                                    players[g].turretList[h].Update(gameTime);

                                    // getHunterBullets and getRotations are index-aligned like
                                    // blist and rlist.
                                    for (int j = 0; j < players[g].turretList[h].getHunterBullets.Count; j++)
                                    {
                                        //Added velocity 
                                        players[g].turretList[h].getHunterBullets[j].Velocity += players[g].turretList[h].getHunterBullets[j].Velocity - (playersMapMove);
                                        // Same 2v - slide, then division by the hunter count, as
                                        // the boss's shots.
                                        players[g].turretList[h].getHunterBullets[j].Velocity /= players.Count;
                                        players[g].turretList[h].getHunterBullets[j].Update(gameTime);

                                        // Turret shots are dropped when they leave the map
                                        // rectangle, with the same early break.
                                        if (players[g].turretList[h].getHunterBullets[j].Position.X - 45 < 0 - mapPosition.X
                                            || players[g].turretList[h].getHunterBullets[j].Position.Y - 45 < 0 - mapPosition.Y
                                            || players[g].turretList[h].getHunterBullets[j].Position.X + 77 > 1500 - mapPosition.X
                                            || players[g].turretList[h].getHunterBullets[j].Position.Y + 77 > 1500 - mapPosition.Y)
                                        {
                                            players[g].turretList[h].getHunterBullets.Remove(players[g].turretList[h].getHunterBullets[j]);
                                            players[g].turretList[h].getRotations.Remove(players[g].turretList[h].getRotations[j]);
                                            j--;
                                            break;
                                        }
                                    }
                                }
                            }

                            //Sets the zombies and money from player 1 only (split screen need it from one player only so different this won't cause multiple additions from each player)
                            zombies = players[i].zList;
                            // zombies and pickUps are replaced by this hunter's zList and
                            // getMoneys, so the lists the hunter holds after its Update are what
                            // the next hunter's Update receives and what the drop and zombie
                            // passes after this loop use.
                            pickUps = players[i].getMoneys;
                            // A hunter with getStats[0] below 1 dies, and deadNum gets the slot it
                            // holds in prevHunters so the wave end can revive it from there. Since
                            // prevHunters is in pad order, the slot is worked out from the pad,
                            // the hunter's current index i and the roster saved at the last wave
                            // end.
                            if (players[i].getStats[0] < 1)
                            {
                                //This will check the dead by the index you are in the players List
                                if (players[i].padNum == PlayerIndex.One)
                                    deadNum.Add(0);
                                else if (players[i].padNum == PlayerIndex.Two)
                                {
                                    // Pad Two takes slot 1 when it sits at index 1 or One heads
                                    // prevHunters; with Two at index 0, prevHunters [One, Two]
                                    // gives 1 and [Two, Three] gives 0.
                                    if (i == 1 || (prevHunters.Count > 0 && prevHunters[0].padNum == PlayerIndex.One))
                                        deadNum.Add(1);
                                    else
                                        deadNum.Add(0);
                                }
                                else if (players[i].padNum == PlayerIndex.Three)
                                {
                                    // Pad Three takes slot 2 at index 2 or when Two is second in
                                    // prevHunters, slot 1 in the four listed cases, such as index
                                    // 1 with an empty prevHunters, and slot 0 otherwise.
                                    if (i == 2 || (prevHunters.Count > 1 && prevHunters[1].padNum == PlayerIndex.Two))
                                        deadNum.Add(2);
                                    else if ((i == 1 && prevHunters.Count == 0) ||
                                             (i == 1 && prevHunters.Count == 1 && prevHunters[0].padNum == PlayerIndex.Four) ||
                                             (prevHunters.Count == 1 && prevHunters[0].padNum == PlayerIndex.One && players.Count == 2 && players[0].padNum == PlayerIndex.Three) ||
                                             (prevHunters.Count > 0 && prevHunters[0].padNum == PlayerIndex.Two && players.Count == 2 && players[0].padNum == PlayerIndex.Three))
                                        deadNum.Add(1);
                                    else
                                        deadNum.Add(0);
                                }
                                else if (players[i].padNum == PlayerIndex.Four)
                                {
                                    // Pad Four uses slot 3 unless prevHunters is empty and it sits
                                    // at index 1 or 2, in which case that index is used.
                                    if (i == 0 && prevHunters.Count == 0)
                                        deadNum.Add(3);
                                    else if (i == 2 && prevHunters.Count == 0)
                                        deadNum.Add(2);
                                    else if (i == 1 && prevHunters.Count == 0)
                                        deadNum.Add(1);
                                    else
                                        deadNum.Add(3);
                                }

                                //Clears the bullets on the player hunters to remove from the index list, which can cause errors if there is bullets on the hunters
                                for (int g = 0; g < players[i].gList.Count; g++)
                                {
                                    // This hunter's bullets are cleared before it leaves players.
                                    players[i].gList[g].blist.Clear();
                                }

                                //Removes turrets and it's bullets
                                for (int g = 0; g < players[i].turretList.Count; g++)
                                {
                                    // Each turret's CurrentHealth is set to zero; the turrets
                                    // themselves stay in turretList here.
                                    players[i].turretList[g].CurrentHealth = 0;
                                }

                                // After removal, i steps back so the hunter that shifted into this
                                // index is reached next; when index 0 died, i is clamped to 0 so
                                // players[i] below names the hunter now at index 0.
                                players.Remove(players[i]);
                                i--;
                                if (i < 0)
                                    i = 0;
                                //This acts like a single player split screen type of deal so each player will be at the center and can still be able to see the center of the map
                                //This will do the center stuff
                                if (players.Count == 1)
                                {
                                    // With one hunter left, the view recentres on it at (500,
                                    // 400), the middle of the view. diff is how far the hunter is
                                    // from there, the map offset moves the other way, and every
                                    // zombie, drop, bullet and turret moves by diff. Example: a
                                    // hunter at (700, 300) gives diff (-200, 100), mapPosition
                                    // gains (200, -100), and all objects shift 200 left and 100
                                    // down.
                                    Vector2 diff;
                                    diff = new Vector2(250 * 2, 400) - players[i].Position;
                                    mapPosition -= (diff);
                                    foreach (Zombie z in zombies)
                                        z.Position += (diff);

                                    foreach (Money m in pickUps)
                                        m.Position += (diff);

                                    //Updates the bullet to stay with the map
                                    for (int g = 0; g < players[i].gList.Count; g++)
                                    {
                                        // The survivor's bullets are shifted by diff and updated
                                        // once more.
                                        for (int h = 0; h < players[i].gList[g].blist.Count; h++)
                                        {
                                            players[i].gList[g].blist[h].Position += diff;
                                            players[i].gList[g].blist[h].Update(gameTime);
                                        }
                                    }

                                    //Updates turrets to stay with the map
                                    for (int g = 0; g < players.Count; g++)
                                    {
                                        // Turrets and their shots are shifted the same way;
                                        // players now holds only the survivor, so this touches
                                        // only its turrets.
                                        for (int h = 0; h < players[g].turretList.Count; h++)
                                        {
                                            //Move with map
                                            players[g].turretList[h].Position += diff;
                                            players[g].turretList[h].Update(gameTime);
                                            for (int j = 0; j < players[g].turretList[h].getHunterBullets.Count; j++)
                                            {
                                                players[g].turretList[h].getHunterBullets[j].Position += diff;
                                                players[g].turretList[h].getHunterBullets[j].Update(gameTime);
                                            }
                                        }
                                    }

                                    // The survivor is placed exactly at the centre; the four
                                    // checks below undo part of this where the map offset went out
                                    // of range.
                                    players[i].Position = new Vector2(250 * 2, 400);

                                    //The next four if statements finish making a player stay at the center of the map
                                    if (mapPosition.X <= 0)
                                    {
                                        // Recentring past the left edge: with mapPosition.X at
                                        // -120, the hunter goes to x 380 and every object moves
                                        // 120 left, so the view stops at the map edge and the
                                        // hunter sits off-centre.
                                        players[i].Position = new Vector2(250 * 2 - (0 - mapPosition.X), players[i].Position.Y);
                                        foreach (Zombie z in zombies)
                                            z.X -= (0 - mapPosition.X);

                                        foreach (Money m in pickUps)
                                            m.X = m.Position.X - (0 - mapPosition.X);

                                        //Updates the bullet to stay with the map
                                        for (int g = 0; g < players[i].gList.Count; g++)
                                        {
                                            for (int h = 0; h < players[i].gList[g].blist.Count; h++)
                                            {
                                                // Bullets, turrets and turret shots take the same
                                                // overshoot and are updated again.
                                                players[i].gList[g].blist[h].X -= (0 - mapPosition.X);
                                                players[i].gList[g].blist[h].Update(gameTime);
                                            }
                                        }

                                        //Updates turrets to stay with the map
                                        for (int g = 0; g < players.Count; g++)
                                        {
                                            for (int h = 0; h < players[g].turretList.Count; h++)
                                            {
                                                //Move with map
                                                players[g].turretList[h].X -= (0 - mapPosition.X);
                                                players[g].turretList[h].Update(gameTime);
                                                for (int j = 0; j < players[g].turretList[h].getHunterBullets.Count; j++)
                                                {
                                                    players[g].turretList[h].getHunterBullets[j].X -= (0 - mapPosition.X);
                                                    players[g].turretList[h].getHunterBullets[j].Update(gameTime);
                                                }
                                            }
                                        }
                                        // The offset is clamped last, because every shift above
                                        // reads the unclamped mapPosition.
                                        mapPosition = new Vector2(0, mapPosition.Y);
                                    }
                                    if (mapPosition.Y <= 0)
                                    {
                                        // Top edge, mirrored on Y: with mapPosition.Y at -50, the
                                        // hunter goes to y 350 and objects move 50 up before the
                                        // offset becomes 0.
                                        players[i].Position = new Vector2(players[i].Position.X, 400 - (0 - mapPosition.Y));
                                        foreach (Zombie z in zombies)
                                            z.Y = z.Position.Y - (0 - mapPosition.Y);

                                        foreach (Money m in pickUps)
                                            m.Y = m.Position.Y - (0 - mapPosition.Y);

                                        //Updates the bullet to stay with the map
                                        for (int g = 0; g < players[i].gList.Count; g++)
                                        {
                                            for (int h = 0; h < players[i].gList[g].blist.Count; h++)
                                            {
                                                players[i].gList[g].blist[h].Y -= (0 - mapPosition.Y);
                                                players[i].gList[g].blist[h].Update(gameTime);
                                            }
                                        }

                                        //Updates turrets to stay with the map
                                        for (int g = 0; g < players.Count; g++)
                                        {
                                            for (int h = 0; h < players[g].turretList.Count; h++)
                                            {
                                                //Move with map
                                                players[g].turretList[h].Y -= (0 - mapPosition.Y);
                                                players[g].turretList[h].Update(gameTime);
                                                for (int j = 0; j < players[g].turretList[h].getHunterBullets.Count; j++)
                                                {
                                                    players[g].turretList[h].getHunterBullets[j].Y -= (0 - mapPosition.Y);
                                                    players[g].turretList[h].getHunterBullets[j].Update(gameTime);
                                                }
                                            }
                                        }
                                        // Clamped last for the same reason as the X case.
                                        mapPosition = new Vector2(mapPosition.X, 0);
                                    }
                                    if (mapPosition.X + 1000 >= 1500)
                                    {
                                        // Right edge: 250 * 4 - (1000 - mapPosition.X) reduces to
                                        // mapPosition.X, so with the offset at 560 the hunter is
                                        // placed at x 560 and objects move left by 1000 - 560 =
                                        // 440.
                                        players[i].Position = new Vector2(250 * 4 - (1000 - mapPosition.X),players[i].Position.Y);
                                        foreach (Zombie z in zombies)
                                            z.X = z.Position.X - (1000 - mapPosition.X);

                                        foreach (Money m in pickUps)
                                            m.X = m.Position.X - (1000 - mapPosition.X);
                                        //Updates the bullet to stay with the map
                                        for (int g = 0; g < players[i].gList.Count; g++)
                                        {
                                            for (int h = 0; h < players[i].gList[g].blist.Count; h++)
                                            {
                                                players[i].gList[g].blist[h].X -= (1000 - mapPosition.X);
                                                players[i].gList[g].blist[h].Update(gameTime);
                                            }
                                        }

                                        //Updates turrets to stay with the map
                                        for (int g = 0; g < players.Count; g++)
                                        {
                                            for (int h = 0; h < players[g].turretList.Count; h++)
                                            {
                                                //Move with map
                                                players[g].turretList[h].X -= (1000 - mapPosition.X);
                                                players[g].turretList[h].Update(gameTime);
                                                for (int j = 0; j < players[g].turretList[h].getHunterBullets.Count; j++)
                                                {
                                                    players[g].turretList[h].getHunterBullets[j].X -= (1000 - mapPosition.X);
                                                    players[g].turretList[h].getHunterBullets[j].Update(gameTime);
                                                }
                                            }
                                        }
                                        // Clamped last, to 500, the largest horizontal offset.
                                        mapPosition = new Vector2(250 * 2, mapPosition.Y);
                                    }
                                    if (mapPosition.Y + 800 >= 1500)
                                    {
                                        // Bottom edge: the expression reduces to mapPosition.Y -
                                        // 300, so an offset of 760 places the hunter at y 460.
                                        players[i].Position = new Vector2(players[i].Position.X, 800 - (1000 - mapPosition.Y) - 100);
                                        foreach (Zombie z in zombies)
                                            z.Y = z.Position.Y - (1000 - mapPosition.Y) - 100;

                                        foreach (Money m in pickUps)
                                            m.Y = m.Position.Y - (1000 - mapPosition.Y) - 100;

                                        //Updates the bullet to stay with the map
                                        for (int g = 0; g < players[i].gList.Count; g++)
                                        {
                                            for (int h = 0; h < players[i].gList[g].blist.Count; h++)
                                            {
                                                players[i].gList[g].blist[h].Y -= (1000 - mapPosition.Y) - 100;
                                                players[i].gList[g].blist[h].Update(gameTime);
                                            }
                                        }

                                        //Updates turrets to stay with the map
                                        for (int g = 0; g < players.Count; g++)
                                        {
                                            for (int h = 0; h < players[g].turretList.Count; h++)
                                            {
                                                //Move with map
                                                players[g].turretList[h].Y -= (1000 - mapPosition.Y) - 100;
                                                players[g].turretList[h].Update(gameTime);
                                                for (int j = 0; j < players[g].turretList[h].getHunterBullets.Count; j++)
                                                {
                                                    players[g].turretList[h].getHunterBullets[j].Y -= (1000 - mapPosition.Y) - 100;
                                                    players[g].turretList[h].getHunterBullets[j].Update(gameTime);
                                                }
                                            }
                                        }
                                        // Clamped last, to 700, the largest vertical offset.
                                        mapPosition = new Vector2(mapPosition.X, 700);
                                    }
                                }
                            }
                            //Dead stuff end
                        }

                        //Checks to see if in team mode, not survivable, updates drops
                        if (!survivalMode)
                        {
                            // Drops are moved and collected here only outside survival mode. Each
                            // drop adds its Velocity and subtracts one hunter's scroll share for
                            // every entry of newMapTemp, so the total scroll is removed: with
                            // shares (2, 0) and (1, 0), a drop with zero velocity moves by (-3, 0)
                            // and stays put on the map.
                            for (int i = 0; i < pickUps.Count; i++)
                            {
                                for (int s = 0; s < newMapTemp.Length; s++)
                                {
                                    pickUps[i].Position += pickUps[i].Velocity - newMapTemp[s];
                                }
                                pickUps[i].Update(gameTime);

                                //Remove drops when destroyed
                                if (pickUps[i].destroy)
                                {
                                    // A destroyed drop is removed and i stepped back; if it was
                                    // the first drop, the loop ends for this frame, which also
                                    // keeps pickUps[-1] from being read below.
                                    pickUps.RemoveAt(i);
                                    i--;
                                    if (i < 0)
                                        break;
                                }

                                //Checks if player walked over them to put it into their stats
                                foreach (Hunter h in players)
                                {
                                    if (pickUps[i] != null)
                                    {
                                        // A hunter whose center is within 26 units of the drop's
                                        // center receives the stats array that updateStats
                                        // returns, and the drop is removed; the break lets each
                                        // drop be collected by only one hunter.
                                        if (Vector2.Distance(h.Center, pickUps[i].Center) < 13 * 2)
                                        {
                                            h.getStats = pickUps[i].updateStats(h.getStats);
                                            pickUps.Remove(pickUps[i]);
                                            i--;
                                            break;
                                        }
                                    }
                                }
                            }
                        }


                            //Checks distance to player in the array and check the distance and sees which one is closest after updating zombie and bullets.
                            for (int i = 0; i < zombies.Count; i++)
                            {
                                // Zombies update in both modes, first with the hunters, the list
                                // and their own index, then with the plain frame update, before
                                // being shifted by every hunter's scroll share like the drops.
                                zombies[i].Update(gameTime, players, zombies, i);
                                zombies[i].Update(gameTime);
                                for (int s = 0; s < newMapTemp.Length; s++)
                                {
                                    zombies[i].Position += zombies[i].Velocity - newMapTemp[s];
                                }
                                //Zombies will not go off the screen
                                if (zombies[i].Position.X - 45 < 0 - mapPosition.X)
                                    zombies[i].Position += new Vector2(zombies[i].CurrentSpeed, 0);
                                // A zombie past the map rectangle is nudged back inward by its
                                // CurrentSpeed on each offending axis, one step per frame, rather
                                // than being clamped to the edge.
                                if (zombies[i].Position.Y - 45 < 0 - mapPosition.Y)
                                    zombies[i].Position += new Vector2(0, zombies[i].CurrentSpeed);
                                if (zombies[i].Position.X + 77 > 1500 - mapPosition.X)
                                    zombies[i].Position += new Vector2(-zombies[i].CurrentSpeed, 0);
                                if (zombies[i].Position.Y + 88 > 1500 - mapPosition.Y)
                                    zombies[i].Position += new Vector2(0, -zombies[i].CurrentSpeed);

                            }
                        }
                        //Game Over
                        else if (!showScore)
                        {
                            // showScore makes this game-over pass run once; later frames with no
                            // hunters skip it. The hunters recorded in deadNum are appended from
                            // prevHunters to tempPlay, draining deadNum.
                            showScore = true;
                            for (int i = 0; i < deadNum.Count; i++)
                            {
                                tempPlay.Add(prevHunters[deadNum[i]]);
                                deadNum.Remove(deadNum[i]);
                                i--;
                            }

                            //Finds the order for your players
                            List<Hunter> tempPlayers = new List<Hunter>();
                            // tempPlayers is a reference copy of tempPlay, used as the source
                            // while tempPlay's slots are rewritten.
                            for (int i = 0; i < tempPlay.Count; i++)
                            {
                                tempPlayers.Add(tempPlay[i]);
                            }
                            //Same thing as above It orders the players 1-4 depending on who is playing
                            for (int i = 0; i < tempPlay.Count; i++)
                            {
                                // Same pad-order passes as at wave end, applied to tempPlay.
                                if (tempPlayers[i].padNum == PlayerIndex.One)
                                {
                                    tempPlay[0] = tempPlayers[i];
                                }
                            }
                            for (int i = 0; i < tempPlay.Count; i++)
                            {
                                if (tempPlayers[i].padNum == PlayerIndex.Two)
                                {
                                    if (tempPlay[0].padNum == PlayerIndex.One)
                                        tempPlay[1] = tempPlayers[i];
                                    else
                                        tempPlay[0] = tempPlayers[i];
                                }
                            }
                            for (int i = 0; i < tempPlay.Count; i++)
                            {
                                if (tempPlayers[i].padNum == PlayerIndex.Three)
                                {
                                    if (tempPlay.Count > 2 && tempPlay[1].padNum == PlayerIndex.Two)
                                        tempPlay[2] = tempPlayers[i];
                                    else if (tempPlay[0].padNum == PlayerIndex.One || tempPlay[0].padNum == PlayerIndex.Two)
                                        tempPlay[1] = tempPlayers[i];
                                    else
                                        tempPlay[0] = tempPlayers[i];
                                }
                            }
                            for (int i = 0; i < tempPlay.Count; i++)
                            {
                                if (tempPlayers[i].padNum == PlayerIndex.Four)
                                {
                                    if (tempPlay.Count > 3 && tempPlay[2].padNum == PlayerIndex.Three)
                                        tempPlay[3] = tempPlayers[i];
                                    else if ((tempPlay.Count > 2 && tempPlay[1].padNum == PlayerIndex.Two) || (tempPlay.Count > 2 && tempPlay[1].padNum == PlayerIndex.Three))
                                        tempPlay[2] = tempPlayers[i];
                                    else if (tempPlay[0].padNum == PlayerIndex.One || tempPlay[0].padNum == PlayerIndex.Two || tempPlay[0].padNum == PlayerIndex.Three)
                                        tempPlay[1] = tempPlayers[i];
                                    else
                                        tempPlay[0] = tempPlayers[i];
                                }
                            }

                            // Match state is reset: survival off; zombies, drops and hunters
                            // cleared; map offset back to (250, 350); playerScreen false; the
                            // title1 texture loaded; and every playersReady flag cleared.
                            survivalMode = false;
                            zombies.Clear();
                            pickUps.Clear();
                            players.Clear();
                            mapPosition = new Vector2(250, 350);
                            playerScreen = false;
                            titleTex = Content.Load<Texture2D>("title1");
                            for (int i = 0; i < playersReady.Length; i++)
                            {
                                playersReady[i] = false;
                            }
                        }
                    }
                    else
                        if (!gamePaused)
                            ControllersTitle();
                }
            // ControllersPause runs whenever the title screen is not showing, including while
            // paused, and also for the story, ending and trial screens.
            if (!titleScreen || story || end || trial)
                ControllersPause();
        }
    }
}
