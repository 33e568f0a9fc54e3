/*
 * Runs the title screen: the start menu, the level-select menu and three animated planets behind
 * them. Initialize loads content, sets the volume and builds the cursor, menus and planets, so it
 * must run before Update or Draw. Update drives one menu at a time, switched by choosingLevelMenu.
 * Choosing a level pops this state and pushes a MainGameState. Options and Credits are pushed on
 * top of it, so it resumes when they pop. In trial mode an extra menu item shifts the later item
 * indices by one. Draw renders the underline and planets after starting the bloom pass, and
 * DrawPostProcessed renders the text, menus and cursor.
 */
using Microsoft.Xna.Framework;
using Virus.Menus;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Virus.Renderables;
using Virus.Levels;
using Microsoft.Xna.Framework.GamerServices;

namespace Virus.States
{
    class StartMenuState : GameState
    {
        protected bool completed;
        protected bool initialized;

        protected StartMenu startMenu;
        protected ChooseLevelMenu chooseLevelMenu;
        protected Cursor cursor;
        
        private Texture2D tipbox;
        private Rectangle tipRect;
        private SpriteFont tipFont;

        private Game1 gameCtrl;
        private SpriteFont font;
        private SpriteBatch sb;
        private Texture2D line;
        private Rectangle drawRec;

        PlayablePlanet p1, p2, p3;

        bool choosingLevelMenu;

        public override void Initialize(Game1 manager)
        {
            gameCtrl = manager;
            gameCtrl.initialized = true;

            initialized = true;
            // The saved volume is on a 0–100 scale, and the audio and media player use 0–1, so 75
            // becomes 0.75.
            gameCtrl.audio.volume = gameCtrl.saveGame.volume / 100f;
            MediaPlayer.Volume = gameCtrl.audio.volume;

            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\ArialLarge");
            line = gameCtrl.Content.Load<Texture2D>("Textures\\Particle");
            // A 275-by-1 strip of the particle texture, drawn as an underline beneath the title.
            drawRec = new Rectangle(340, 294, 275, 1);
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);

            tipFont = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            tipbox = gameCtrl.Content.Load<Texture2D>("Textures\\tipbox");
            tipRect = new Rectangle(250, 600, 800, 75);

            // Starts the intro music only when it is not already playing, so returning to this
            // screen does not restart it.
            if (!gameCtrl.audio.isPlayingIntro())
            {
                gameCtrl.audio.fadeOut(1500, "Music\\intro");
            }
            gameCtrl.bloom.Visible = true;

            Texture2D cursorTex = gameCtrl.Content.Load<Texture2D>("Textures\\cursor");
            SpriteBatch cursorBatch = new SpriteBatch(gameCtrl.GraphicsDevice);
            cursor = new Cursor(cursorBatch, cursorTex, gameCtrl);

            // The third argument is whether the saved level is -1.
            startMenu = new StartMenu(gameCtrl, cursor, gameCtrl.saveGame.level == -1);
            chooseLevelMenu = new ChooseLevelMenu(gameCtrl, cursor, gameCtrl.saveGame.level);
            choosingLevelMenu = false;

            // These same planet instances are handed to OptionsState, so the background animation
            // carries over to that screen.
            p1 = new PlayablePlanet(gameCtrl, Game1.PURPLE_PLAYER, 0.8f, 740, 365);
            p2 = new PlayablePlanet(gameCtrl, Game1.BLUE_PLAYER, 0.35f, 650, 235);
            p3 = new PlayablePlanet(gameCtrl, Game1.GREEN_PLAYER, 0.5f, 800, 165);
        }
        public override void Update(float deltatime)
        {
            p1.Update(deltatime);
            p2.Update(deltatime);
            p3.Update(deltatime);

            // The cursor is updated in both modes because both modes draw it.
            cursor.Update(deltatime);            

            if (!choosingLevelMenu)
            {
                startMenu.Update(deltatime);

                // Comparing the current and previous keyboard states makes this fire once per
                // press, not on every frame the key is held.
                if (gameCtrl.kbState.IsKeyDown(Keys.Escape) && gameCtrl.kbPreviousState.IsKeyUp(Keys.Escape))
                    gameCtrl.Exit();

                if (startMenu.selectionMade && startMenu.selectionIndex == 0)
                {
                    // Continues from the level after the saved one, clamped to the last level
                    // index: saved -1 gives 0, and a saved last index stays on the last level.
                    int level = gameCtrl.saveGame.level + 1;
                    if (level > LevelPlanets.TotalLevels - 1) level = LevelPlanets.TotalLevels - 1;

                    GamerPrivilegeException gpe;
                    // In trial mode, level indices 5 and above open the marketplace instead. The
                    // selection is cleared first so the same choice does not fire again on the
                    // next frame.
                    if (Guide.IsTrialMode)
                    {
                        if (level >= 5)
                        {
                            startMenu.selectionMade = false;
                            startMenu.selectionIndex = -1;
                            try
                            {
                                Guide.ShowMarketplace(gameCtrl.activePlayer);
                            }
                            catch (GamerPrivilegeException ex)
                            {
                                gpe = ex;
                            }
                        }
                        else
                        {
                            // Popping before pushing replaces this state rather than stacking the
                            // game above it.
                            gameCtrl.getStates().Pop();
                            MainGameState mgs = new MainGameState(level);
                            mgs.Initialize(gameCtrl);
                            gameCtrl.getStates().Push(mgs);
                        }
                    }
                    else
                    {
                        gameCtrl.getStates().Pop();
                        MainGameState mgs = new MainGameState(level);
                        mgs.Initialize(gameCtrl);
                        gameCtrl.getStates().Push(mgs);
                    }
                }
                if (startMenu.selectionMade && startMenu.selectionIndex == 1)
                {
                    choosingLevelMenu = true;
                }

                // In trial mode, index 2 is the marketplace item, so Options, Credits and Exit
                // move from 2, 3, 4 to 3, 4, 5.
                int trialOffset = 0;
                if (Guide.IsTrialMode)
                {
                    trialOffset = 1;
                    if (startMenu.selectionMade && startMenu.selectionIndex == 2)
                    {
                        GamerPrivilegeException gpe;
                        try
                        {
                            Guide.ShowMarketplace(gameCtrl.activePlayer);
                        }
                        catch (GamerPrivilegeException ex)
                        {
                            gpe = ex; 
                        }
                        startMenu.selectionMade = false;
                        startMenu.selectionIndex = -1;
                    }
                }
                if (startMenu.selectionMade && startMenu.selectionIndex == 2 + trialOffset)
                {
                    // The selection is reset before pushing, so when the pushed state pops, this
                    // menu does not re-enter it.
                    startMenu.selectionMade = false;
                    startMenu.selectionIndex = -1;
                    OptionsState os = new OptionsState();
                    os.Initialize(gameCtrl);
                    os.p1 = p1;
                    os.p2 = p2;
                    os.p3 = p3;
                    gameCtrl.getStates().Push(os);
                }
                if (startMenu.selectionMade && startMenu.selectionIndex == 3 + trialOffset)
                {
                    startMenu.selectionMade = false;
                    startMenu.selectionIndex = -1;
                    CreditsState cs = new CreditsState();
                    cs.Initialize(gameCtrl);
                    gameCtrl.getStates().Push(cs);
                }

                // The selection is not reset here because the game exits.
                if (startMenu.selectionMade && startMenu.selectionIndex == 4 + trialOffset)
                    gameCtrl.Exit();
            }
            else
            {
                UpdateChoosingLevelMenu(deltatime);
            }
        }
        private void UpdateChoosingLevelMenu(float deltaTime)
        {
            chooseLevelMenu.Update(deltaTime);
            // The last item of the level menu is the back entry. Any other index is passed
            // directly as the level number.
            if (chooseLevelMenu.selectionMade && chooseLevelMenu.selectionIndex != chooseLevelMenu.numItems -1)
            {
                gameCtrl.getStates().Pop();
                MainGameState mgs = new MainGameState(chooseLevelMenu.selectionIndex);
                mgs.Initialize(gameCtrl);
                gameCtrl.getStates().Push(mgs);
            }
            if (chooseLevelMenu.selectionMade && chooseLevelMenu.selectionIndex == chooseLevelMenu.numItems -1)
            {
                choosingLevelMenu = false;
                chooseLevelMenu.selectionMade = false;
                chooseLevelMenu.selectionIndex = -1;
                startMenu.selectionMade = false;
                startMenu.selectionIndex = -1;
            }
            // Escape acts on the press, while B and Back act on release (up now, down in the
            // previous frame). Each resets both menus' selections and returns to the start menu.
            if ((gameCtrl.kbState.IsKeyDown(Keys.Escape) && gameCtrl.kbPreviousState.IsKeyUp(Keys.Escape)) || (gameCtrl.gpState.IsButtonUp(Buttons.B) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.B)) || (gameCtrl.gpState.IsButtonUp(Buttons.Back) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.Back)))
            {
                choosingLevelMenu = false;
                chooseLevelMenu.selectionMade = false;
                chooseLevelMenu.selectionIndex = -1;
                startMenu.selectionMade = false;
                startMenu.selectionIndex = -1;
            }
        }

        public override void Draw(float deltatime)
        {
            // The bloom pass begins before the clear, so the line and planets are drawn into it.
            gameCtrl.bloom.enabled = true;
            gameCtrl.bloom.BeginDraw();
            gameCtrl.GraphicsDevice.Clear(Color.Black);
            if (!choosingLevelMenu)
            {
                // The underline is hidden while the level menu is open.
                sb.Begin();
                sb.Draw(line, drawRec, Color.White);
                sb.End();
            }

            p1.Draw(deltatime);
            p2.Draw(deltatime);
            p3.Draw(deltatime);
        }
        public override void DrawPostProcessed(float deltatime)
        {
            if (!choosingLevelMenu)
            {
                sb.Begin();
                // Shown only in no-save mode, above the tip box.
                if (gameCtrl.noSaveMode)
                {
                    sb.DrawString(tipFont, "Game in no-save mode.  Your progress will not be saved.", new Vector2(410, 85), Color.Red);
                }
                sb.Draw(tipbox, tipRect, new Color(.7f, .7f, .7f));
                // Either trial flag selects the trial message; otherwise a tip about skipping
                // levels is shown.
                if (Guide.IsTrialMode || gameCtrl.isWindowsTrial)
                {
                    sb.DrawString(tipFont, "This is the trial version!", new Vector2(360, 613), new Color(.7f, .7f, .7f));
                    sb.DrawString(tipFont, "The trial version only lets you play the first five levels!", new Vector2(360, 635), new Color(.7f, .7f, .7f));
                }
                else
                {
                    sb.DrawString(tipFont, "Are you stuck ?", new Vector2(360, 613), new Color(.7f, .7f, .7f));
                    sb.DrawString(tipFont, "The \"Select Level\" menu always lets you skip a level.", new Vector2(360, 635), new Color(.7f, .7f, .7f));
                }

                sb.DrawString(font, "Astral", new Vector2(370, 240), Color.White);
                sb.End();

                // The menu and cursor are drawn after the batch ends, so they run their own
                // batches, with the cursor on top.
                startMenu.Draw(deltatime);

                cursor.Draw(deltatime);
            }
            else
            {
                DrawPostProcessedChooseLevelMenu(deltatime);
            }
        }
        private void DrawPostProcessedChooseLevelMenu(float deltatime)
        {
            chooseLevelMenu.Draw(deltatime);

            cursor.Draw(deltatime);
        }

        /// <summary>
        /// There are no resources to release here.
        /// </summary>
        public override void Release()
        {
        }
        /// <summary>
        /// Nothing in this class sets completed, so it returns false unless a subclass sets it.
        /// </summary>
        public override bool isCompleted()
        {
            return completed;
        }       
        public override bool isInitialized()
        {
            return initialized;
        }
    }
}
