/*
 * Renders one frame of the game screen, and also moves some timed game state forward from inside
 * the draw pass. During a match it layers the map, pickups, zombies and hunters, then runs the
 * short tech overlay. It also marks hunters who are outside their corner zones and draws a boss
 * health bar on waves 5, 10 and 15. Otherwise it draws the title and the player-select or survival
 * slot panels. Fields such as time, zombies, players and waveNum are both read and changed here,
 * and the full-screen overlays near the end cover whatever was drawn before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace GameStateManagement
{
    public partial class Game1 : GameScreen
    {
        #region Draw
        /// <summary>
        /// The frame's elapsed seconds feed both timers below (the tech overlay and the score
        /// screen), so how long they last depends on how often Draw runs.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // mapRect is the whole destination area. cameraRect uses mapPosition as the top-left
            // corner of the source region, so changing mapPosition scrolls which part of the map
            // textures is shown.
            Rectangle mapRect = new Rectangle(0, 0, mapWidth, mapHeight); // sets the map rectangle
            Rectangle cameraRect = new Rectangle((int)mapPosition.X, (int)mapPosition.Y, mapWidth, mapHeight); // sets the camera rectangle

            // Every draw call below sits between this Begin and the End at the bottom; with the
            // default Begin, later calls paint over earlier ones.
            spriteBatch.Begin();
            if (!titleScreen)
            {
                // Texture 27 is drawn first and texture 28 after the hunters, both cropped by
                // cameraRect, so pickups, zombies and hunters appear sandwiched between these two
                // layers.
                spriteBatch.Draw(allTextures[27], mapRect, cameraRect, Color.White);
                if (!survivalMode)
                {
                    foreach (Money pickUp in pickUps)
                        pickUp.Draw(spriteBatch);
                }
                foreach (Zombie zombie in zombies)
                    zombie.Draw(spriteBatch);


                foreach (Hunter hunter in players)
                {
                    hunter.Draw(spriteBatch);
                }
                spriteBatch.Draw(allTextures[28], mapRect, cameraRect, Color.White);


                // Any hunter with techinUse set covers the map with texture 56 tinted black and
                // adds the frame time to the shared time field. Once more than one second has
                // built up, every zombie is removed and the flag and timer are reset. The same
                // time field also drives the score-screen countdown further down.
                for (int i = 0; i < players.Count; i++)
                {
                    if (players[i].techinUse == true)
                    {
                        spriteBatch.Draw(allTextures[56], mapRect, Color.Black);
                        techisUsed = true;
                        time += (float)gameTime.ElapsedGameTime.TotalSeconds;
                        if (time > 1)
                        {
                            zombies.Clear();
                            time = 0;
                            players[i].techinUse = false;
                            techisUsed = false;
                        }
                    }
                }

                #region Healing Pyramid
                // numRed starts with the pad number (1 to 4) of each hunter present. The next loop
                // removes a number when a hunter stands in the matching corner zone, and every
                // number left afterwards gets a tinted marker.
                List<int> numRed = new List<int>();

                for (int i = 0; i < players.Count; i++)
                {
                    if (players[i].padNum.Equals(PlayerIndex.One))
                        numRed.Add(1);
                    if (players[i].padNum.Equals(PlayerIndex.Two))
                        numRed.Add(2);
                    if (players[i].padNum.Equals(PlayerIndex.Three))
                        numRed.Add(3);
                    if (players[i].padNum.Equals(PlayerIndex.Four))
                        numRed.Add(4);

                }
                for (int i = 0; i < players.Count; i++)
                {
                    // The zones are: pad 1 top-left (X < 325, Y < 150), pad 2 top-right (X > 645,
                    // Y < 150), pad 3 bottom-left (Y > 625), pad 4 bottom-right. Each test uses
                    // the position of whichever hunter is at index i, and also requires isrectBool
                    // to be true.
                    if (players[i].Position.X < 325 && players[i].Position.Y < 150 && numRed.Contains(1) && (players[i].isrectBool == true))
                    {
                        numRed.Remove(1);
                    }
                    if (players[i].Position.X > 645 && players[i].Position.Y < 150 && numRed.Contains(2) && (players[i].isrectBool == true))
                    {
                        numRed.Remove(2);
                    }
                    if (players[i].Position.X < 325 && players[i].Position.Y > 625 && numRed.Contains(3) && (players[i].isrectBool == true))
                    {
                        numRed.Remove(3);
                    }
                    if (players[i].Position.X > 645 && players[i].Position.Y > 625 && numRed.Contains(4) && (players[i].isrectBool == true))
                    {
                        numRed.Remove(4);
                    }

                }

                // On waves 5, 10 and 15 the first zombie in the list gets a three-layer health
                // bar. A gray backing goes first, then a red fill whose width follows
                // CurrentHealth, then a frame cut from the top rows of texture 17. Each layer is
                // centred horizontally on the zombie's X + 25.
                if (waveNum == 5 && zombies.Count > 0)
                {
                    spriteBatch.Draw(allTextures[17],
                        new Rectangle((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15, allTextures[17].Width, 9), // red/this
                        new Rectangle(0, 19, allTextures[17].Width, 7),
                        Color.Gray);

                    // The fill width is Width * CurrentHealth / 40 in integer math, so 40 health
                    // spans the whole texture width and 20 spans half. Waves 10 and 15 use 100 and
                    // 400 as the divisor.
                    spriteBatch.Draw(allTextures[17],
                        new Rectangle((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15, (allTextures[17].Width * zombies[0].CurrentHealth) / 40, 7),
                        new Rectangle(0, 19, allTextures[17].Width, 615),
                        Color.Red);



                    // The frame uses the Vector2 overload, so it is drawn at its source size: full
                    // width by 9 rows, over the two layers beneath it.
                    spriteBatch.Draw(allTextures[17],
                        new Vector2((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15), // blue/this
                        new Rectangle(0, 0, allTextures[17].Width, 9),
                        Color.White);
                }
                if (waveNum == 10 && zombies.Count > 0)
                {
                    spriteBatch.Draw(allTextures[17],
                        new Rectangle((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15, allTextures[17].Width, 9), // red/this
                        new Rectangle(0, 19, allTextures[17].Width, 7),
                        Color.Gray);

                    spriteBatch.Draw(allTextures[17],
                        new Rectangle((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15, (allTextures[17].Width * zombies[0].CurrentHealth) / 100, 7),
                        new Rectangle(0, 19, allTextures[17].Width, 615),
                        Color.Red);



                    spriteBatch.Draw(allTextures[17],
                        new Vector2((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15), // blue/this
                        new Rectangle(0, 0, allTextures[17].Width, 9),
                        Color.White);
                }
                if (waveNum == 15 && zombies.Count > 0)
                {
                    spriteBatch.Draw(allTextures[17],
                        new Rectangle((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15, allTextures[17].Width, 9), // red/this
                        new Rectangle(0, 19, allTextures[17].Width, 7),
                        Color.Gray);

                    spriteBatch.Draw(allTextures[17],
                        new Rectangle((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15, (allTextures[17].Width * zombies[0].CurrentHealth) / 400, 7),
                        new Rectangle(0, 19, allTextures[17].Width, 615),
                        Color.Red);



                    spriteBatch.Draw(allTextures[17],
                        new Vector2((int)zombies[0].X + 25 - allTextures[17].Width / 2, (int)zombies[0].Y - 15), // blue/this
                        new Rectangle(0, 0, allTextures[17].Width, 9),
                        Color.White);

                }

                // For each number left in numRed, j is that pad number minus one and selects the
                // tint. The branches then map the pad to an index in players using the player
                // count and pad assignments. Example: two hunters on pads One and Three, neither
                // in its zone, leave numRed as {1, 3}. At i = 1, j is 2, players.Count is 2 and
                // players[0] is not on pad Three, so the goldenrod marker goes on players[1].
                for (int i = 0; i < numRed.Count; i++)
                {
                    int j = numRed[i] - 1;

                    if (j == 0)
                        spriteBatch.Draw(allTextures[16], players[0].Rect, Color.DarkBlue);
                    else if (j == 1 && players.Count > 1 && players[0].padNum.Equals(PlayerIndex.Two))
                        spriteBatch.Draw(allTextures[16], players[0].Rect, Color.DarkRed);
                    else if (j == 1 && players.Count > 1 && players[1].padNum.Equals(PlayerIndex.Two))
                        spriteBatch.Draw(allTextures[16], players[1].Rect, Color.DarkRed);
                    else if (j == 1 && players.Count == 1 && players[0].padNum.Equals(PlayerIndex.Two))
                        spriteBatch.Draw(allTextures[16], players[0].Rect, Color.DarkRed);

                    else if (j == 2 && players.Count > 2)
                        spriteBatch.Draw(allTextures[16], players[2].Rect, Color.DarkGoldenrod);
                    else if (j == 2 && players.Count == 2 && i == 1 && !players[0].padNum.Equals(PlayerIndex.Three))
                        spriteBatch.Draw(allTextures[16], players[1].Rect, Color.DarkGoldenrod);
                    else if (j == 2 && players.Count == 2 && i == 0 && players[0].padNum.Equals(PlayerIndex.Three) || j == 2 && players.Count == 1)
                        spriteBatch.Draw(allTextures[16], players[0].Rect, Color.DarkGoldenrod);

                    else if (j == 3 && players.Count == 4)
                        spriteBatch.Draw(allTextures[16], players[3].Rect, Color.DarkGreen);
                    else if (j == 3 && players.Count == 3)
                        spriteBatch.Draw(allTextures[16], players[2].Rect, Color.DarkGreen);
                    else if (j == 3 && players.Count == 2)
                        spriteBatch.Draw(allTextures[16], players[1].Rect, Color.DarkGreen);
                    else if (j == 3 && players.Count == 1)
                        spriteBatch.Draw(allTextures[16], players[0].Rect, Color.DarkGreen);
                }
                #endregion

                // Draw2 runs after every other in-match layer, so its output sits above the
                // markers and health bars.
                foreach (Hunter hunter in players)
                {
                    hunter.Draw2(spriteBatch);
                }
            }
            else
            {
                spriteBatch.Draw(titleTex, mapRect, Color.White);

                // The text appears only in trial mode, and only while none of the player-select,
                // survival, highscore or controls flags is set.
                if (Guide.IsTrialMode)
                {
                    if (!playerScreen)
                        if (!survivalMode)
                            if (!highscores)
                                if (!controls)
                                    if (titleScreen)
                                        spriteBatch.DrawString(font, "Not In Trial", new Vector2(640, 540), Color.White);
                }
                if (playerScreen)
                {
                    if (titleScreen)
                    {
                        // There are four slots, 200 pixels apart starting at X = 125. A slot shows
                        // that pad's hunter-type texture while the pad is ready but has not
                        // chosen, texture 35 once choseHunter is set, and texture 34 otherwise.
                        if (playersReady[0] && !choseHunter[0])
                            spriteBatch.Draw(playerTypeTex[0], new Rectangle(125, 500, 150, 200), Color.White);
                        else if (choseHunter[0] == true)
                            spriteBatch.Draw(allTextures[35], new Rectangle(125, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(125, 500, 150, 200), Color.White);

                        if (playersReady[1] && !choseHunter[1])
                            spriteBatch.Draw(playerTypeTex[1], new Rectangle(325, 500, 150, 200), Color.White);
                        else if (choseHunter[1] == true)
                            spriteBatch.Draw(allTextures[35], new Rectangle(325, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(325, 500, 150, 200), Color.White);

                        if (playersReady[2] && !choseHunter[2])
                            spriteBatch.Draw(playerTypeTex[2], new Rectangle(525, 500, 150, 200), Color.White);
                        else if (choseHunter[2] == true)
                            spriteBatch.Draw(allTextures[35], new Rectangle(525, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(525, 500, 150, 200), Color.White);

                        if (playersReady[3] && !choseHunter[3])
                            spriteBatch.Draw(playerTypeTex[3], new Rectangle(725, 500, 150, 200), Color.White);
                        else if (choseHunter[3] == true)
                            spriteBatch.Draw(allTextures[35], new Rectangle(725, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(725, 500, 150, 200), Color.White);

                        // Texture 36 is drawn across the middle as soon as at least one hunter
                        // exists.
                        if (players.Count > 0)
                            spriteBatch.Draw(allTextures[36], new Rectangle(2, 330, 996, 58), Color.White);
                    }
                }
                else if (survivalMode)
                {
                    if (titleScreen)
                    {
                        // Survival slots have only two states: texture 35 when the pad is ready
                        // and texture 34 otherwise.
                        if (playersReady[0])
                            spriteBatch.Draw(allTextures[35], new Rectangle(125, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(125, 500, 150, 200), Color.White);

                        if (playersReady[1])
                            spriteBatch.Draw(allTextures[35], new Rectangle(325, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(325, 500, 150, 200), Color.White);

                        if (playersReady[2])
                            spriteBatch.Draw(allTextures[35], new Rectangle(525, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(525, 500, 150, 200), Color.White);

                        if (playersReady[3])
                            spriteBatch.Draw(allTextures[35], new Rectangle(725, 500, 150, 200), Color.White);
                        else
                            spriteBatch.Draw(allTextures[34], new Rectangle(725, 500, 150, 200), Color.White);

                        if (players.Count > 0)
                            spriteBatch.Draw(allTextures[36], new Rectangle(2, 330, 996, 58), Color.White);
                    }
                }



            }

            // The wave badge shows only during normal play, with none of the title, player-select,
            // survival or highscore flags set.
            if (!titleScreen)
                if (!playerScreen)
                    if (!survivalMode)
                        if(!highscores)
            {
                spriteBatch.Draw(allTextures[37], new Rectangle(482, 30, 47, 42), Color.White);
                // Two-digit wave numbers start 7 pixels further left (X = 493) than single digits
                // (X = 500).
                if (waveNum < 10)
                    spriteBatch.DrawString(font2, waveNum.ToString(), new Vector2(500, 35), Color.White);
                else
                    spriteBatch.DrawString(font2, waveNum.ToString(), new Vector2(493, 35), Color.White);

            }
            

            if (highscores)
            {
                if (survivlHighscores)
                {
                    // Scores are listed top to bottom, 90 pixels apart from Y = 250, so entry 2
                    // lands at Y = 430.
                    for (int i = 0; i < scoresSurvival.Length; i++)
                    {
                        spriteBatch.DrawString(font2, scoresSurvival[i].ToString(), new Vector2(260, 250 + (i * 90)), Color.White);
                    }
                }
                else
                {
                    for (int i = 0; i < scores.Length; i++)
                    {
                        spriteBatch.DrawString(font2, scores[i].ToString(), new Vector2(260, 250 + (i * 90)), Color.White);
                    }
                }
            }

            if (showScore)
            {
                spriteBatch.Draw(allTextures[38], mapRect, Color.White);

                // Each hunter's getStats[9] goes on the row for its pad, 85 pixels apart from Y =
                // 330. Pad Three's value therefore sits at Y = 500 wherever that hunter is in
                // tempPlay.
                for (int i = 0; i < tempPlay.Count; i++)
                {

                    if (tempPlay[i].padNum == PlayerIndex.One)
                        spriteBatch.DrawString(font2, tempPlay[i].getStats[9].ToString(), new Vector2(260, 330), Color.White);
                    if (tempPlay[i].padNum == PlayerIndex.Two)
                        spriteBatch.DrawString(font2, tempPlay[i].getStats[9].ToString(), new Vector2(260, 415), Color.White);
                    if (tempPlay[i].padNum == PlayerIndex.Three)
                        spriteBatch.DrawString(font2, tempPlay[i].getStats[9].ToString(), new Vector2(260, 500), Color.White);
                    if (tempPlay[i].padNum == PlayerIndex.Four)
                        spriteBatch.DrawString(font2, tempPlay[i].getStats[9].ToString(), new Vector2(260, 585), Color.White);
                }
                // The score screen stays up until more than 7 seconds of frame time have built up.
                // The block below then puts the game back into its title state: wave counters,
                // lists, camera, menu flags and per-pad choices are reset, and the title music and
                // title texture are reloaded.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (time > 7)
                {
                    numSpawned = 2;
                    waveGoing = true;
                    waveNum = 1;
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
                    // All four pads go back to not ready, not chosen and type healer. The lines
                    // after the loop then give each slot its own texture.
                    for (int i = 0; i < 4; i++)
                    {
                        playersReady[i] = false;
                        choseHunter[i] = false;
                        playerType[i] = "healer";
                        playerTypeTex[i] = Content.Load<Texture2D>("playerheal");
                    }
                    playerTypeTex[0] = allTextures[51];
                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                    gamePaused = false;
                }

            }
            // Between waves, when no wave is running and neither the score nor the title is up,
            // texture 60 covers the map.
            if (!waveGoing)
                if (!showScore)
                    if (!titleScreen)
                        spriteBatch.Draw(allTextures[60], mapRect, Color.White);
            
            // These full-screen overlays are drawn in this order. When several flags are set, the
            // trial texture ends up on top, with pause, end and story beneath it in turn.
            if (story == true)
                spriteBatch.Draw(allTextures[57], mapRect, Color.White);
            if (end == true)
                spriteBatch.Draw(allTextures[58], mapRect, Color.White);
            if (gamePaused)
                spriteBatch.Draw(pauseTex, mapRect, Color.White);
            if (trial)
                spriteBatch.Draw(allTextures[59], mapRect, Color.White);

            spriteBatch.End();

            // base.Draw is called after End, outside this method's sprite batch.
            base.Draw(gameTime);
        }
        #endregion
    }
}
