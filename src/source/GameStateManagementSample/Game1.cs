/*
 * Turns fresh presses from up to four gamepads into title-screen actions: moving the highlighted
 * menu entry, opening the join, controls or high-score views, letting each pad ready up, cycle and
 * confirm a hunter type, backing out one level, and starting play. The method keeps almost no
 * state in locals. It reads and writes class members such as titleSelection, titleTex, the view
 * flags, the per-slot arrays and the players list, so whatever one pad's handler changes is seen
 * by the next pad's handler in the same call. Pads are handled in order one to four, and the saved
 * previous states are refreshed only at the very end.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using GameStateManagement;

namespace GameStateManagement
{
    public partial class Game1 : GameScreen 
    {
        /// <summary>
        /// Each call compares the current pad states with those saved at the end of the preceding
        /// call, so a press is acted on in the first call that sees it down. Each pad has its own
        /// region with the same else-if chain, so a pad performs at most one action per call,
        /// chosen by priority: down, up, A, right, left, B, then Start. The regions differ in the
        /// PlayerIndex they test, the slot index they use in the per-slot arrays (0 to 3), and the
        /// texture name prefixes they load.
        /// </summary>
        public void ControllersTitle()
        {
            // All four pads are polled up front. A pad that is not connected still returns a
            // state, with every button reported up, so the checks below find nothing to do for it
            // and its region falls through without side effects.
            GamePadState p1 = GamePad.GetState(PlayerIndex.One);
            GamePadState p2 = GamePad.GetState(PlayerIndex.Two);
            GamePadState p3 = GamePad.GetState(PlayerIndex.Three);
            GamePadState p4 = GamePad.GetState(PlayerIndex.Four);
            // These hold the texture list handed to a new Hunter. Each stays null unless its own
            // pad confirms a hunter in this call, and only the variable that belongs to that pad
            // is ever filled. They are locals, so nothing carries over to the next call.
            Texture2D[] myTexturesPlayer1 = null;
            Texture2D[] myTexturesPlayer2 = null;
            Texture2D[] myTexturesPlayer3 = null;
            Texture2D[] myTexturesPlayer4 = null;
            #region controllerpad1
            

            // A button counts only on the frame it goes from up to down: the current state must
            // show it down, and previouspad1, saved at the end of the last call, must show it up.
            // The left stick direction and the D-pad are accepted interchangeably. Because the
            // branches are chained with else, a frame where down and A are both newly pressed acts
            // only on down, and A has to be pressed again later.
            if ((p1.IsButtonDown(Buttons.LeftThumbstickDown) && previouspad1.IsButtonUp(Buttons.LeftThumbstickDown)) || (p1.IsButtonDown(Buttons.DPadDown) && previouspad1.IsButtonUp(Buttons.DPadDown)))
            {
                // Menu navigation applies only on the bare title menu. While the join screen, the
                // survival join, high scores or controls are showing, up and down presses from
                // this pad are ignored, and the move cue inside this guard stays silent as well.
                if (!playerScreen && !highscores && !survivalMode && !controls)
                {
                                    // Down walks a three-entry ring: Play to Controls, Controls to
                                    // Exit, and Exit back to Play. For example, two presses from
                                    // Play land on Exit and a third returns to Play. Each entry
                                    // has its own title image, so the texture is swapped in the
                                    // same step as the selection.
                                    if (titleSelection.Equals("Play"))
                                    {
                                        titleSelection = "Controls";
                                        // ContentManager.Load keeps loaded assets by name.
                                        // Switching back and forth between title images therefore
                                        // reuses the same Texture2D after the first load instead
                                        // of reading it from disk again.
                                        titleTex = Content.Load<Texture2D>("title3");
                                    }
                                    else
                                        if (titleSelection.Equals("Controls"))
                                        {
                                            titleSelection = "Exit";
                                            titleTex = Content.Load<Texture2D>("title5");
                                        }
                                        else
                                            if (titleSelection.Equals("Exit"))
                                            {
                                                titleSelection = "Play";
                                                titleTex = Content.Load<Texture2D>("title1");
                                            }
                                    // The cursor sound plays after the ring step whatever
                                    // titleSelection held. If it holds a value outside the three
                                    // ring entries, only the sound happens and nothing else
                                    // changes.
                                    soundBank.PlayCue("move");
                }
            }
            else
                if ((p1.IsButtonDown(Buttons.LeftThumbstickUp) && previouspad1.IsButtonUp(Buttons.LeftThumbstickUp)) || (p1.IsButtonDown(Buttons.DPadUp) && previouspad1.IsButtonUp(Buttons.DPadUp)))
                {
                    // Up walks the same ring in reverse: Play to Exit, Exit to Controls, Controls
                    // to Play. One up undoes one down. From Controls, down gives Exit and a
                    // following up brings it back to Controls with title3 showing again.
                    if (!playerScreen && !highscores && !survivalMode && !controls)
                    {
                    if (titleSelection.Equals("Play"))
                    {
                        titleSelection = "Exit";
                        titleTex = Content.Load<Texture2D>("title5");
                    }
                    else
                        if (titleSelection.Equals("Controls"))
                        {
                            titleSelection = "Play";
                            titleTex = Content.Load<Texture2D>("title1");
                        }
                        else
                            if (titleSelection.Equals("Exit"))
                            {
                                titleSelection = "Controls";
                                titleTex = Content.Load<Texture2D>("title3");
                            }

                    soundBank.PlayCue("move");
                    }
                }
            else
                    if (p1.IsButtonDown(Buttons.A) && previouspad1.IsButtonUp(Buttons.A))
                {
                    // A on the bare title menu activates the highlighted entry. When any view flag
                    // is set, this guard fails and the trailing else-if handles A as a join press
                    // instead.
                    if (!playerScreen && !highscores && !survivalMode && !controls)
                    {
                                    if (titleSelection.Equals("Play"))
                                    {
                                        // This opens the join screen. From now on, A presses from
                                        // any pad fall through to the join branch, because
                                        // playerScreen makes the title guard false for every
                                        // region.
                                        playerScreen = true;
                                        titleTex = Content.Load<Texture2D>("playerScreen");
                                    }
                                    else
                                        if (titleSelection.Equals("Survival"))
                                        {
                                            // Guide.IsTrialMode reports whether the game runs as a
                                            // trial. In that case this entry only plays the
                                            // rejection sound and leaves every flag and the
                                            // selection as they were.
                                            if (Guide.IsTrialMode)
                                            {
                                                soundBank.PlayCue("hit");
                                            }
                                            else
                                            {
                                                // This opens the join view in survival mode, where a
                                                // pad confirms a hunter with a single A and skips
                                                // the separate ready step; see the join condition
                                                // below. The selection is reset to Play, so leaving
                                                // survival lands on the first ring entry.
                                                titleSelection = "Play";
                                                survivalMode = true;
                                                titleTex = Content.Load<Texture2D>("playerScreen");
                                            }
                                        }
                                        else
                                            if (titleSelection.Equals("Controls"))
                                            {
                                                // Controls opens the first of two help pages.
                                                // controls2 is not touched here, and it is cleared
                                                // whenever the controls view is left, so the first
                                                // left or right press moves to the second page.
                                                titleSelection = "Play";
                                                titleTex = Content.Load<Texture2D>("controls");
                                                controls = true;
                                            }
                                            else
                                                if (titleSelection.Equals("High-Scores"))
                                                {
                                                    // High scores are shown through the highscores flag
                                                    // and their own image. B later clears both
                                                    // highscores and survivlHighscores and restores the
                                                    // title image.
                                                    titleSelection = "Play";
                                                    highscores = true;
                                                    titleTex = Content.Load<Texture2D>("highscores");
                                                }
                                                else
                                                    if (titleSelection.Equals("Exit"))
                                                    {
                                                        // Exit leaves this screen. LoadingScreen.Load from
                                                        // the screen-management framework is given a fresh
                                                        // BackgroundScreen and a MainMenuScreen built with
                                                        // false, with loadingIsSlow set to false and no
                                                        // controlling player.
                                                        LoadingScreen.Load(this.ScreenManager, false, null,
                                                            new BackgroundScreen(),
                                                            new MainMenuScreen(false));

                                                        // The music is muted rather than stopped.
                                                        // MediaPlayer.Volume stays at zero for whatever
                                                        // plays next, until some other code raises it again.
                                                        MediaPlayer.Volume = 0;
                                                    }

                        // The confirm sound is skipped only in the rejected trial case, which
                        // already played hit. In the non-trial case titleSelection was changed to
                        // Play above, so this test fails and select plays. The empty branch only
                        // marks that one exception.
                        if (Guide.IsTrialMode && titleSelection.Equals("Survival"))
                        {
                            
                        }
                        else
                        {
                            soundBank.PlayCue("select");
                        }
                    
                    }
                else if (!controls && !highscores )
                {
                    // This is the join branch for slot 0. && binds tighter than ||, so the test
                    // reads as (ready and not yet chosen) or (survival and not yet chosen). On the
                    // normal join screen a pad first readies up with one A and confirms with a
                    // second. In survival mode a single A confirms straight away. Example in
                    // normal mode: the first A takes the else path below and sets playersReady[0].
                    // The second A, with choseHunter[0] still false, builds the hunter.
                    if ((playersReady[0] && !choseHunter[0]) || survivalMode && !choseHunter[0])
                    {
                        // The confirmed playerType[0] decides which texture list to build. The
                        // lists differ only in the character sprites, so the type decides how the
                        // hunter looks, while the rest of the art is the same for every type.
                        if (playerType[0].Equals("healer"))
                        {
                            // Slot order in every hunter list is as follows. 0 is shot, 1 legs, 2
                            // legs2 and 3 blank. The character sprites sit at 4, 5, 10, 12 and 21,
                            // mixed in among shared art such as e1 to e6, shot2 to shot7, Fire,
                            // Zombie, shop, hpBar and the three turrets. Next come background,
                            // fence, money, hpitem, ae, ee and se, then weapon1 to weapon8 at 34
                            // to 41, black at 42 and special at 43, for 44 entries. Adding or
                            // reordering an entry shifts every later slot, and this list is
                            // repeated in each of the twenty arrays in this method.
                            Texture2D[] healer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                                    Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("SwordPerson"), Content.Load<Texture2D>("SwordPerson2"), 
                                                     Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                                    Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("SwordPerson3"), Content.Load<Texture2D>("Fire"),
                                                     Content.Load<Texture2D>("SwordPerson4"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                             Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("SwordPerson5"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"), Content.Load<Texture2D>("special")};

                            // The local array is the only reference kept here. It reaches the
                            // Hunter through myTexturesPlayer1 once the mode check below runs.
                            myTexturesPlayer1 = healer;
                        }
                        else
                            if (playerType[0].Equals("warrior"))
                            {

                                // Warrior differs from healer only in the five character sprites,
                                // which carry the Warrior suffix. Everything else is the same,
                                // including the count of 44 entries and the position of every
                                // shared asset.
                                Texture2D[] warrior = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                             Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("SwordPersonWarrior"), Content.Load<Texture2D>("SwordPerson2Warrior"), 
                                             Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                            Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("SwordPerson3Warrior"), Content.Load<Texture2D>("Fire"),
                                             Content.Load<Texture2D>("SwordPerson4Warrior"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                     Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("SwordPerson5Warrior"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                myTexturesPlayer1 = warrior;
                            }
                        else
                                if (playerType[0].Equals("destroyer"))
                                {

                                    // For pad one the destroyer list ends with special2 after
                                    // special, so it holds 45 entries, one more than this pad's
                                    // healer, warrior and energizer lists.
                                    Texture2D[] destroyer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("SwordPersonDestroyer"), Content.Load<Texture2D>("SwordPerson2Destroyer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("SwordPerson3Destroyer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("SwordPerson4Destroyer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("SwordPerson5Destroyer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special"), Content.Load<Texture2D>("special2")};

                                    myTexturesPlayer1 = destroyer;
                                }
                        else
                                    if (playerType[0].Equals("energizer"))
                                    {

                                        // Energizer swaps in the Energizer-suffixed character
                                        // sprites and otherwise repeats the 44-entry list slot for
                                        // slot.
                                        Texture2D[] energizer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("SwordPersonEnergizer"), Content.Load<Texture2D>("SwordPerson2Energizer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("SwordPerson3Energizer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("SwordPerson4Energizer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("SwordPerson5Energizer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                        myTexturesPlayer1 = energizer;
                                    }
                                    else
                                        if (playerType[0].Equals("perfectionist"))
                                        {

                                            // Perfectionist also appends special2 after special,
                                            // giving 45 entries like pad one's destroyer list.
                                            Texture2D[] perfectionist = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("SwordPersonPerfectionist"), Content.Load<Texture2D>("SwordPerson2Perfectionist"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("SwordPerson3Perfectionist"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("SwordPerson4Perfectionist"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("SwordPerson5Perfectionist"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special"), Content.Load<Texture2D>("special2")};

                                            myTexturesPlayer1 = perfectionist;
                                        }

                        // The hunter is built with pad one's PlayerIndex, the chosen texture list,
                        // the shared font and audio objects, the type name, and a flag equal to
                        // survivalMode. spawnNum is set on every confirmation: 40 on the normal
                        // join screen and 50 in survival. The last pad to confirm therefore writes
                        // it, and within one mode every pad writes the same value.
                        if (!survivalMode)
                        {
                            players.Add(new Hunter(PlayerIndex.One,
                            myTexturesPlayer1, font, false, audioEngine, waveBank, soundBank, playerType[0]));
                            spawnNum = 40;
                        }
                        else if (survivalMode)
                        {
                            players.Add(new Hunter(PlayerIndex.One,
                            myTexturesPlayer1, font, true, audioEngine, waveBank, soundBank, playerType[0]));
                            spawnNum = 50;
                        }  
                        
                            // Both flags are set even in survival mode, where the ready step was
                            // skipped. This lets either back-out path find the hunter: the
                            // join-screen B path tests choseHunter[0] and the survival B path
                            // tests playersReady[0]. Start also requires choseHunter of the pad
                            // pressing it.
                            choseHunter[0] = true;
                            playersReady[0] = true;
                            // The hunter just added is the last element of players, so
                            // players[players.Count - 1] is the one created above. prevHunters
                            // receives the same object, so both lists grow in the same order of
                            // creation.
                            prevHunters.Add(players[players.Count - 1]);
                            soundBank.PlayCue("equip");
                    }
                    else
                        if (!playersReady[0])
                        {
                            // This is the first A on the normal join screen. It marks the slot
                            // ready, which unlocks left and right cycling of the hunter type for
                            // this pad. Once the hunter is confirmed, a further A fails both tests
                            // and does nothing, because choseHunter is set and playersReady is
                            // already true.
                            playersReady[0] = true;
                            soundBank.PlayCue("equip");
                        }
                }
            } 
            else
                if ((p1.IsButtonDown(Buttons.LeftThumbstickRight) && previouspad1.IsButtonUp(Buttons.LeftThumbstickRight)) || (p1.IsButtonDown(Buttons.DPadRight) && previouspad1.IsButtonUp(Buttons.DPadRight)))
                { if(controls){
                    // On the controls view, left and right both flip between the two help pages,
                    // and the move cue plays before the flip.
                    soundBank.PlayCue("move"); 
                    // controls2 records which page is showing: true means the controls2 image,
                    // false the first page. The flag and the matching image are set together so
                    // they always agree.
                    if (controls2)
                        {
                            controls2 = false;
                            titleTex = Content.Load<Texture2D>("controls");
                        }
                            else
                            {
                                controls2 = true;
                                titleTex = Content.Load<Texture2D>("controls2");
                            }
                }
                
                else
                if (playersReady[0] && !choseHunter[0])
                    {
                        // Right cycles slot 0's type forward: healer, warrior, perfectionist,
                        // destroyer, energizer and back to healer. It works only after the slot is
                        // ready and before a hunter is confirmed. Example: from healer, three
                        // presses give warrior, then perfectionist, then destroyer. The chain is
                        // else-if, so each press moves exactly one step even though the later
                        // tests would also match the new value.
                        if (playerType[0].Equals("healer"))
                        {
                            
                            playerType[0] = "warrior";
                            // Pad one's preview images come from allTextures rather than
                            // Content.Load. In this method index 51 goes with healer, 52 with
                            // warrior, 53 with perfectionist, 54 with destroyer and 55 with
                            // energizer, and the B reset also uses 51.
                            playerTypeTex[0] = allTextures[52];
                        }
                        else
                            if (playerType[0].Equals("warrior"))
                            {
                                
                                playerType[0] = "perfectionist";
                                playerTypeTex[0] = allTextures[53];
                            }
                            else
                                if (playerType[0].Equals("perfectionist"))
                                {
                                    
                                    playerType[0] = "destroyer";
                                    playerTypeTex[0] = allTextures[54];
                                }
                                else
                                    if (playerType[0].Equals("destroyer"))
                                    {
                                       
                                        playerType[0] = "energizer";
                                        playerTypeTex[0] = allTextures[55];
                                    }
                                    else
                                        if (playerType[0].Equals("energizer"))
                                        {
                                            
                                            playerType[0] = "healer";
                                            playerTypeTex[0] = allTextures[51];
                                        }
                                       // For this pad the move cue plays after the type change and
                                       // inside the ready test, so pressing right before readying
                                       // makes no sound.
                                       soundBank.PlayCue("move");
                    }
                }
                else if ((p1.IsButtonDown(Buttons.LeftThumbstickLeft) && previouspad1.IsButtonUp(Buttons.LeftThumbstickLeft)) || (p1.IsButtonDown(Buttons.DPadLeft) && previouspad1.IsButtonUp(Buttons.DPadLeft)))
                {
                    // Left mirrors right on the controls view. With only two pages, stepping
                    // either way lands on the other page.
                    if (controls)
                    {
                        soundBank.PlayCue("move"); if (controls2)
                        {
                            controls2 = false;
                            titleTex = Content.Load<Texture2D>("controls");
                        }
                        else
                        {
                            controls2 = true;
                            titleTex = Content.Load<Texture2D>("controls2");
                        }
                    }

                    else
                    if (playersReady[0] && !choseHunter[0])
                    {
                        // Left walks the type ring backwards: healer to energizer, energizer to
                        // destroyer, destroyer to perfectionist, perfectionist to warrior, warrior
                        // to healer. A left press undoes a right press: from warrior, right gives
                        // perfectionist and left then gives warrior again, with allTextures[52]
                        // restored.
                        soundBank.PlayCue("move"); if (playerType[0].Equals("healer"))
                        {

                            playerType[0] = "energizer";
                            playerTypeTex[0] = allTextures[55];
                        }
                        else
                            if (playerType[0].Equals("warrior"))
                            {

                                playerType[0] = "healer";
                                playerTypeTex[0] = allTextures[51];
                            }
                            else
                                if (playerType[0].Equals("perfectionist"))
                                {

                                    playerType[0] = "warrior";
                                    playerTypeTex[0] = allTextures[52];
                                }
                                else
                                    if (playerType[0].Equals("destroyer"))
                                    {

                                        playerType[0] = "perfectionist";
                                        playerTypeTex[0] = allTextures[53];
                                    }
                                    else
                                        if (playerType[0].Equals("energizer"))
                                        {

                                            playerType[0] = "destroyer";
                                            playerTypeTex[0] = allTextures[54];
                                        }
                        
                    }
                }
                else if ((p1.IsButtonDown(Buttons.B) && previouspad1.IsButtonUp(Buttons.B)))
                {
                    // B backs out one level at a time, tested in this order: high-score view, join
                    // screen, survival join, controls. Only the first matching level is left. On
                    // the join screen a confirmed hunter is therefore removed before the slot is
                    // unreadied, and only B on an idle slot returns to the title.
                    if (highscores)
                    {
                        // Leaving high scores clears both score flags and puts the menu back on
                        // Play with its image.
                        highscores = false;
                        survivlHighscores = false;
                        titleSelection = "Play";
                        titleTex = Content.Load<Texture2D>("title1");
                        soundBank.PlayCue("hit");
                    }
                    else
                        if (playerScreen)
                        {
                            
                            // The first B after confirming removes this pad's hunter but keeps
                            // playersReady[0] set. The pad is back to choosing a type and can
                            // confirm again with A.
                            if (choseHunter[0])
                            {
                                
                                // Removing inside an index loop: Remove shifts every later item
                                // down by one, and i-- makes the next pass look at the same index
                                // again. Example: players holds P1 then P2, with P1 at index 0. At
                                // i = 0, P1 is removed and i becomes -1. The increment brings i
                                // back to 0, where P2 is checked and kept.
                                for (int i = 0; i < players.Count; i++)
                                {
                                    if (players[i].padNum == PlayerIndex.One)
                                    {
                                        players.Remove(players[i]);
                                        // prevHunters loses the element found at position i of
                                        // prevHunters itself. List.Remove takes out the first
                                        // element equal to that one.
                                        prevHunters.Remove(prevHunters[i]);
                                        i--;
                                    }
                                }
                                
                                // Clearing choseHunter[0] reopens type cycling and confirmation
                                // for slot 0.
                                choseHunter[0] = false;
                                soundBank.PlayCue("hit");
                            }
                            else
                                if (playersReady[0])
                                {
                                    // The second B unreadies the slot, which locks type cycling
                                    // again. playerType[0] keeps its last choice.
                                    playersReady[0] = false;
                                    soundBank.PlayCue("hit");
                                }
                                else
                                {

                                    // B on an idle slot 0 leaves the join screen altogether: back
                                    // to the title with Play highlighted. All four slots are
                                    // reset, not only this pad's, so every pad starts again from
                                    // healer, unready and without a hunter.
                                    playerScreen = false;
                                    titleSelection = "Play";
                                    soundBank.PlayCue("hit");
                                    titleTex = Content.Load<Texture2D>("title1");
                                    // The loop always covers all four slots, including ones whose
                                    // pads never pressed anything.
                                    for (int i = 0; i < 4; i++)
                                    {
                                        playerType[i] = "healer";
                                        choseHunter[i] = false;
                                        playersReady[i] = false;
                                    }
                                    // Every slot's preview goes back to healer. Slot 0 again uses
                                    // allTextures[51]. Slot 1 uses the p2-prefixed asset, slot 2
                                    // the p4 one and slot 3 the p3 one, the same prefixes that
                                    // pads two, three and four use in their own regions.
                                    playerTypeTex[0] = allTextures[51];
                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                    // players is emptied, dropping every hunter that was confirmed
                                    // on the join screen.
                                    players.Clear();
                                }
                        }
                        else
                        if (survivalMode)
                        {
                            // In survival mode B has two levels. A pad that has a hunter (its A
                            // set both flags at once) loses the hunter and both flags in one
                            // press. A pad without one leaves survival for the title.
                            if (playersReady[0])
                            {
                                playersReady[0] = false;
                                choseHunter[0] = false;
                                for (int i = 0; i < players.Count; i++)
                                {
                                    if (players[i].padNum == PlayerIndex.One)
                                    {
                                        players.Remove(players[i]);
                                        prevHunters.Remove(prevHunters[i]);
                                        i--;
                                    }
                                }
                                soundBank.PlayCue("hit");
                            }
                            else
                            {

                                // Leaving survival resets the same per-slot state as leaving the
                                // join screen. playerScreen is cleared too, although entering
                                // survival did not set it.
                                playerScreen = false;
                                titleSelection = "Play";
                                soundBank.PlayCue("hit");
                                titleTex = Content.Load<Texture2D>("title1");
                                for (int i = 0; i < 4; i++)
                                {
                                    playerType[i] = "healer";
                                    choseHunter[i] = false;
                                    playersReady[i] = false;
                                }
                                playerTypeTex[0] = allTextures[51];
                                playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                players.Clear();
                                // Clearing survivalMode re-enables the title guard, which needs
                                // all four view flags false. Up, down and A then work on the menu
                                // again from the next press.
                                survivalMode = false;
                            }
                        }
                    else
                        if (controls)
                        {
                            // Leaving controls resets controls2 as well, so the next visit to the
                            // controls view starts on the first page.
                            controls = false;
                            titleSelection = "Play";
                            titleTex = Content.Load<Texture2D>("title1");
                            soundBank.PlayCue("hit");
                            controls2 = false;
                        }
                }
                else if (p1.IsButtonDown(Buttons.Start))
                {
                    // Start is read as held rather than as a fresh press, because it has no
                    // previous-state test. It works only for a pad that has confirmed a hunter.
                    // With players empty, nothing happens.
                    if (players.Count > 0 && choseHunter[0])
                    {
                        // This is a shallow snapshot of players. The passes below overwrite
                        // players in place, and reading from the snapshot keeps a pass from
                        // reading a slot that an earlier pass has already replaced.
                        List<Hunter> prevPlayers = new List<Hunter>();
                        for (int i = 0; i < players.Count; i++)
                        {
                            prevPlayers.Add(players[i]);
                        }
                        // The reorder sorts hunters by pad number in four passes, one per
                        // PlayerIndex. Each pass puts its hunter into the next slot after the
                        // hunters already placed. Pad one's hunter, if present, goes to slot 0.
                        for (int i = 0; i < players.Count; i++)
                        {
                            if (prevPlayers[i].padNum == PlayerIndex.One)
                            {
                                players[0] = prevPlayers[i];
                            }
                            
                        }
                        // Pad two goes to slot 1 when slot 0 already holds pad one, otherwise to
                        // slot 0. Example: players P2, P1. The first pass turns it into P1, P1.
                        // This pass finds P2 at index 0 of the snapshot and writes it to slot 1,
                        // giving P1, P2.
                        for (int i = 0; i < players.Count; i++)
                        {
                            if (prevPlayers[i].padNum == PlayerIndex.Two)
                            {
                                if (players[0].padNum == PlayerIndex.One)
                                    players[1] = prevPlayers[i];
                                else
                                    players[0] = prevPlayers[i];
                            }
                        }
                        // Pad three goes to slot 2 if there are more than two hunters and slot 1
                        // holds pad two. Otherwise it goes to slot 1 when slot 0 holds pad one or
                        // two, and to slot 0 when it does not. Example: P3, P1, P2 becomes P1, P1,
                        // P2 after pass one and P1, P2, P2 after pass two. Here slot 1 holds pad
                        // two, so P3 goes to slot 2, giving P1, P2, P3.
                        for (int i = 0; i < players.Count; i++)
                        {
                            if (prevPlayers[i].padNum == PlayerIndex.Three)
                            {
                                if (players.Count > 2 && players[1].padNum == PlayerIndex.Two)
                                    players[2] = prevPlayers[i];
                                else
                                if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two)
                                    players[1] = prevPlayers[i];
                                else
                                    players[0] = prevPlayers[i];
                            }
                        }
                        // Pad four takes slot 3 after pad three, or slot 2 when slot 1 holds pad
                        // two or three. Failing those, it takes slot 1 or slot 0 by the same rule
                        // as pad three. Example: P4, P3, P1 becomes P1, P3, P1 after pass one, and
                        // pass two changes nothing. Slot 1 does not hold pad two, so pass three
                        // writes P3 to slot 1. Here slot 1 holds pad three, so P4 lands in slot 2,
                        // giving P1, P3, P4.
                        for (int i = 0; i < players.Count; i++)
                        {
                            if (prevPlayers[i].padNum == PlayerIndex.Four)
                            {
                                if (players.Count > 3 && players[2].padNum == PlayerIndex.Three)
                                    players[3] = prevPlayers[i];
                                else
                                    if ((players.Count > 2 && players[1].padNum == PlayerIndex.Two) || players.Count > 2 && players[1].padNum == PlayerIndex.Three)
                                        players[2] = prevPlayers[i];
                                    else
                                        if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two || players[0].padNum == PlayerIndex.Three)
                                            players[1] = prevPlayers[i];
                                        else
                                            players[0] = prevPlayers[i];


                            }
                        }

                        // Both view flags are cleared, so neither the title menu nor the join view
                        // stays active after this press.
                        titleScreen = false;
                        playerScreen = false;


                        // A normal game sets story and switches to the ZombieStory song. Survival
                        // switches straight to zombiebattle and leaves story untouched.
                        if (!survivalMode)
                        {
                            story = true;

                            music = Content.Load<Song>("ZombieStory");
                            // MediaPlayer.Stop ends the current title music before Play starts the
                            // newly loaded song from its beginning.
                            MediaPlayer.Stop();
                            MediaPlayer.Play(music);

                            
                        }
                        else
                        {
                            music = Content.Load<Song>("zombiebattle");
                            MediaPlayer.Stop();
                            MediaPlayer.Play(music);
                        }
                        soundBank.PlayCue("select");
                        
                    }
                    }
            #endregion
                
            #region controllerpad2
                    // Pad two's region repeats pad one's chain against previouspad2 and slot 1. It
                    // runs after pad one's region in the same call, so it already sees what pad
                    // one changed. If pad one pressed down from Play in this call, a down from pad
                    // two in the same call moves on from Controls to Exit.
                    if ((p2.IsButtonDown(Buttons.LeftThumbstickDown) && previouspad2.IsButtonUp(Buttons.LeftThumbstickDown)) || (p2.IsButtonDown(Buttons.DPadDown) && previouspad2.IsButtonUp(Buttons.DPadDown)))
                    {
                        // The menu ring and view flags are shared, so any connected pad may drive
                        // the title menu, not only pad one.
                        if (!playerScreen && !highscores && !survivalMode && !controls)
                        {
                                    if (titleSelection.Equals("Play"))
                                    {
                                        titleSelection = "Controls";
                                        titleTex = Content.Load<Texture2D>("title3");
                                    }
                                    else
                                        if (titleSelection.Equals("Controls"))
                                        {
                                            titleSelection = "Exit";
                                            titleTex = Content.Load<Texture2D>("title5");
                                        }
                                        else
                                            if (titleSelection.Equals("Exit"))
                                            {
                                                titleSelection = "Play";
                                                titleTex = Content.Load<Texture2D>("title1");
                                            }
                                    soundBank.PlayCue("move");
                        }
                    }
                    else
                        if ((p2.IsButtonDown(Buttons.LeftThumbstickUp) && previouspad2.IsButtonUp(Buttons.LeftThumbstickUp)) || (p2.IsButtonDown(Buttons.DPadUp) && previouspad2.IsButtonUp(Buttons.DPadUp)))
                        {
                            // Up from pad two reverses the shared ring. If pad one moved it down
                            // from Play to Controls in this call, an up here brings it back to
                            // Play within the same frame, and both move cues play.
                            if (!playerScreen && !highscores && !survivalMode && !controls)
                            {
                            if (titleSelection.Equals("Play"))
                            {
                                titleSelection = "Exit";
                                titleTex = Content.Load<Texture2D>("title5");
                            }
                            else
                                if (titleSelection.Equals("Controls"))
                                {
                                    titleSelection = "Play";
                                    titleTex = Content.Load<Texture2D>("title1");
                                }
                                else
                                    if (titleSelection.Equals("Exit"))
                                    {
                                        titleSelection = "Controls";
                                        titleTex = Content.Load<Texture2D>("title3");
                                    }
    
                            soundBank.PlayCue("move");
                            }
                        }
                    else
                            if (p2.IsButtonDown(Buttons.A) && previouspad2.IsButtonUp(Buttons.A))
                            {
                                // A from pad two on the bare title menu has the same outcomes as
                                // from pad one. The join branch below is keyed to slot 1 and
                                // PlayerIndex.Two.
                                if (!playerScreen && !highscores && !survivalMode && !controls)
                                {
                                if (titleSelection.Equals("Play"))
                                {
                                    playerScreen = true;
                                    titleTex = Content.Load<Texture2D>("playerScreen");
                                }
                                else
                                    if (titleSelection.Equals("Survival"))
                                    {
                                        // In a trial, pad two also gets only the rejection sound
                                        // for this entry, and no flag changes.
                                        if (Guide.IsTrialMode)
                                        {
                                            soundBank.PlayCue("hit");
                                        }
                                        else
                                        {
                                            titleSelection = "Play";
                                            survivalMode = true;
                                            titleTex = Content.Load<Texture2D>("playerScreen");
                                        }
                                    }
                                    else
                                        if (titleSelection.Equals("Controls"))
                                        {
                                            // Entering controls from pad two shows the first help
                                            // page. Any pad can then page through it or leave it.
                                            titleSelection = "Play";
                                            titleTex = Content.Load<Texture2D>("controls");
                                            controls = true;
                                        }
                                        else
                                            if (titleSelection.Equals("Exit"))
                                            {
                                                // Exit from pad two hands the same replacement
                                                // screens to LoadingScreen.Load and mutes the music.
                                                LoadingScreen.Load(this.ScreenManager, false, null,
                                                    new BackgroundScreen(),
                                                    new MainMenuScreen(false));
                                              
                                                MediaPlayer.Volume = 0;
                                            }
                                    // The same confirm-sound rule applies: silent only in the
                                    // rejected trial case, where hit already played.
                                    if (Guide.IsTrialMode && titleSelection.Equals("Survival"))
                                    {
                                        
                                    }
                                    else
                                    {
                                        soundBank.PlayCue("select");
                                    }

                                }
                            else if (!controls && !highscores)
                            {
                                // This is the join branch for slot 1. The ready-then-confirm rule
                                // and its survival shortcut are the same as for slot 0; only the
                                // array index changes.
                                if ((playersReady[1] && !choseHunter[1])|| survivalMode && !choseHunter[1])
                                {


                                    if (playerType[1].Equals("healer"))
                                    {


                                        // Pad two's lists load the p2-prefixed character sprites
                                        // into slots 4, 5, 10, 12 and 21. Every other slot loads
                                        // the same asset name as the matching slot in pad one's
                                        // lists.
                                        Texture2D[] healer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                                    Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p2SwordPerson"), Content.Load<Texture2D>("p2SwordPerson2"), 
                                                     Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                                    Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p2SwordPerson3"), Content.Load<Texture2D>("Fire"),
                                                     Content.Load<Texture2D>("p2SwordPerson4"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                             Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p2SwordPerson5"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"), Content.Load<Texture2D>("special")};

                                        myTexturesPlayer2 = healer;
                                    }
                                    else
                                        if (playerType[1].Equals("warrior"))
                                        {

                                            // Warrior for pad two uses the p2 Warrior sprites and
                                            // has 44 entries, ending with special.
                                            Texture2D[] warrior = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                             Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p2SwordPersonWarrior"), Content.Load<Texture2D>("p2SwordPerson2Warrior"), 
                                             Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                            Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p2SwordPerson3Warrior"), Content.Load<Texture2D>("Fire"),
                                             Content.Load<Texture2D>("p2SwordPerson4Warrior"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                     Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p2SwordPerson5Warrior"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                            myTexturesPlayer2 = warrior;
                                        }
                                        else
                                            if (playerType[1].Equals("destroyer"))
                                            {

                                                // Pad two's destroyer list has 44 entries and ends
                                                // with special.
                                                Texture2D[] destroyer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p2SwordPersonDestroyer"), Content.Load<Texture2D>("p2SwordPerson2Destroyer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p2SwordPerson3Destroyer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p2SwordPerson4Destroyer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p2SwordPerson5Destroyer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                myTexturesPlayer2 = destroyer;
                                            }
                                            else
                                                if (playerType[1].Equals("energizer"))
                                                {

                                                    // Energizer for pad two keeps the shared 44-entry
                                                    // layout with p2 Energizer sprites.
                                                    Texture2D[] energizer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p2SwordPersonEnergizer"), Content.Load<Texture2D>("p2SwordPerson2Energizer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p2SwordPerson3Energizer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p2SwordPerson4Energizer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p2SwordPerson5Energizer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                    myTexturesPlayer2 = energizer;
                                                }
                                                else
                                                    if (playerType[1].Equals("perfectionist"))
                                                    {

                                                        // Pad two's perfectionist list appends special2
                                                        // after special, making it this pad's only 45-entry
                                                        // list.
                                                        Texture2D[] perfectionist = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p2SwordPersonPerfectionist"), Content.Load<Texture2D>("p2SwordPerson2Perfectionist"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p2SwordPerson3Perfectionist"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p2SwordPerson4Perfectionist"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p2SwordPerson5Perfectionist"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special"), Content.Load<Texture2D>("special2")};

                                                        myTexturesPlayer2 = perfectionist;
                                                    }

                                    // The hunter is created with PlayerIndex.Two. The B removal
                                    // loop and the Start reorder later find hunters by comparing
                                    // padNum with these PlayerIndex values.
                                    if (!survivalMode)
                                    {
                                        players.Add(new Hunter(PlayerIndex.Two,
                                myTexturesPlayer2, font, false, audioEngine, waveBank, soundBank, playerType[1]));
                                        spawnNum = 40;
                                    }
                                    else if (survivalMode)
                                    {
                                        players.Add(new Hunter(PlayerIndex.Two,
                                        myTexturesPlayer2, font, true, audioEngine, waveBank, soundBank, playerType[1]));
                                        spawnNum = 50;
                                    }    
                                        
                                        // Slot 1's flags change together, as for slot 0.
                                        // choseHunter[1] then stops a second hunter for this pad
                                        // until B removes the first.
                                        choseHunter[1] = true;
                                        
                                        playersReady[1] = true;
                                        // prevHunters keeps creation order across pads. If pad two
                                        // confirms before pad one, its hunter is prevHunters[0].
                                        prevHunters.Add(players[players.Count - 1]);
                                        soundBank.PlayCue("equip");
                                    }
                                    else
                                        if (!playersReady[1])
                                        {
                                            // Readying slot 1 plays equip, the same cue used when
                                            // a hunter is confirmed.
                                            playersReady[1] = true;
                                            soundBank.PlayCue("equip");
                                        }
                                }
                            }
                            else
                                if ((p2.IsButtonDown(Buttons.LeftThumbstickRight) && previouspad2.IsButtonUp(Buttons.LeftThumbstickRight)) || (p2.IsButtonDown(Buttons.DPadRight) && previouspad2.IsButtonUp(Buttons.DPadRight)))
                                {
                                    // Paging from pad two flips the shared controls2 flag, so the
                                    // page one pad turned is the page every pad sees.
                                    if (controls)
                                    {
                                        soundBank.PlayCue("move"); if (controls2)
                                        {
                                            controls2 = false;
                                            titleTex = Content.Load<Texture2D>("controls");
                                        }
                                        else
                                        {
                                            controls2 = true;
                                            titleTex = Content.Load<Texture2D>("controls2");
                                        }
                                    }

                                    else
                                    if (playersReady[1] && !choseHunter[1])
                                    {
                                        // Pad two cycles types in the same order as pad one, but
                                        // it loads its preview images by name (p2playerwarrior and
                                        // so on) instead of taking them from allTextures. The move
                                        // cue plays before the type changes.
                                        soundBank.PlayCue("move"); if (playerType[1].Equals("healer"))
                                        {

                                            playerType[1] = "warrior";
                                            playerTypeTex[1] = Content.Load<Texture2D>("p2playerwarrior");
                                        }
                                        else
                                            if (playerType[1].Equals("warrior"))
                                            {

                                                playerType[1] = "perfectionist";
                                                playerTypeTex[1] = Content.Load<Texture2D>("p2playerperfectionist");
                                            }
                                            else
                                                if (playerType[1].Equals("perfectionist"))
                                                {

                                                    playerType[1] = "destroyer";
                                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerdestroyer");
                                                }
                                                else
                                                    if (playerType[1].Equals("destroyer"))
                                                    {

                                                        playerType[1] = "energizer";
                                                        playerTypeTex[1] = Content.Load<Texture2D>("p2playerenergizer");
                                                    }
                                                    else
                                                        if (playerType[1].Equals("energizer"))
                                                        {

                                                            // Energizer wraps back to healer, whose preview is
                                                            // p2playerheal, the same image the reset gives slot
                                                            // 1.
                                                            playerType[1] = "healer";
                                                            playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                        }
                                        
                                    }
                                }
                                else if ((p2.IsButtonDown(Buttons.LeftThumbstickLeft) && previouspad2.IsButtonUp(Buttons.LeftThumbstickLeft)) || (p2.IsButtonDown(Buttons.DPadLeft) && previouspad2.IsButtonUp(Buttons.DPadLeft)))
                                {
                                    if (controls)
                                    {
                                        soundBank.PlayCue("move"); if (controls2)
                                        {
                                            controls2 = false;
                                            titleTex = Content.Load<Texture2D>("controls");
                                        }
                                        else
                                        {
                                            controls2 = true;
                                            titleTex = Content.Load<Texture2D>("controls2");
                                        }
                                    }

                                    else
                                    if (playersReady[1] && !choseHunter[1])
                                    {
                                        // Left for slot 1 runs in reverse. From healer, one press
                                        // gives energizer with p2playerenergizer, and a second
                                        // gives destroyer with p2playerdestroyer.
                                        soundBank.PlayCue("move"); if (playerType[1].Equals("healer"))
                                        {

                                            playerType[1] = "energizer";
                                            playerTypeTex[1] = Content.Load<Texture2D>("p2playerenergizer");
                                        }
                                        else
                                            if (playerType[1].Equals("warrior"))
                                            {

                                                playerType[1] = "healer";
                                                playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                            }
                                            else
                                                if (playerType[1].Equals("perfectionist"))
                                                {

                                                    playerType[1] = "warrior";
                                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerwarrior");
                                                }
                                                else
                                                    if (playerType[1].Equals("destroyer"))
                                                    {

                                                        playerType[1] = "perfectionist";
                                                        playerTypeTex[1] = Content.Load<Texture2D>("p2playerperfectionist");
                                                    }
                                                    else
                                                        if (playerType[1].Equals("energizer"))
                                                        {

                                                            playerType[1] = "destroyer";
                                                            playerTypeTex[1] = Content.Load<Texture2D>("p2playerdestroyer");
                                                        }
                                        
                                    }
                                }
                                else if ((p2.IsButtonDown(Buttons.B) && previouspad2.IsButtonUp(Buttons.B)))
                                {
                                    // B from pad two tests the levels in the same order. Leaving
                                    // high scores or controls affects everyone, while removing a
                                    // hunter and unreadying touch only slot 1.
                                    if (highscores)
                                    {
                                        highscores = false;
                                        survivlHighscores = false;
                                        titleSelection = "Play";
                                        titleTex = Content.Load<Texture2D>("title1");
                                        soundBank.PlayCue("hit");
                                    }
                                    else
                                        if (playerScreen)
                                        {

                                            if (choseHunter[1])
                                            {

                                                // This removes pad two's hunter by padNum, wherever
                                                // it sits in the list. Example: P1, P2, P3. At i =
                                                // 1, P2 is removed and the list becomes P1, P3. i--
                                                // sets i back to 0, the loop moves on to 1, and P3
                                                // is checked and stays.
                                                for (int i = 0; i < players.Count; i++)
                                                {
                                                    if (players[i].padNum == PlayerIndex.Two)
                                                    {
                                                        players.Remove(players[i]);
                                                        prevHunters.Remove(prevHunters[i]);
                                                        i--;
                                                    }
                                                }
                                               
                                                // With choseHunter[1] cleared and playersReady[1]
                                                // still set, pad two can change type and confirm
                                                // again.
                                                choseHunter[1] = false;
                                                soundBank.PlayCue("hit");
                                            }
                                            else
                                                if (playersReady[1])
                                                {
                                                    // Unreadying slot 1 leaves its playerType and
                                                    // preview as they were.
                                                    playersReady[1] = false;
                                                    soundBank.PlayCue("hit");
                                                }
                                                else
                                                {

                                                    // An idle slot 1 sends everyone back to the title
                                                    // with the same full reset as pad one's.
                                                    playerScreen = false;
                                                    titleSelection = "Play";
                                                    soundBank.PlayCue("hit");
                                                    titleTex = Content.Load<Texture2D>("title1");
                                                    for (int i = 0; i < 4; i++)
                                                    {
                                                        playerType[i] = "healer";
                                                        choseHunter[i] = false;
                                                        playersReady[i] = false;
                                                    }
                                                    playerTypeTex[0] = allTextures[51];
                                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                    players.Clear();
                                                }
                                        }
                                        else
                                            if (survivalMode)
                                            {
                                                // In survival, B on slot 1 removes the hunter and
                                                // clears both flags in one press.
                                                if (playersReady[1])
                                                {
                                                    playersReady[1] = false;
                                                    choseHunter[1] = false;
                                                     for (int i = 0; i < players.Count; i++)
                                                {
                                                    if (players[i].padNum == PlayerIndex.Two)
                                                    {
                                                        players.Remove(players[i]);
                                                        prevHunters.Remove(prevHunters[i]);
                                                        i--;
                                                    }
                                                }
                                                    soundBank.PlayCue("hit");
                                                }
                                                else
                                                {

                                                    playerScreen = false;
                                                    titleSelection = "Play";
                                                    soundBank.PlayCue("hit");
                                                    titleTex = Content.Load<Texture2D>("title1");
                                                    for (int i = 0; i < 4; i++)
                                                    {
                                                        playerType[i] = "healer";
                                                        choseHunter[i] = false;
                                                        playersReady[i] = false;
                                                    }
                                                    playerTypeTex[0] = allTextures[51];
                                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                    players.Clear();
                                                    // Survival ends here for every pad, not only pad
                                                    // two, because survivalMode is shared.
                                                    survivalMode = false;
                                                }
                                            }
                                    else
                                            if (controls)
                                            {
                                                controls = false;
                                                titleSelection = "Play";
                                                titleTex = Content.Load<Texture2D>("title1");
                                                soundBank.PlayCue("hit");
                                                controls2 = false;
                                            }
                                }
                                else if (p2.IsButtonDown(Buttons.Start))
                                {
                                    // Pad two can start once it has a hunter of its own, even if
                                    // pad one never joined. The same four-pass reorder then runs.
                                    if (players.Count > 0 && choseHunter[1])
                                    {
                                        List<Hunter> prevPlayers = new List<Hunter>();
                                        for (int i = 0; i < players.Count; i++)
                                        {
                                            prevPlayers.Add(players[i]);
                                        }
                                        // With only pads two and four joined, this pass writes
                                        // nothing and leaves slot 0 for the next pass to fill.
                                        for (int i = 0; i < players.Count; i++)
                                        {
                                            if (prevPlayers[i].padNum == PlayerIndex.One)
                                            {
                                                players[0] = prevPlayers[i];
                                            }

                                        }
                                        // Example with pads two and four, players P4, P2. Pass one
                                        // writes nothing. Here slot 0 holds pad four, not pad one,
                                        // so P2 goes to slot 0, giving P2, P2.
                                        for (int i = 0; i < players.Count; i++)
                                        {
                                            if (prevPlayers[i].padNum == PlayerIndex.Two)
                                            {
                                                if (players[0].padNum == PlayerIndex.One)
                                                    players[1] = prevPlayers[i];
                                                else
                                                    players[0] = prevPlayers[i];
                                            }
                                        }
                                        // In the P4, P2 example this pass finds no pad three
                                        // hunter and changes nothing, so slot 1 still holds the
                                        // copy of P2 from the previous pass.
                                        for (int i = 0; i < players.Count; i++)
                                        {
                                            if (prevPlayers[i].padNum == PlayerIndex.Three)
                                            {
                                                if (players.Count > 2 && players[1].padNum == PlayerIndex.Two)
                                                    players[2] = prevPlayers[i];
                                                else
                                                    if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two)
                                                        players[1] = prevPlayers[i];
                                                    else
                                                        players[0] = prevPlayers[i];
                                            }
                                        }
                                        // To finish that example: there are neither four nor three
                                        // hunters, so the first two tests fail. Slot 0 holds pad
                                        // two, so P4 goes to slot 1 and the list ends as P2, P4.
                                        for (int i = 0; i < players.Count; i++)
                                        {
                                            if (prevPlayers[i].padNum == PlayerIndex.Four)
                                            {
                                                if (players.Count > 3 && players[2].padNum == PlayerIndex.Three)
                                                    players[3] = prevPlayers[i];
                                                else
                                                    if ((players.Count > 2 && players[1].padNum == PlayerIndex.Two) || players.Count > 2 && players[1].padNum == PlayerIndex.Three)
                                                        players[2] = prevPlayers[i];
                                                    else
                                                        if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two || players[0].padNum == PlayerIndex.Three)
                                                            players[1] = prevPlayers[i];
                                                        else
                                                            players[0] = prevPlayers[i];


                                            }
                                        }

                                        // This leaves the title and join views exactly as pad
                                        // one's Start does.
                                        titleScreen = false;
                                        playerScreen = false;


                                        // A normal game gets story mode and its song, while
                                        // survival gets only the battle song.
                                        if (!survivalMode)
                                        {
                                            story = true;

                                            music = Content.Load<Song>("ZombieStory");
                                            MediaPlayer.Stop();
                                            MediaPlayer.Play(music);


                                        }
                                        else
                                        {
                                            music = Content.Load<Song>("zombiebattle");
                                            MediaPlayer.Stop();
                                            MediaPlayer.Play(music);
                                        }
                                        soundBank.PlayCue("select");

                                    }
                                } 
            #endregion

            #region controllerpad3
                                    // Pad three's region drives slot 2 and PlayerIndex.Three
                                    // against previouspad3. Its assets use the p4 prefix, matching
                                    // slot 2's reset image p4playerheal, so here the prefix number
                                    // does not follow the pad number.
                                    if ((p3.IsButtonDown(Buttons.LeftThumbstickDown) && previouspad3.IsButtonUp(Buttons.LeftThumbstickDown)) || (p3.IsButtonDown(Buttons.DPadDown) && previouspad3.IsButtonUp(Buttons.DPadDown)))
                                    {
                                        // Title navigation from pad three also requires all four
                                        // view flags to be false.
                                        if (!playerScreen && !highscores && !survivalMode && !controls)
                                        {
                                        if (titleSelection.Equals("Play"))
                                        {
                                            titleSelection = "Controls";
                                            titleTex = Content.Load<Texture2D>("title3");
                                        }
                                        else
                                            if (titleSelection.Equals("Controls"))
                                            {
                                                titleSelection = "Exit";
                                                titleTex = Content.Load<Texture2D>("title5");
                                            }
                                            else
                                                if (titleSelection.Equals("Exit"))
                                                {
                                                    titleSelection = "Play";
                                                    titleTex = Content.Load<Texture2D>("title1");
                                                }
                                        // The move cue plays even when two pads both moved the
                                        // ring in this call, once for each pad.
                                        soundBank.PlayCue("move");
                                        }
                                    }
                                    else
                                        if ((p3.IsButtonDown(Buttons.LeftThumbstickUp) && previouspad3.IsButtonUp(Buttons.LeftThumbstickUp)) || (p3.IsButtonDown(Buttons.DPadUp) && previouspad3.IsButtonUp(Buttons.DPadUp)))
                                        {
                                            // Up from pad three reverses the ring. From Exit it
                                            // lands on Controls and shows title3.
                                            if (!playerScreen && !highscores && !survivalMode && !controls)
                                            {
                                            if (titleSelection.Equals("Play"))
                                            {
                                                titleSelection = "Exit";
                                                titleTex = Content.Load<Texture2D>("title5");
                                            }
                                            else
                                                if (titleSelection.Equals("Controls"))
                                                {
                                                    titleSelection = "Play";
                                                    titleTex = Content.Load<Texture2D>("title1");
                                                }
                                                else
                                                    if (titleSelection.Equals("Exit"))
                                                    {
                                                        titleSelection = "Controls";
                                                        titleTex = Content.Load<Texture2D>("title3");
                                                    }

                                            soundBank.PlayCue("move");
                                            }
                                        }
                                        else
                                            if (p3.IsButtonDown(Buttons.A) && previouspad3.IsButtonUp(Buttons.A))
                                            {
                                                // A from pad three on the bare title menu activates
                                                // the highlighted entry like the other pads.
                                                if (!playerScreen && !highscores && !survivalMode && !controls)
                                                {
                                                if (titleSelection.Equals("Play"))
                                                {
                                                    playerScreen = true;
                                                    titleTex = Content.Load<Texture2D>("playerScreen");
                                                }
                                                else
                                                    if (titleSelection.Equals("Survival"))
                                                    {
                                                        // The trial rejection from pad three likewise
                                                        // changes nothing and plays hit.
                                                        if (Guide.IsTrialMode)
                                                        {
                                                            soundBank.PlayCue("hit");
                                                        }
                                                        else
                                                        {
                                                            titleSelection = "Play";
                                                            survivalMode = true;
                                                            titleTex = Content.Load<Texture2D>("playerScreen");
                                                        }
                                                    }
                                                    else
                                                        if (titleSelection.Equals("Controls"))
                                                        {
                                                            // Pad three opens controls on the first page. B from
                                                            // any pad leaves it again.
                                                            titleSelection = "Play";
                                                            titleTex = Content.Load<Texture2D>("controls");
                                                            controls = true;
                                                        }
                                                        else
                                                            if (titleSelection.Equals("Exit"))
                                                            {
                                                                // Exit from pad three replaces the screens and mutes
                                                                // the music, as from the other pads.
                                                                LoadingScreen.Load(this.ScreenManager, false, null,
                                                                    new BackgroundScreen(),
                                                                    new MainMenuScreen(false));

                                                                MediaPlayer.Volume = 0;
                                                            }
                                                if (Guide.IsTrialMode && titleSelection.Equals("Survival"))
                                                {
                                                    
                                                }
                                                else
                                                {
                                                    soundBank.PlayCue("select");
                                                }

                                                }
                                            else if (!controls && !highscores)
                                            {
                                                // This is the slot 2 join: ready and then confirm
                                                // normally, or a single press in survival.
                                                if ((playersReady[2] && !choseHunter[2])|| survivalMode && !choseHunter[2])
                                                {


                                                    if (playerType[2].Equals("healer"))
                                                    {


                                                        // The p4-prefixed character sprites fill slots 4, 5,
                                                        // 10, 12 and 21 of pad three's lists. The healer
                                                        // list has 44 entries.
                                                        Texture2D[] healer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                                    Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p4SwordPerson"), Content.Load<Texture2D>("p4SwordPerson2"), 
                                                     Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                                    Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p4SwordPerson3"), Content.Load<Texture2D>("Fire"),
                                                     Content.Load<Texture2D>("p4SwordPerson4"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                             Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p4SwordPerson5"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"), Content.Load<Texture2D>("special")};

                                                        myTexturesPlayer3 = healer;
                                                    }
                                                    else
                                                        if (playerType[2].Equals("warrior"))
                                                        {

                                                            // Warrior for pad three has 44 entries with the p4
                                                            // Warrior sprites.
                                                            Texture2D[] warrior = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                             Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p4SwordPersonWarrior"), Content.Load<Texture2D>("p4SwordPerson2Warrior"), 
                                             Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                            Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p4SwordPerson3Warrior"), Content.Load<Texture2D>("Fire"),
                                             Content.Load<Texture2D>("p4SwordPerson4Warrior"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                     Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p4SwordPerson5Warrior"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                            myTexturesPlayer3 = warrior;
                                                        }
                                                        else
                                                            if (playerType[2].Equals("destroyer"))
                                                            {

                                                                // Pad three's destroyer list ends with special and
                                                                // has 44 entries.
                                                                Texture2D[] destroyer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p4SwordPersonDestroyer"), Content.Load<Texture2D>("p4SwordPerson2Destroyer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p4SwordPerson3Destroyer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p4SwordPerson4Destroyer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p4SwordPerson5Destroyer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                                myTexturesPlayer3 = destroyer;
                                                            }
                                                            else
                                                                if (playerType[2].Equals("energizer"))
                                                                {

                                                                    // Energizer for pad three repeats the 44-entry
                                                                    // layout with p4 Energizer sprites.
                                                                    Texture2D[] energizer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p4SwordPersonEnergizer"), Content.Load<Texture2D>("p4SwordPerson2Energizer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p4SwordPerson3Energizer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p4SwordPerson4Energizer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p4SwordPerson5Energizer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                                    myTexturesPlayer3 = energizer;
                                                                }
                                                                else
                                                                    if (playerType[2].Equals("perfectionist"))
                                                                    {

                                                                        // Pad three's perfectionist list appends special2,
                                                                        // giving 45 entries.
                                                                        Texture2D[] perfectionist = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p4SwordPersonPerfectionist"), Content.Load<Texture2D>("p4SwordPerson2Perfectionist"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p4SwordPerson3Perfectionist"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p4SwordPerson4Perfectionist"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p4SwordPerson5Perfectionist"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special"), Content.Load<Texture2D>("special2")};

                                                                        myTexturesPlayer3 = perfectionist;
                                                                    }

                                                    // The hunter for PlayerIndex.Three gets a survival
                                                    // flag equal to survivalMode, and spawnNum is set
                                                    // the same way as for the other pads.
                                                    if (!survivalMode)
                                                    {
                                                        players.Add(new Hunter(PlayerIndex.Three,
                                myTexturesPlayer3, font, false, audioEngine, waveBank, soundBank, playerType[2]));
                                                        spawnNum = 40;
                                                    }
                                                    else if (survivalMode)
                                                    {
                                                        players.Add(new Hunter(PlayerIndex.Three,
                                                        myTexturesPlayer3, font, true, audioEngine, waveBank, soundBank, playerType[2]));
                                                        spawnNum = 50;
                                                    }    
                                                        // Once choseHunter[2] is set, left and right no
                                                        // longer change playerType[2] until B removes the
                                                        // hunter.
                                                        choseHunter[2] = true;
                                                        
                                                        playersReady[2] = true;
                                                        prevHunters.Add(players[players.Count - 1]);
                                                        soundBank.PlayCue("equip");
                                                    }
                                                    else
                                                        if (!playersReady[2])
                                                        {
                                                            // Readying slot 2 unlocks type cycling for pad
                                                            // three.
                                                            playersReady[2] = true;
                                                            soundBank.PlayCue("equip");
                                                        }
                                                }
                                            }
                                            else
                                                if ((p3.IsButtonDown(Buttons.LeftThumbstickRight) && previouspad3.IsButtonUp(Buttons.LeftThumbstickRight)) || (p3.IsButtonDown(Buttons.DPadRight) && previouspad3.IsButtonUp(Buttons.DPadRight)))
                                                {
                                                    // Pad three can page the shared controls view too.
                                                    if (controls)
                                                    {
                                                        soundBank.PlayCue("move"); if (controls2)
                                                        {
                                                            controls2 = false;
                                                            titleTex = Content.Load<Texture2D>("controls");
                                                        }
                                                        else
                                                        {
                                                            controls2 = true;
                                                            titleTex = Content.Load<Texture2D>("controls2");
                                                        }
                                                    }

                                                    else
                                                    if (playersReady[2] && !choseHunter[2])
                                                    {
                                                        // Right for slot 2 loads p4player previews. Example
                                                        // from destroyer: one press gives energizer and
                                                        // p4playerenergizer, and the next wraps to healer
                                                        // and p4playerheal.
                                                        soundBank.PlayCue("move"); if (playerType[2].Equals("healer"))
                                                        {

                                                            playerType[2] = "warrior";
                                                            playerTypeTex[2] = Content.Load<Texture2D>("p4playerwarrior");
                                                        }
                                                        else
                                                            if (playerType[2].Equals("warrior"))
                                                            {

                                                                playerType[2] = "perfectionist";
                                                                playerTypeTex[2] = Content.Load<Texture2D>("p4playerperfectionist");
                                                            }
                                                            else
                                                                if (playerType[2].Equals("perfectionist"))
                                                                {

                                                                    playerType[2] = "destroyer";
                                                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerdestroyer");
                                                                }
                                                                else
                                                                    if (playerType[2].Equals("destroyer"))
                                                                    {

                                                                        playerType[2] = "energizer";
                                                                        playerTypeTex[2] = Content.Load<Texture2D>("p4playerenergizer");
                                                                    }
                                                                    else
                                                                        if (playerType[2].Equals("energizer"))
                                                                        {

                                                                            playerType[2] = "healer";
                                                                            playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                                        }
                                                    }
                                                }
                                                else if ((p3.IsButtonDown(Buttons.LeftThumbstickLeft) && previouspad3.IsButtonUp(Buttons.LeftThumbstickLeft)) || (p3.IsButtonDown(Buttons.DPadLeft) && previouspad3.IsButtonUp(Buttons.DPadLeft)))
                                                {
                                                    if (controls)
                                                    {
                                                        soundBank.PlayCue("move"); if (controls2)
                                                        {
                                                            controls2 = false;
                                                            titleTex = Content.Load<Texture2D>("controls");
                                                        }
                                                        else
                                                        {
                                                            controls2 = true;
                                                            titleTex = Content.Load<Texture2D>("controls2");
                                                        }
                                                    }

                                                    else
                                                    if (playersReady[2] && !choseHunter[2])
                                                    {
                                                        // Left for slot 2: from warrior, one press gives
                                                        // healer, and another gives energizer with
                                                        // p4playerenergizer.
                                                        soundBank.PlayCue("move"); if (playerType[2].Equals("healer"))
                                                        {

                                                            playerType[2] = "energizer";
                                                            playerTypeTex[2] = Content.Load<Texture2D>("p4playerenergizer");
                                                        }
                                                        else
                                                            if (playerType[2].Equals("warrior"))
                                                            {

                                                                playerType[2] = "healer";
                                                                playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                            }
                                                            else
                                                                if (playerType[2].Equals("perfectionist"))
                                                                {

                                                                    playerType[2] = "warrior";
                                                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerwarrior");
                                                                }
                                                                else
                                                                    if (playerType[2].Equals("destroyer"))
                                                                    {

                                                                        playerType[2] = "perfectionist";
                                                                        playerTypeTex[2] = Content.Load<Texture2D>("p4playerperfectionist");
                                                                    }
                                                                    else
                                                                        if (playerType[2].Equals("energizer"))
                                                                        {

                                                                            playerType[2] = "destroyer";
                                                                            playerTypeTex[2] = Content.Load<Texture2D>("p4playerdestroyer");
                                                                        }
                                                    }
                                                }
                                                else if ((p3.IsButtonDown(Buttons.B) && previouspad3.IsButtonUp(Buttons.B)))
                                                {
                                                    // B from pad three follows the same order of levels
                                                    // as the other pads.
                                                    if (highscores)
                                                    {
                                                        highscores = false;
                                                        survivlHighscores = false;
                                                        titleSelection = "Play";
                                                        titleTex = Content.Load<Texture2D>("title1");
                                                        soundBank.PlayCue("hit");
                                                    }
                                                    else
                                                        if (playerScreen)
                                                        {

                                                            // The first B after confirming drops pad three's
                                                            // hunter and returns slot 2 to choosing a type.
                                                            if (choseHunter[2])
                                                            {

                                                                // Example: P3, P1. At i = 0, P3 is removed. i-- and
                                                                // the increment bring the loop back to index 0,
                                                                // where P1 is checked and kept.
                                                                for (int i = 0; i < players.Count; i++)
                                                                {
                                                                    if (players[i].padNum == PlayerIndex.Three)
                                                                    {
                                                                        players.Remove(players[i]);
                                                                        prevHunters.Remove(prevHunters[i]);
                                                                        i--;
                                                                    }
                                                                }
                                                               
                                                                choseHunter[2] = false;
                                                                soundBank.PlayCue("hit");
                                                            }
                                                            else
                                                                if (playersReady[2])
                                                                {
                                                                    playersReady[2] = false;
                                                                    soundBank.PlayCue("hit");
                                                                }
                                                                else
                                                                {

                                                                    // An idle slot 2 leaves the join screen and resets
                                                                    // all four slots.
                                                                    playerScreen = false;
                                                                    titleSelection = "Play";
                                                                    soundBank.PlayCue("hit");
                                                                    titleTex = Content.Load<Texture2D>("title1");
                                                                    for (int i = 0; i < 4; i++)
                                                                    {
                                                                        playerType[i] = "healer";
                                                                        choseHunter[i] = false;
                                                                        playersReady[i] = false;
                                                                    }
                                                                    playerTypeTex[0] = allTextures[51];
                                                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                                    players.Clear();
                                                                }
                                                        }
                                                        else
                                                            if (survivalMode)
                                                            {
                                                                // In survival, B on slot 2 clears choseHunter before
                                                                // playersReady. The order makes no difference here,
                                                                // because both are cleared before any later press is
                                                                // read.
                                                                if (playersReady[2])
                                                                {
                                                                    choseHunter[2] = false;
                                                                    playersReady[2] = false;
                                                                     for (int i = 0; i < players.Count; i++)
                                                                {
                                                                    if (players[i].padNum == PlayerIndex.Three)
                                                                    {
                                                                        players.Remove(players[i]);
                                                                        prevHunters.Remove(prevHunters[i]);
                                                                        i--;
                                                                    }
                                                                }
                                                                    soundBank.PlayCue("hit");
                                                                }
                                                                else
                                                                {

                                                                    // Leaving survival from pad three applies the same
                                                                    // full reset and clears survivalMode.
                                                                    playerScreen = false;
                                                                    titleSelection = "Play";
                                                                    soundBank.PlayCue("hit");
                                                                    titleTex = Content.Load<Texture2D>("title1");
                                                                    for (int i = 0; i < 4; i++)
                                                                    {
                                                                        playerType[i] = "healer";
                                                                        choseHunter[i] = false;
                                                                        playersReady[i] = false;
                                                                    }
                                                                    playerTypeTex[0] = allTextures[51];
                                                                    playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                                    playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                                    players.Clear();
                                                                    survivalMode = false;
                                                                }
                                                            }
                                                    else
                                                            if (controls)
                                                            {
                                                                controls = false;
                                                                titleSelection = "Play";
                                                                titleTex = Content.Load<Texture2D>("title1");
                                                                soundBank.PlayCue("hit");
                                                                controls2 = false;
                                                            }
                                                }
                                                else if (p3.IsButtonDown(Buttons.Start))
                                                {
                                                    // Start from pad three requires choseHunter[2],
                                                    // meaning pad three's own hunter exists.
                                                    if (players.Count > 0 && choseHunter[2])
                                                    {
                                                        List<Hunter> prevPlayers = new List<Hunter>();
                                                        for (int i = 0; i < players.Count; i++)
                                                        {
                                                            prevPlayers.Add(players[i]);
                                                        }
                                                        // Example with pads one and three, players P3, P1.
                                                        // Pass one writes P1 to slot 0, giving P1, P1.
                                                        for (int i = 0; i < players.Count; i++)
                                                        {
                                                            if (prevPlayers[i].padNum == PlayerIndex.One)
                                                            {
                                                                players[0] = prevPlayers[i];
                                                            }

                                                        }
                                                        // That example has no pad two hunter, so this pass
                                                        // writes nothing.
                                                        for (int i = 0; i < players.Count; i++)
                                                        {
                                                            if (prevPlayers[i].padNum == PlayerIndex.Two)
                                                            {
                                                                if (players[0].padNum == PlayerIndex.One)
                                                                    players[1] = prevPlayers[i];
                                                                else
                                                                    players[0] = prevPlayers[i];
                                                            }
                                                        }
                                                        // With only two hunters the first test fails. Slot 0
                                                        // holds pad one, so P3 goes to slot 1, giving P1,
                                                        // P3.
                                                        for (int i = 0; i < players.Count; i++)
                                                        {
                                                            if (prevPlayers[i].padNum == PlayerIndex.Three)
                                                            {
                                                                if (players.Count > 2 && players[1].padNum == PlayerIndex.Two)
                                                                    players[2] = prevPlayers[i];
                                                                else
                                                                    if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two)
                                                                        players[1] = prevPlayers[i];
                                                                    else
                                                                        players[0] = prevPlayers[i];
                                                            }
                                                        }
                                                        // That example has no pad four hunter, so the final
                                                        // order is P1, P3.
                                                        for (int i = 0; i < players.Count; i++)
                                                        {
                                                            if (prevPlayers[i].padNum == PlayerIndex.Four)
                                                            {
                                                                if (players.Count > 3 && players[2].padNum == PlayerIndex.Three)
                                                                    players[3] = prevPlayers[i];
                                                                else
                                                                    if ((players.Count > 2 && players[1].padNum == PlayerIndex.Two) || players.Count > 2 && players[1].padNum == PlayerIndex.Three)
                                                                        players[2] = prevPlayers[i];
                                                                    else
                                                                        if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two || players[0].padNum == PlayerIndex.Three)
                                                                            players[1] = prevPlayers[i];
                                                                        else
                                                                            players[0] = prevPlayers[i];


                                                            }
                                                        }

                                                        // Both views are left, as for the other pads' Start.
                                                        titleScreen = false;
                                                        playerScreen = false;


                                                        if (!survivalMode)
                                                        {
                                                            story = true;

                                                            // The story song replaces the title music from its
                                                            // beginning.
                                                            music = Content.Load<Song>("ZombieStory");
                                                            MediaPlayer.Stop();
                                                            MediaPlayer.Play(music);


                                                        }
                                                        else
                                                        {
                                                            music = Content.Load<Song>("zombiebattle");
                                                            MediaPlayer.Stop();
                                                            MediaPlayer.Play(music);
                                                        }
                                                        soundBank.PlayCue("select");

                                                    }
                                                } 
            #endregion

            #region controllerpad4
                                                // Pad four's region drives slot 3 and
                                                // PlayerIndex.Four against previouspad4, with
                                                // p3-prefixed assets matching slot 3's reset image
                                                // p3playerheal. It runs last, so it sees every
                                                // change that pads one to three made in this call.
                                                if ((p4.IsButtonDown(Buttons.LeftThumbstickDown) && previouspad4.IsButtonUp(Buttons.LeftThumbstickDown)) || (p4.IsButtonDown(Buttons.DPadDown) && previouspad4.IsButtonUp(Buttons.DPadDown)))
                                                {
                                                    // Title navigation from pad four needs the bare
                                                    // title menu as well.
                                                    if (!playerScreen && !highscores && !survivalMode && !controls)
                                                    {
                                                    if (titleSelection.Equals("Play"))
                                                    {
                                                        titleSelection = "Controls";
                                                        titleTex = Content.Load<Texture2D>("title3");
                                                    }
                                                    else
                                                        if (titleSelection.Equals("Controls"))
                                                        {
                                                            titleSelection = "Exit";
                                                            titleTex = Content.Load<Texture2D>("title5");
                                                        }
                                                        else
                                                            if (titleSelection.Equals("Exit"))
                                                            {
                                                                titleSelection = "Play";
                                                                titleTex = Content.Load<Texture2D>("title1");
                                                            }
                                                    soundBank.PlayCue("move");
                                                    }
                                                }
                                                else
                                                    if ((p4.IsButtonDown(Buttons.LeftThumbstickUp) && previouspad4.IsButtonUp(Buttons.LeftThumbstickUp)) || (p4.IsButtonDown(Buttons.DPadUp) && previouspad4.IsButtonUp(Buttons.DPadUp)))
                                                    {
                                                        // Up from pad four: from Play it wraps to Exit and
                                                        // shows title5.
                                                        if (!playerScreen && !highscores && !survivalMode && !controls)
                                                        {
                                                        if (titleSelection.Equals("Play"))
                                                        {
                                                            titleSelection = "Exit";
                                                            titleTex = Content.Load<Texture2D>("title5");
                                                        }
                                                        else
                                                            if (titleSelection.Equals("Controls"))
                                                            {
                                                                titleSelection = "Play";
                                                                titleTex = Content.Load<Texture2D>("title1");
                                                            }
                                                            else
                                                                if (titleSelection.Equals("Exit"))
                                                                {
                                                                    titleSelection = "Controls";
                                                                    titleTex = Content.Load<Texture2D>("title3");
                                                                }
            
                                                        soundBank.PlayCue("move");
                                                        }
                                                    }
                                                    else
                                                        if (p4.IsButtonDown(Buttons.A) && previouspad4.IsButtonUp(Buttons.A))
                                                        {
                                                            // A from pad four on the title menu.
                                                            if (!playerScreen && !highscores && !survivalMode && !controls)
                                                            {
                                                            if (titleSelection.Equals("Play"))
                                                            {
                                                                playerScreen = true;
                                                                titleTex = Content.Load<Texture2D>("playerScreen");
                                                            }
                                                            else
                                                                if (titleSelection.Equals("Survival"))
                                                                {
                                                                    // The trial rejection from pad four plays hit and
                                                                    // changes nothing.
                                                                    if (Guide.IsTrialMode)
                                                                    {
                                                                        soundBank.PlayCue("hit");
                                                                    }
                                                                    else
                                                                    {
                                                                        titleSelection = "Play";
                                                                        survivalMode = true;
                                                                        titleTex = Content.Load<Texture2D>("playerScreen");
                                                                    }
                                                                }
                                                                else
                                                                    if (titleSelection.Equals("Controls"))
                                                                    {
                                                                        titleSelection = "Play";
                                                                        titleTex=Content.Load<Texture2D>("controls");
                                                                        controls = true;
                                                                    }
                                                                    else
                                                                        if (titleSelection.Equals("Exit"))
                                                                        {
                                                                            // Exit from pad four replaces the screens and mutes
                                                                            // the music.
                                                                            LoadingScreen.Load(this.ScreenManager, false, null,
                                                                                new BackgroundScreen(),
                                                                                new MainMenuScreen(false));

                                                                            MediaPlayer.Volume = 0;
                                                                        }
                                                                if (Guide.IsTrialMode && titleSelection.Equals("Survival"))
                                                                {
                                                                    
                                                                }
                                                                else
                                                                {
                                                                    soundBank.PlayCue("select");
                                                                }

                                                            }
                                                        else if (!controls && !highscores)
                                                        {
                                                            // This is the slot 3 join, with the same
                                                            // ready-then-confirm rule and the same survival
                                                            // shortcut.
                                                            if ((playersReady[3] && !choseHunter[3]) || survivalMode && !choseHunter[3])
                                                            {


                                                                if (playerType[3].Equals("healer"))
                                                                {


                                                                    // Pad four's lists use the p3-prefixed character
                                                                    // sprites. The healer list has 44 entries.
                                                                    Texture2D[] healer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                                    Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p3SwordPerson"), Content.Load<Texture2D>("p3SwordPerson2"), 
                                                     Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                                    Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p3SwordPerson3"), Content.Load<Texture2D>("Fire"),
                                                     Content.Load<Texture2D>("p3SwordPerson4"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                             Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p3SwordPerson5"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"), Content.Load<Texture2D>("special")};

                                                                    myTexturesPlayer4 = healer;
                                                                }
                                                                else
                                                                    if (playerType[3].Equals("warrior"))
                                                                    {

                                                                        // Warrior for pad four has 44 entries with the p3
                                                                        // Warrior sprites.
                                                                        Texture2D[] warrior = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                             Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p3SwordPersonWarrior"), Content.Load<Texture2D>("p3SwordPerson2Warrior"), 
                                             Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                            Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p3SwordPerson3Warrior"), Content.Load<Texture2D>("Fire"),
                                             Content.Load<Texture2D>("p3SwordPerson4Warrior"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                     Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p3SwordPerson5Warrior"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                                        myTexturesPlayer4 = warrior;
                                                                    }
                                                                    else
                                                                        if (playerType[3].Equals("destroyer"))
                                                                        {

                                                                            // Destroyer for pad four has 44 entries and ends
                                                                            // with special.
                                                                            Texture2D[] destroyer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p3SwordPersonDestroyer"), Content.Load<Texture2D>("p3SwordPerson2Destroyer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p3SwordPerson3Destroyer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p3SwordPerson4Destroyer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p3SwordPerson5Destroyer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                                            myTexturesPlayer4 = destroyer;
                                                                        }
                                                                        else
                                                                            if (playerType[3].Equals("energizer"))
                                                                            {

                                                                                // Energizer for pad four keeps the shared 44-entry
                                                                                // layout.
                                                                                Texture2D[] energizer = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p3SwordPersonEnergizer"), Content.Load<Texture2D>("p3SwordPerson2Energizer"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p3SwordPerson3Energizer"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p3SwordPerson4Energizer"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p3SwordPerson5Energizer"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special")};

                                                                                myTexturesPlayer4 = energizer;
                                                                            }
                                                                            else
                                                                                if (playerType[3].Equals("perfectionist"))
                                                                                {

                                                                                    // Perfectionist for pad four appends special2,
                                                                                    // giving 45 entries.
                                                                                    Texture2D[] perfectionist = { Content.Load<Texture2D>("shot"), Content.Load<Texture2D>("legs"), Content.Load<Texture2D>("legs2"),
                                         Content.Load<Texture2D>("blank"), Content.Load<Texture2D>("p3SwordPersonPerfectionist"), Content.Load<Texture2D>("p3SwordPerson2Perfectionist"), 
                                         Content.Load<Texture2D>("e2"), Content.Load<Texture2D>("shot2"), Content.Load<Texture2D>("e1"), 
                                        Content.Load<Texture2D>("shot3"), Content.Load<Texture2D>("p3SwordPerson3Perfectionist"), Content.Load<Texture2D>("Fire"),
                                         Content.Load<Texture2D>("p3SwordPerson4Perfectionist"), Content.Load<Texture2D>("e4"), Content.Load<Texture2D>("Zombie"),
                                 Content.Load<Texture2D>("shot4"), Content.Load<Texture2D>("shop"), Content.Load<Texture2D>("hpBar"),
                                             Content.Load<Texture2D>("energyturret"), Content.Load<Texture2D>("auraturret"),
                                             Content.Load<Texture2D>("spiritturret"), Content.Load<Texture2D>("p3SwordPerson5Perfectionist"), Content.Load<Texture2D>("e5"),
                                             Content.Load<Texture2D>("shot5"), Content.Load<Texture2D>("shot6"), Content.Load<Texture2D>("e6"),
                                             Content.Load<Texture2D>("shot7"), Content.Load<Texture2D>("background"), Content.Load<Texture2D>("fence"),
                                             Content.Load<Texture2D>("money"), Content.Load<Texture2D>("hpitem"), Content.Load<Texture2D>("ae"),
                                             Content.Load<Texture2D>("ee"), Content.Load<Texture2D>("se"), Content.Load<Texture2D>("weapon1"), Content.Load<Texture2D>("weapon2") , Content.Load<Texture2D>("weapon3") , Content.Load<Texture2D>("weapon4") , Content.Load<Texture2D>("weapon5") , Content.Load<Texture2D>("weapon6") , Content.Load<Texture2D>("weapon7") , Content.Load<Texture2D>("weapon8")  , Content.Load<Texture2D>("black"),
                                     Content.Load<Texture2D>("special"), Content.Load<Texture2D>("special2")};

                                                                                    myTexturesPlayer4 = perfectionist;
                                                                                }

                                                                if (!survivalMode)
                                                                {
                                                                    // The hunter is created for PlayerIndex.Four, with
                                                                    // the survival flag matching survivalMode.
                                                                    players.Add(new Hunter(PlayerIndex.Four,
                                                myTexturesPlayer4, font, false, audioEngine, waveBank,  soundBank, playerType[3]));
                                                                    spawnNum = 40;
                                                                }
                                                                else if (survivalMode)
                                                                {
                                                                    players.Add(new Hunter(PlayerIndex.Four,
                                                                    myTexturesPlayer4, font, true, audioEngine, waveBank, soundBank, playerType[3]));
                                                                    spawnNum = 50;
                                                                }   
                                                                            // Slot 3's flags are set together, closing type
                                                                            // cycling for pad four.
                                                                            choseHunter[3] = true;
                                                                            
                                                                            playersReady[3] = true;
                                                                            prevHunters.Add(players[players.Count - 1]);
                                                                            soundBank.PlayCue("equip");
                                                                        }
                                                                        else
                                                                            if (!playersReady[3])
                                                                            {
                                                                                // Readying slot 3 unlocks type cycling for pad four.
                                                                                playersReady[3] = true;
                                                                                soundBank.PlayCue("equip");
                                                                            }
                                                            }
                                                        }
                                                        else
                                                            if ((p4.IsButtonDown(Buttons.LeftThumbstickRight) && previouspad4.IsButtonUp(Buttons.LeftThumbstickRight)) || (p4.IsButtonDown(Buttons.DPadRight) && previouspad4.IsButtonUp(Buttons.DPadRight)))
                                                            {
                                                                // Pad four can page the shared controls view.
                                                                if (controls)
                                                                {
                                                                    soundBank.PlayCue("move"); if (controls2)
                                                                    {
                                                                        controls2 = false;
                                                                        titleTex = Content.Load<Texture2D>("controls");
                                                                    }
                                                                    else
                                                                    {
                                                                        controls2 = true;
                                                                        titleTex = Content.Load<Texture2D>("controls2");
                                                                    }
                                                                }

                                                                else
                                                                if (playersReady[3] && !choseHunter[3])
                                                                {
                                                                    // Right for slot 3 uses p3player previews. From
                                                                    // perfectionist, one press gives destroyer and the
                                                                    // next gives energizer.
                                                                    soundBank.PlayCue("move"); if (playerType[3].Equals("healer"))
                                                                    {

                                                                        playerType[3] = "warrior";
                                                                        playerTypeTex[3] = Content.Load<Texture2D>("p3playerwarrior");
                                                                    }
                                                                    else
                                                                        if (playerType[3].Equals("warrior"))
                                                                        {

                                                                            playerType[3] = "perfectionist";
                                                                            playerTypeTex[3] = Content.Load<Texture2D>("p3playerperfectionist");
                                                                        }
                                                                        else
                                                                            if (playerType[3].Equals("perfectionist"))
                                                                            {

                                                                                playerType[3] = "destroyer";
                                                                                playerTypeTex[3] = Content.Load<Texture2D>("p3playerdestroyer");
                                                                            }
                                                                            else
                                                                                if (playerType[3].Equals("destroyer"))
                                                                                {

                                                                                    playerType[3] = "energizer";
                                                                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerenergizer");
                                                                                }
                                                                                else
                                                                                    if (playerType[3].Equals("energizer"))
                                                                                    {

                                                                                        playerType[3] = "healer";
                                                                                        playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                                                    }
                                                                }
                                                            }
                                                            else if ((p4.IsButtonDown(Buttons.LeftThumbstickLeft) && previouspad4.IsButtonUp(Buttons.LeftThumbstickLeft)) || (p4.IsButtonDown(Buttons.DPadLeft) && previouspad4.IsButtonUp(Buttons.DPadLeft)))
                                                            {
                                                                if (controls)
                                                                {
                                                                    soundBank.PlayCue("move"); if (controls2)
                                                                    {
                                                                        controls2 = false;
                                                                        titleTex = Content.Load<Texture2D>("controls");
                                                                    }
                                                                    else
                                                                    {
                                                                        controls2 = true;
                                                                        titleTex = Content.Load<Texture2D>("controls2");
                                                                    }
                                                                }

                                                                else
                                                                if (playersReady[3] && !choseHunter[3])
                                                                {
                                                                    // Left for slot 3: from destroyer, one press gives
                                                                    // perfectionist and a second gives warrior with
                                                                    // p3playerwarrior.
                                                                    soundBank.PlayCue("move"); if (playerType[3].Equals("healer"))
                                                                    {

                                                                        playerType[3] = "energizer";
                                                                        playerTypeTex[3] = Content.Load<Texture2D>("p3playerenergizer");
                                                                    }
                                                                    else
                                                                        if (playerType[3].Equals("warrior"))
                                                                        {

                                                                            playerType[3] = "healer";
                                                                            playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                                        }
                                                                        else
                                                                            if (playerType[3].Equals("perfectionist"))
                                                                            {

                                                                                playerType[3] = "warrior";
                                                                                playerTypeTex[3] = Content.Load<Texture2D>("p3playerwarrior");
                                                                            }
                                                                            else
                                                                                if (playerType[3].Equals("destroyer"))
                                                                                {

                                                                                    playerType[3] = "perfectionist";
                                                                                    playerTypeTex[3] = Content.Load<Texture2D>("p3playerperfectionist");
                                                                                }
                                                                                else
                                                                                    if (playerType[3].Equals("energizer"))
                                                                                    {

                                                                                        playerType[3] = "destroyer";
                                                                                        playerTypeTex[3] = Content.Load<Texture2D>("p3playerdestroyer");
                                                                                    }
                                                                }
                                                            }
                                                            else if ((p4.IsButtonDown(Buttons.B) && previouspad4.IsButtonUp(Buttons.B)))
                                                            {
                                                                // B from pad four follows the same order of levels.
                                                                if (highscores)
                                                                {
                                                                    highscores = false;
                                                                    survivlHighscores = false;
                                                                    titleSelection = "Play";
                                                                    titleTex = Content.Load<Texture2D>("title1");
                                                                    soundBank.PlayCue("hit");
                                                                }
                                                                else
                                                                    if (playerScreen)
                                                                    {

                                                                        if (choseHunter[3])
                                                                        {

                                                                            // Example: P1, P4, P2. At i = 1, P4 is removed and
                                                                            // the list becomes P1, P2. i-- returns i to 0, the
                                                                            // next index 1 checks P2, and P2 is kept.
                                                                            for (int i = 0; i < players.Count; i++)
                                                                            {
                                                                                if (players[i].padNum == PlayerIndex.Four)
                                                                                {
                                                                                    players.Remove(players[i]);
                                                                                    prevHunters.Remove(prevHunters[i]);
                                                                                    i--;
                                                                                }
                                                                            }
                                                                            
                                                                            choseHunter[3] = false;
                                                                            soundBank.PlayCue("hit");
                                                                        }
                                                                        else
                                                                            if (playersReady[3])
                                                                            {
                                                                                playersReady[3] = false;
                                                                                soundBank.PlayCue("hit");
                                                                            }
                                                                            else
                                                                            {

                                                                                // An idle slot 3 leaves the join screen and resets
                                                                                // every slot.
                                                                                playerScreen = false;
                                                                                titleSelection = "Play";
                                                                                soundBank.PlayCue("hit");
                                                                                titleTex = Content.Load<Texture2D>("title1");
                                                                                for (int i = 0; i < 4; i++)
                                                                                {
                                                                                    playerType[i] = "healer";
                                                                                    choseHunter[i] = false;
                                                                                    playersReady[i] = false;
                                                                                }
                                                                                playerTypeTex[0] = allTextures[51];
                                                                                playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                                                playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                                                playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                                                players.Clear();
                                                                            }
                                                                    }
                                                                    else
                                                                        if (survivalMode)
                                                                        {
                                                                            // In survival, B on slot 3 drops the hunter and both
                                                                            // flags in one press.
                                                                            if (playersReady[3])
                                                                            {
                                                                                choseHunter[3] = false;
                                                                                playersReady[3] = false;
                                                                                 for (int i = 0; i < players.Count; i++)
                                                                                {
                                                                                    if (players[i].padNum == PlayerIndex.Four)
                                                                                    {
                                                                                        players.Remove(players[i]);
                                                                                        prevHunters.Remove(prevHunters[i]);
                                                                                        i--;
                                                                                    }
                                                                                }
                                                                                soundBank.PlayCue("hit");
                                                                            }
                                                                            else
                                                                            {

                                                                                // Leaving survival from pad four applies the same
                                                                                // full reset and clears survivalMode.
                                                                                playerScreen = false;
                                                                                titleSelection = "Play";
                                                                                soundBank.PlayCue("hit");
                                                                                titleTex = Content.Load<Texture2D>("title1");
                                                                                for (int i = 0; i < 4; i++)
                                                                                {
                                                                                    playerType[i] = "healer";
                                                                                    choseHunter[i] = false;
                                                                                    playersReady[i] = false;
                                                                                }
                                                                                playerTypeTex[0] = allTextures[51];
                                                                                playerTypeTex[1] = Content.Load<Texture2D>("p2playerheal");
                                                                                playerTypeTex[2] = Content.Load<Texture2D>("p4playerheal");
                                                                                playerTypeTex[3] = Content.Load<Texture2D>("p3playerheal");
                                                                                players.Clear();
                                                                                survivalMode = false;
                                                                            }
                                                                        }
                                                                else
                                                                            if (controls)
                                                                            {
                                                                                controls = false;
                                                                                titleSelection = "Play";
                                                                                titleTex = Content.Load<Texture2D>("title1");
                                                                                soundBank.PlayCue("hit");
                                                                                controls2 = false;
                                                                            }
                                                            }
                                                            else if (p4.IsButtonDown(Buttons.Start))
                                                            {
                                                                // Start from pad four requires pad four's own
                                                                // hunter.
                                                                if (players.Count > 0 && choseHunter[3])
                                                                {
                                                                    List<Hunter> prevPlayers = new List<Hunter>();
                                                                    for (int i = 0; i < players.Count; i++)
                                                                    {
                                                                        prevPlayers.Add(players[i]);
                                                                    }
                                                                    // Example with all four pads, players P4, P3, P1,
                                                                    // P2. Pass one writes P1 to slot 0, giving P1, P3,
                                                                    // P1, P2.
                                                                    for (int i = 0; i < players.Count; i++)
                                                                    {
                                                                        if (prevPlayers[i].padNum == PlayerIndex.One)
                                                                        {
                                                                            players[0] = prevPlayers[i];
                                                                        }

                                                                    }
                                                                    // In pass two, slot 0 holds pad one, so P2 goes to
                                                                    // slot 1, giving P1, P2, P1, P2.
                                                                    for (int i = 0; i < players.Count; i++)
                                                                    {
                                                                        if (prevPlayers[i].padNum == PlayerIndex.Two)
                                                                        {
                                                                            if (players[0].padNum == PlayerIndex.One)
                                                                                players[1] = prevPlayers[i];
                                                                            else
                                                                                players[0] = prevPlayers[i];
                                                                        }
                                                                    }
                                                                    // In pass three there are four hunters and slot 1
                                                                    // holds pad two, so P3 goes to slot 2, giving P1,
                                                                    // P2, P3, P2.
                                                                    for (int i = 0; i < players.Count; i++)
                                                                    {
                                                                        if (prevPlayers[i].padNum == PlayerIndex.Three)
                                                                        {
                                                                            if (players.Count > 2 && players[1].padNum == PlayerIndex.Two)
                                                                                players[2] = prevPlayers[i];
                                                                            else
                                                                                if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two)
                                                                                    players[1] = prevPlayers[i];
                                                                                else
                                                                                    players[0] = prevPlayers[i];
                                                                        }
                                                                    }
                                                                    // In pass four there are four hunters and slot 2
                                                                    // holds pad three, so P4 goes to slot 3 and the list
                                                                    // ends as P1, P2, P3, P4.
                                                                    for (int i = 0; i < players.Count; i++)
                                                                    {
                                                                        if (prevPlayers[i].padNum == PlayerIndex.Four)
                                                                        {
                                                                            if (players.Count > 3 && players[2].padNum == PlayerIndex.Three)
                                                                                players[3] = prevPlayers[i];
                                                                            else
                                                                                if ((players.Count > 2 && players[1].padNum == PlayerIndex.Two) || players.Count > 2 && players[1].padNum == PlayerIndex.Three)
                                                                                    players[2] = prevPlayers[i];
                                                                                else
                                                                                    if (players[0].padNum == PlayerIndex.One || players[0].padNum == PlayerIndex.Two || players[0].padNum == PlayerIndex.Three)
                                                                                        players[1] = prevPlayers[i];
                                                                                    else
                                                                                        players[0] = prevPlayers[i];


                                                                        }
                                                                    }

                                                                    // Both views are left, as for the other pads' Start.
                                                                    titleScreen = false;
                                                                    playerScreen = false;


                                                                    // The music choice is the same as for the other
                                                                    // pads' Start.
                                                                    if (!survivalMode)
                                                                    {
                                                                        story = true;

                                                                        music = Content.Load<Song>("ZombieStory");
                                                                        MediaPlayer.Stop();
                                                                        MediaPlayer.Play(music);


                                                                    }
                                                                    else
                                                                    {
                                                                        music = Content.Load<Song>("zombiebattle");
                                                                        MediaPlayer.Stop();
                                                                        MediaPlayer.Play(music);
                                                                    }
                                                                    soundBank.PlayCue("select");

                                                                }
                                                            } 
            #endregion

                                                // These states are saved only after all four regions
                                                // have run, so every test in this call compared
                                                // against the states from the previous call. Saving
                                                // them earlier would make a press look already held
                                                // by the time its own region tests it, and the press
                                                // would be ignored. Start is the only test that does
                                                // not use them.
                                                previouspad1 = p1;
                                                previouspad2 = p2;
                                                previouspad3 = p3;
                                                previouspad4 = p4;
        }
    }
}
