/*
 * Runs one level of a planet-capture game: Initialize loads the level's planets, text events,
 * music and textures and precomputes the distances between planets, and it must run before Update
 * or Draw because it creates the lists, cursor and sprite batch. Each Update checks for a win or
 * loss, opens the pause state, and runs a two-step input flow: pick one of the player's planets,
 * then pick a target, which creates an Attack. It also runs the AI about once per second, updates
 * planets, attacks and text events, and fades out a black overlay. Draw renders planets and
 * attacks after the bloom pass starts, and DrawPostProcessed draws the text, overlay and cursor on
 * top.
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
using Virus.Renderables;
using Virus.Levels;
using System.Xml.Serialization;

namespace Virus.States
{
    class MainGameState : GameState
    {
        protected bool complete;
        protected bool initialized;

        private Game1 gameCtrl;

        public Cursor cursor;
        public int level;

        public List<PlayablePlanet> planets;
        public List<Attack> attacks;

        public List<TextEvent> textEvents;

        public SpriteFont textFont;

        public SpriteBatch sb;

        private Texture2D blackOverlay;
        /// <summary>
        /// Starts at 1 and falls linearly to 0 as overlayTimer goes from 0 to 1500, so the level
        /// fades in from black.
        /// </summary>
        private float overlayAlpha;
        private Rectangle overlayDrawrec;
        private float overlayTimer;

        //input control, could be moved to a separate class to handle all the input controls
        private PlayablePlanet hovering;
        /// <summary>
        /// Planet under the cursor while a target is being chosen; hovering holds the chosen source
        /// planet.
        /// </summary>
        private PlayablePlanet target;
        private bool isHovering;
        private bool isAttacking;
        /// <summary>
        /// isHovering means the cursor is over one of the player's planets, isAttacking means a
        /// source has been picked, and isHoveringAttack means a target is under the cursor in that
        /// mode.
        /// </summary>
        private bool isHoveringAttack;
        private Random rand;
        /// <summary>
        /// Never reset after Initialize, so it only delays the first AI move.
        /// </summary>
        private float bufferTimer;
        private float aiTimer;
        /// <summary>
        /// Counts time for which a win or loss has held without a break.
        /// </summary>
        private float endGameTimer;

        /// <summary>
        /// AIcosts[i, j] is the straight-line distance between planets i and j in list order.
        /// </summary>
        public float[,] AIcosts;

        /// <summary>
        /// Only stores the level; all other setup happens in Initialize.
        /// </summary>
        public MainGameState(int levelNum)
        {
            level = levelNum;
        }

        public override void Initialize(Game1 manager)
        {
            gameCtrl = manager;

            complete = false;
            initialized = true;

            isHovering = false;
            isAttacking = false;

            attacks = new List<Attack>();

            blackOverlay = gameCtrl.Content.Load<Texture2D>("Textures\\BlackScreen");
            overlayAlpha = 1f;
            overlayDrawrec = new Rectangle(0, 0, gameCtrl.GraphicsDevice.Viewport.Width, gameCtrl.GraphicsDevice.Viewport.Height);
            overlayTimer = 0f;

            gameCtrl.bloom.Visible = true;
            gameCtrl.bloom.Settings = BloomPostprocess.BloomSettings.PresetSettings[0];

            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            Texture2D cursorTex = gameCtrl.Content.Load<Texture2D>("Textures\\cursor");
            cursor = new Cursor(sb, cursorTex, gameCtrl);

            gameCtrl.audio.fadeOut(1500f, LevelMusic.getMusic(level));

            // The order of this list fixes the indices used by AIcosts, so it must be loaded
            // before ComputeAICosts.
            planets = LevelPlanets.getPlanetsConfig(gameCtrl, level);

            textEvents = TextEvents.getTextEventsConfig(gameCtrl, level);

            textFont = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");

            ComputeAICosts();

            bufferTimer = 0f;
            aiTimer = 0f;

            rand = new Random();

            endGameTimer = 0f;
        }

        private void ComputeAICosts()
        {
            // Example: planets at (0,0) and (30,40) give AIcosts[0,1] = AIcosts[1,0] = 50.
            AIcosts = new float[planets.Count, planets.Count];

            for (int i = 0; i < planets.Count; i++)
            {
                for (int j = 0; j < planets.Count; j++)
                {
                    if (i == j)
                    {
                        // Large value on the diagonal; computeAIMoves also skips i == j.
                        AIcosts[i, j] = 1000000;
                        continue;
                    }

                    AIcosts[i, j] = (float)Math.Sqrt((planets.ElementAt(i).x - planets.ElementAt(j).x) * (planets.ElementAt(i).x - planets.ElementAt(j).x)
                                                     + (planets.ElementAt(i).y - planets.ElementAt(j).y) * (planets.ElementAt(i).y - planets.ElementAt(j).y));
                }
            }
        }

        public override void Update(float deltaTime)
        {
            // Runs first, so the switch to EndGameState happens before this frame's input is
            // handled.
            checkEndGameConditions(deltaTime);

            // Pauses when Escape or Start is released this frame, when the gamepad is not
            // connected or the Guide is visible, or when the game window is inactive.
            if (gameCtrl.kbState.IsKeyUp(Keys.Escape) && gameCtrl.kbPreviousState.IsKeyDown(Keys.Escape) ||  //pause menu
            gameCtrl.gpState.IsButtonUp(Buttons.Start) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.Start)
            || !(gameCtrl.gpState.IsConnected && !Guide.IsVisible) || !gameCtrl.IsActive)
            {
                PauseState pause = new PauseState();
                pause.Initialize(gameCtrl);
                gameCtrl.getStates().Push(pause);
            }

            // Only one hit test runs per frame: own planets while choosing a source, any other
            // planet while choosing a target.
            if (!isAttacking) checkHovering();
            if (isAttacking) checkHoveringEnemy();

            //update the location of the cursor on the screen
            cursor.Update(deltaTime);

            //input controll
            if (isAttacking && (gameCtrl.mState.RightButton == ButtonState.Pressed || gameCtrl.gpState.Buttons.B == ButtonState.Pressed))  //release the attacking modus
            {
                // Right mouse or B is checked as held, not as a press edge, and cancels target
                // selection while keeping no target.
                isAttacking = false;
                cursor.attacking = false;
                if (target != null) target.hovered = false;
                isHoveringAttack = false;
                target = null;
            }
            // A click counts only on the frame the button goes from released to pressed, so
            // holding it does not trigger again.
            if (isHovering && !isAttacking && (gameCtrl.gpState.Buttons.A == ButtonState.Pressed && gameCtrl.gpPreviousState.Buttons.A == ButtonState.Released || gameCtrl.mState.LeftButton == ButtonState.Pressed && gameCtrl.mPreviousState.LeftButton == ButtonState.Released)) //start the attack
            {
                hovering.hovered = false;
                cursor.attacking = true;
                isAttacking = true;
            }
            // A fresh click over a target sends an Attack from the source to the target and clears
            // all selection state.
            if (isHoveringAttack && (gameCtrl.gpState.Buttons.A == ButtonState.Pressed && gameCtrl.gpPreviousState.Buttons.A == ButtonState.Released || gameCtrl.mState.LeftButton == ButtonState.Pressed && gameCtrl.mPreviousState.LeftButton == ButtonState.Released))
            {
                isAttacking = false;
                cursor.attacking = false;
                hovering.hovered = false;
                target.hovered = false;
                isHoveringAttack = false;
                isHovering = false;

                attacks.Add(new Attack(gameCtrl, hovering, target));
                target.isUnderAttack = true;

                hovering = null;
                target = null;
            }

            bufferTimer += deltaTime;
            aiTimer += deltaTime;

            // The first AI move waits until both timers pass 1000; after that it repeats each time
            // aiTimer passes 1000 again.
            if (bufferTimer > 1000 && aiTimer > 1000)
            {
                computeAIMoves();
                aiTimer = 0f;
            }

            foreach (PlayablePlanet obj in planets)
            {
                obj.Update(deltaTime);
            }

            foreach (Attack at in attacks)
            {
                at.Update(deltaTime);
            }

            int removed = 0;
            for (int i = 0; i < attacks.Count; i++)
            {
                // Subtracting removed makes up for the shift left after each RemoveAt; live
                // attacks mark their defender again, so a shared defender stays flagged.
                attacks.ElementAt(i - removed).defender.isUnderAttack = true;
                if (attacks.ElementAt(i - removed).isComplete)
                {
                    attacks.ElementAt(i - removed).defender.isUnderAttack = false;
                    attacks.RemoveAt(i - removed);
                    removed++;
                }
            }

            foreach (TextEvent textEv in textEvents)
            {
                textEv.Update(deltaTime);
            }

            overlayTimer += deltaTime;
            if (overlayTimer < 1500f)
            {
                // Example: overlayTimer 375 gives alpha (1500 - 375) / 1500 = 0.75.
                overlayAlpha = (1500f - overlayTimer) / 1500f;
            }
            else
            {
                overlayAlpha = 0f;
            }
        }

        /// <summary>
        /// Counts purple planets: zero means a loss and all of them means a win. Once either state
        /// has held for 4000, this state is popped and an EndGameState is pushed, with countP &gt;
        /// 0 as its win flag.
        /// </summary>
        private void checkEndGameConditions(float deltaTime)
        {
            int countP = 0;
            bool endGame = false;

            foreach (PlayablePlanet planet in planets)
            {
                if (planet.player == Game1.PURPLE_PLAYER) countP++;
            }
            if (countP == 0) endGame = true;                   //lost game
            if (countP == planets.Count) endGame = true;      //won game

            if (endGame)
            {
                endGameTimer += deltaTime;
                if (endGameTimer >= 4000)
                {
                    gameCtrl.getStates().Pop();//pop MainGameState
                    EndGameState endG = new EndGameState(planets, countP > 0, level);
                    endG.Initialize(gameCtrl);
                    gameCtrl.getStates().Push(endG);
                }
            }
            // Any frame without a win or loss resets the delay, so the end state must hold without
            // a break.
            if (!endGame) endGameTimer = 0f;
            endGame = false;
        }

        /// <summary>
        /// For each planet owned by neither the purple player nor the neutral one, picks at most
        /// one target, either an ally to reinforce or a neutral or enemy planet, and sends an
        /// Attack. A candidate must score no higher than the best cost so far, which starts at 800.
        /// Any ally candidate caps that cost at 150 and any other candidate caps it at 55, so the
        /// result depends on list order.
        /// </summary>
        private void computeAIMoves()
        {
            float cost, bCost;//current cost, best cost
            int bPlanet;
            float decrease = 0;

            for (int i = 0; i < planets.Count; i++)
            {
                bPlanet = -1;
                bCost = 800;
                if (planets.ElementAt(i).player == Game1.PURPLE_PLAYER || planets.ElementAt(i).player == Game1.NEUTRAL_PLAYER) continue; //skip controlled or neutral planets
                for (int j = 0; j < planets.Count; j++)
                {
                    if (i == j) continue;
                    if (planets.ElementAt(i).player == planets.ElementAt(j).player) // protect ally planets
                    {
                        // Example: with maxParticles 100, an ally holding 45 or more is not
                        // reinforced.
                        if (planets.ElementAt(j).numParticles() >= planets.ElementAt(j).maxParticles * 0.45f) continue; //skip heavily protected ally planets
                        if (bCost > 150) bCost = 150;
                        // Reinforcement is only sent from a planet holding at least as many
                        // particles as the ally.
                        if (planets.ElementAt(i).numParticles() < planets.ElementAt(j).numParticles()) continue; //skip planets that could not protect their ally planets
                    }
                    else
                    {
                        if (bCost > 55) bCost = 55;
                    }

                    cost = AIcosts[i, j];

                    if (planets.ElementAt(j).player == Game1.NEUTRAL_PLAYER) //target neutral planets
                    {
                        if (planets.ElementAt(j).playerInLead() == planets.ElementAt(i).player)//add mor or less of cost if a planet is already being attacked by another planet of the same player
                        {
                            decrease = 19 * planets.ElementAt(j).size; //less of cost
                        }
                        else
                        {
                            // rand.Next(10, 20) returns 10 to 19, so this factor varies from call
                            // to call.
                            decrease = (rand.Next(10, 20)) * planets.ElementAt(j).size;//more or less of cost
                        }

                    }
                    else
                    {
                        decrease = 16 * planets.ElementAt(j).size;    //targeting enemy planets
                    }
                    // Cost drops as the source outnumbers the target. Example: distance 300,
                    // source 40, enemy target 10, size 1 gives 300 - 30 * 16 = -180, and with
                    // maxParticles 60 the next line adds 20 for -160.
                    cost -= (planets.ElementAt(i).numParticles() - planets.ElementAt(j).numParticles()) * decrease;

                    cost += planets.ElementAt(i).maxParticles - planets.ElementAt(i).numParticles();        //further nuance the cost, preferin attacking from planets with less particles

                    // Values 76 to 99 pass, so a good candidate is taken with a chance of 24 in
                    // 100, which keeps the AI from being predictable.
                    if (cost <= bCost && rand.Next(0, 100) > 75) //select the current planet if the cost is lower, with a probability p
                    {
                        bCost = cost;
                        bPlanet = j;
                    }

                }
                // If no candidate passed, this planet sends nothing this round.
                if (bPlanet != -1) attacks.Add(new Attack(gameCtrl, planets.ElementAt(i), planets.ElementAt(bPlanet)));//send the attack
            }
        }

        //hovering func that selects the initial planet
        private void checkHovering()
        {
            Vector2 pos = cursor.getPosition();
            bool hov = false;

            isHovering = false;

            foreach (PlayablePlanet planet in planets)
            {
                if (planet.player != Game1.PURPLE_PLAYER) continue; //not player's planet

                // The hit test is a square of half-width 100 * size around the planet's center;
                // when squares overlap, the last planet in the list wins.
                if (Math.Abs(pos.X - planet.x) < 100 * planet.size && Math.Abs(pos.Y - planet.y) < 100 * planet.size)
                {
                    planet.hovered = true;
                    isHovering = true;
                    hovering = planet;
                    hov = true;
                }
                else
                {
                    planet.hovered = false;
                }
            }

            cursor.hovering = hov;
        }

        //hovering func that selects the planet that is being attacked
        private void checkHoveringEnemy()
        {
            Vector2 pos = cursor.getPosition();
            bool hov = false;

            isHoveringAttack = false;

            foreach (PlayablePlanet planet in planets)
            {
                // Only the source is excluded, so the player's own planets can also be targets.
                if (planet == hovering)
                    continue;

                if (Math.Abs(pos.X - planet.x) < 100 * planet.size && Math.Abs(pos.Y - planet.y) < 100 * planet.size)
                {
                    planet.hovered = true;
                    isHoveringAttack = true;
                    target = planet;
                    hov = true;
                }
                else
                {
                    planet.hovered = false;
                }
            }

            cursor.hovering = hov;
        }

        public override void Draw(float deltaTime)
        {
            // Planets and attacks are drawn after bloom.BeginDraw, so they are rendered in the
            // bloom pass.
            gameCtrl.bloom.BeginDraw();

            gameCtrl.GraphicsDevice.Clear(Color.Black);

            foreach (PlayablePlanet obj in planets)
            {
                obj.Draw(deltaTime);
            }

            foreach (Attack at in attacks)
            {
                at.Draw(deltaTime);
            }
        }

        public override void DrawPostProcessed(float deltaTime)
        {
            sb.Begin();
            foreach (TextEvent textEv in textEvents)
            {
                // Each text event gets the shared batch and font just before drawing, inside the
                // single Begin/End pair.
                textEv.s = sb;
                textEv.font = textFont;
                textEv.Draw(deltaTime);
            }
            if (overlayAlpha > 0)
            {
                // The overlay is drawn after the text, so the fade darkens the text as well.
                sb.Draw(blackOverlay, overlayDrawrec, new Color(1f, 1f, 1f, overlayAlpha));
            }
            sb.End();

            //draw the cursor
            cursor.Draw(deltaTime);
        }

        public override void Release()
        {
        }  

        /// <summary>
        /// Returns the flag that Initialize sets to false.
        /// </summary>
        public override bool isCompleted()
        {
            return complete;
        }

        public override bool isInitialized()
        {
            return initialized;
        }

    }
}
