/*
 * Overlay state pushed on top of a running MainGameState. Initialize flags the game as paused,
 * pauses audio and builds its own cursor and PauseMenu. Update resumes on Escape or gamepad Start,
 * B or Back, or acts on the menu choice. Index 0 resumes. Index 1 pops both this state and the
 * game state below it and pushes a fresh MainGameState for the same level. Index 2 pops both and
 * pushes a new StartMenuState. Draw begins the bloom pass, and DrawPostProcessed draws the title,
 * the menu and then the cursor.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Virus.Renderables;
using Virus.Menus;

namespace Virus.States
{
    public class PauseState : GameState
    {
        protected Boolean completed;
        protected Boolean initialized;

        protected PauseMenu pauseMenu;
        protected Cursor cursor;

        private SpriteBatch sb;
        private SpriteFont font;

        private Game1 gameCtrl;

        public override void Initialize(Game1 manager)
        {
            gameCtrl = manager;
            // Setting this flag on Game1 is how the rest of the game learns it is paused.
            gameCtrl.isGamePaused = true;
            initialized = true;
            gameCtrl.bloom.Visible = true;

            Texture2D cursorTexture = gameCtrl.Content.Load<Texture2D>("Textures\\cursor");

            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\ArialLarge");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);

            // The cursor and the menu share this SpriteBatch and the same Cursor instance, so
            // hover state set by the menu reaches the cursor.
            cursor = new Cursor(sb, cursorTexture, gameCtrl);
            pauseMenu = new PauseMenu(gameCtrl, cursor);

            gameCtrl.audio.pause();


        }

        public override void Update(float deltatime)
        {
            //Resuming
            if ((gameCtrl.kbState.IsKeyUp(Keys.Escape) && gameCtrl.kbPreviousState.IsKeyDown(Keys.Escape)) ||
                (gameCtrl.gpState.IsButtonUp(Buttons.Start) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.Start)) || 
                (gameCtrl.gpState.IsButtonUp(Buttons.B) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.B))|| 
                (gameCtrl.gpState.IsButtonUp(Buttons.Back) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.Back)))
            {
                // Every exit path resumes music and clears the pause flag before popping, so the
                // state left on top does not stay paused.
                MediaPlayer.Resume();
                gameCtrl.isGamePaused = false;
                gameCtrl.getStates().Pop();
            }

            //MENU
            cursor.Update(deltatime);
            // The cursor is updated first so the menu's hover test uses this frame's position.
            pauseMenu.Update(deltatime);
            if (pauseMenu.selectionMade && pauseMenu.selectionIndex == 0)
            {
                MediaPlayer.Resume();
                gameCtrl.isGamePaused = false;
                gameCtrl.getStates().Pop();
            }

            if (pauseMenu.selectionMade && pauseMenu.selectionIndex == 1)
            {
                MediaPlayer.Resume();
                gameCtrl.isGamePaused = false;
                gameCtrl.getStates().Pop();
                // The second pop removes the state below the pause overlay, which is cast to
                // MainGameState to read its level number.
                int lastLevel = ((MainGameState)gameCtrl.getStates().Pop()).level;

                // The new game state is initialized before it is pushed, so it is ready on the
                // next Update.
                MainGameState gs = new MainGameState(lastLevel);
                gs.Initialize(gameCtrl);
                gameCtrl.getStates().Push(gs);
            }

            if (pauseMenu.selectionMade && pauseMenu.selectionIndex == 2)
            {
                MediaPlayer.Resume();
                gameCtrl.isGamePaused = false;

                // Two pops remove the pause overlay and the game it paused before the title menu
                // is pushed.
                gameCtrl.getStates().Pop();
                gameCtrl.getStates().Pop();

                StartMenuState sms = new StartMenuState();
                sms.Initialize(gameCtrl);
                gameCtrl.getStates().Push(sms);
            }
        }

        public override void Draw(float deltatime)
        {
            gameCtrl.bloom.enabled = true;
            // Bloom is begun before the clear so the black background is part of the
            // post-processed image.
            gameCtrl.bloom.BeginDraw();
            gameCtrl.GraphicsDevice.Clear(Color.Black);

        }

        public override void DrawPostProcessed(float deltatime)
        {
            sb.Begin();
            sb.DrawString(font, "Game Paused", new Vector2(650, 320), Color.White);
            sb.End();

            pauseMenu.Draw(deltatime);
            // The cursor is drawn last so it appears above the menu text.
            cursor.Draw(deltatime);
        }

        public override void Release()
        {

        }

        public override Boolean isCompleted()
        {
            return completed;
        }

        public override Boolean isInitialized()
        {
            return initialized;
        }
    }
}
