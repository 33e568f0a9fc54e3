/*
 * Shows the result screen after a level: the level's planets keep animating under a fading black
 * overlay, with a caption and an end-game menu on top. Initialize records a won level in the save
 * data and builds the menu. Update fades the screen in over one second. It then maps the menu's
 * selection index to next level, restart, marketplace or main menu, using offsets derived from
 * victory, final level and trial mode. Each of these actions replaces this state on the game's
 * state stack.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using BloomPostprocess;
using Virus;
using Virus.Levels;
using Virus.Renderables;


namespace Virus.States
{
    public class EndGameState : GameState
    {
        protected bool completed;
        protected bool initialized;
        protected  Menus.EndGameMenu endGameMenu;
        protected Renderables.Cursor cursor;
        Game1 gameCtrl;
        protected bool victory;

        protected List<PlayablePlanet> planets;
        protected int level;
        protected Texture2D blackOverlay;

        protected Rectangle drawRec;
        float alpha;
        float overlayAlpha;

        protected String message;
        protected SpriteFont font;
        SpriteBatch sb;

        float totalTimer;

        /// <summary>
        /// Only stores its arguments. The caption chosen here may be replaced in Initialize.
        /// </summary>
        public EndGameState(List<PlayablePlanet> p, bool v, int l)
        {
            planets = p;
            victory = v;
            level = l;
            alpha = 0.0f;
            if (victory)
                message = "Victory";
            if (!victory)
                message = "Defeat";
        }

        public override void Initialize(Game1 manager)
        {
            gameCtrl = manager;
            initialized = true;
            // Saves only when this level is beyond the saved one, so replaying an earlier level
            // never lowers progress. The saved level starts at -1, so a first win at level 0 still
            // saves.
            if (victory && level > gameCtrl.saveGame.level)
            {
                gameCtrl.saveGame.level = level;
                gameCtrl.InitiateSave();
            }

            gameCtrl.bloom.Visible = true;

            blackOverlay = gameCtrl.Content.Load<Texture2D>("Textures\\BlackScreen");
            drawRec = new Rectangle(0, 0, gameCtrl.GraphicsDevice.Viewport.Width, gameCtrl.GraphicsDevice.Viewport.Height);

            Texture2D cur = gameCtrl.Content.Load<Texture2D>("Textures\\cursor");
            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\ArialLarge");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            cursor = new Renderables.Cursor(sb, cur, gameCtrl);
            bool lastLevel = level >= Levels.LevelPlanets.TotalLevels - 1;

            if (lastLevel && victory)
                message = "The End";
            // In trial mode, level 4 and above is passed to the menu as lastLevel, just like the
            // final level.
            if (Guide.IsTrialMode)
            {
                if (level >= 4)
                    lastLevel = true;
            }
            endGameMenu = new Menus.EndGameMenu(gameCtrl, cursor, lastLevel, victory);
            totalTimer = 0;
        }

        public override void Update(float deltatime)
        {
            // At 500 ms the overlay alpha is 0.75 - 500 / 1333.33 = 0.375 and the text alpha is
            // 0.5. Both start at 0 and reach their final values, 0.75 and 1, at 1000 ms.
            totalTimer += deltatime;
            if (totalTimer < 1000)
            {
                overlayAlpha = 0.75f - (1000 - totalTimer) / 1333.33f;
                alpha = 1.0f - (1000 - totalTimer) / 1000.0f;
            }
            if (totalTimer >= 1000)
                overlayAlpha = 0.75f;
            if (totalTimer >= 1000)
                alpha = 1.0f;

            // Escape, Back or Start, released after being held, returns to the start menu by
            // swapping this state out.
            if (gameCtrl.kbState.IsKeyUp(Keys.Escape) &&
                gameCtrl.kbPreviousState.IsKeyDown(Keys.Escape) ||
                gameCtrl.gpState.IsButtonUp(Buttons.Back) &&
                gameCtrl.gpPreviousState.IsButtonDown(Buttons.Back) ||
                 gameCtrl.gpState.IsButtonUp(Buttons.Start) &&
                gameCtrl.gpPreviousState.IsButtonDown(Buttons.Start))
            {
                gameCtrl.getStates().Pop();
                StartMenuState toPush = new StartMenuState();
                toPush.Initialize(gameCtrl);
                gameCtrl.getStates().Push(toPush);
            }


            // offset becomes 1 when no next level is offered (on defeat, at the final level, or in
            // trial mode from level 4), which moves each later action up one index. totalOffset
            // stays 1 outside trial mode, where there is no marketplace slot. Outside trial mode,
            // a victory maps 0, 1 and 2 to next, restart and main menu, and a defeat maps 0 and 1
            // to restart and main menu.
            int offset = 0;
            int totalOffset = 1;
            if (!victory)
                offset = 1;

            if (level >= LevelPlanets.TotalLevels - 1)
                offset = 1;


            if (Guide.IsTrialMode)
            {
                if (level >= 4)
                    offset = 1;
            }


            if (endGameMenu.selectionMade && endGameMenu.selectionIndex == 0 - offset)
            {
                gameCtrl.getStates().Pop();
                MainGameState toPush = new MainGameState(level + 1);
                toPush.Initialize(gameCtrl);
                gameCtrl.getStates().Push(toPush);
            }

            if (endGameMenu.selectionMade && endGameMenu.selectionIndex == 1 - offset) //restart the current level
            {
                gameCtrl.getStates().Pop();
                MainGameState toPush = new MainGameState(level);
                toPush.Initialize(gameCtrl);
                gameCtrl.getStates().Push(toPush);
            }

            if (Guide.IsTrialMode)
            {
                totalOffset = 0;
                if (endGameMenu.selectionMade && endGameMenu.selectionIndex == 2 - offset)
                {
                    // A GamerPrivilegeException from the marketplace call is swallowed. The
                    // selection is cleared either way, so the menu can be used again.
                    try
                    {
                        Microsoft.Xna.Framework.GamerServices.Guide.ShowMarketplace(gameCtrl.activePlayer);
                    }
                    catch (GamerPrivilegeException)
                    {
                    }
                    endGameMenu.selectionMade = false;
                    endGameMenu.selectionIndex = -1;
                }
            }

            // offset2 counts the absent entries and moves the menu down 15 pixels for each. A
            // defeat outside trial mode gives 1 + 1 = 2, so y is 330. A trial victory gives 0, so
            // y is 300.
            int offset2 = totalOffset + offset;

            if (endGameMenu.selectionMade && endGameMenu.selectionIndex == 3 - offset -totalOffset)
            {
                gameCtrl.getStates().Pop();
                StartMenuState toPush = new StartMenuState();
                toPush.Initialize(gameCtrl);
                gameCtrl.getStates().Push(toPush);
            }

            endGameMenu.y = 300 + offset2 * 15;

            cursor.Update(deltatime);


            // The menu fades with the caption. The planets keep updating so the board stays
            // animated behind the overlay.
            endGameMenu.alpha = alpha;
            endGameMenu.Update(deltatime);
            foreach (PlayablePlanet p in planets)
            {
                p.Update(deltatime);
            }
        }

   

        /// <summary>
        /// Planets are drawn after bloom.BeginDraw, before the game's base.Draw runs the bloom
        /// component. The overlay, caption, menu and cursor come later in DrawPostProcessed, after
        /// that pass.
        /// </summary>
        public override void Draw(float deltatime)
        {
            gameCtrl.bloom.enabled = true;

            gameCtrl.bloom.BeginDraw();

            gameCtrl.GraphicsDevice.Clear(Color.Black);

            //Start drawing

            foreach (PlayablePlanet p in planets)
            {
                p.Draw(deltatime);
            }
        }

        public override void DrawPostProcessed(float deltatime)
        {
            sb.Begin();

            // overlayAlpha sets only the alpha of the black texture. The caption colour scales
            // from black to white with alpha.
            sb.Draw(blackOverlay, drawRec, new Color(1.0f, 1.0f, 1.0f, overlayAlpha));
            sb.DrawString(font, message, new Vector2(700, 320), new Color(1 * alpha, 1 * alpha, 1 * alpha));

            sb.End();

            endGameMenu.Draw(deltatime);
            cursor.Draw(deltatime);
        }


 

        public override void Release()
        {

        }

        /// <summary>
        /// This state leaves the stack by replacing itself in Update, not through this flag.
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
