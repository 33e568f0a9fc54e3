/*
 * Title screen that waits for any of the four gamepads to press Start or A, then sets up the save
 * data and moves on to the start menu. Input is ignored until totalTime reaches 250. The first pad
 * found pressing becomes activePlayer. If a gamer is signed in on that pad, loading is started
 * through gameCtrl; if not, the game runs in no-save mode and is marked loaded at once. Once
 * gameCtrl.finishedLoading is true, this state is replaced by a freshly initialized
 * StartMenuState.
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

namespace Virus.States
{
    public class PressStartState : GameState
    {
        protected Boolean completed;
        protected Boolean initialized;

        private Game1 gameCtrl;

        private Texture2D pressStartImage;

        /// <summary>
        /// Latches after the first press so loading is started only once.
        /// </summary>
        public Boolean loadingStarted;
        public float totalTime;


        public override void Initialize(Game1 manager)
        {
            gameCtrl = manager;
            initialized = true;

            pressStartImage = gameCtrl.Content.Load<Texture2D>("Textures\\PressStart");
            loadingStarted = false;

            totalTime = 0;
        }

        public override void Update(float deltatime)
        {
            totalTime = totalTime + deltatime;

            if (totalTime < 250)
                return;

            // Reads each pad's current state directly and reacts to a held button, not a release
            // edge; the loop stops at the first pad that qualifies.
            for (PlayerIndex p = PlayerIndex.One; p <= PlayerIndex.Four; p++)
            {
                if (loadingStarted == false)
                    if (GamePad.GetState(p).Buttons.Start == ButtonState.Pressed || GamePad.GetState(p).Buttons.A == ButtonState.Pressed)
                    {
                        gameCtrl.activePlayer = p;
                        // The signed-in gamer for the chosen pad decides whether there is a
                        // profile to load from.
                        SignedInGamer g = Gamer.SignedInGamers[gameCtrl.activePlayer];

                        if (g != null)
                            gameCtrl.InitiateLoad();

                        if (g == null)
                        {
                            // Without a signed-in gamer, saving is turned off and loading is
                            // marked done, so the menu opens on this same Update.
                            gameCtrl.noSaveMode = true;
                            gameCtrl.finishedLoading = true;
                        }

                        loadingStarted = true;
                        break;
                    }
            }

            // This is checked every Update after the delay, so an InitiateLoad that finishes on a
            // later frame still moves the game on.
            if (gameCtrl.finishedLoading)
            {
                // The press-start state is popped before the menu is pushed, so it cannot be
                // returned to.
                gameCtrl.getStates().Pop();
                StartMenuState sms = new StartMenuState();
                sms.Initialize(gameCtrl);
                gameCtrl.getStates().Push(sms);
            }
        }

        public override void Draw(float deltatime)
        {
            // The image is stretched to the current viewport on every draw.
            Rectangle drawRec = new Rectangle(0, 0, gameCtrl.graphics.GraphicsDevice.Viewport.Width, gameCtrl.graphics.GraphicsDevice.Viewport.Height);

            gameCtrl.spriteBatch.Begin();
            gameCtrl.spriteBatch.Draw(pressStartImage, drawRec, Color.White);
            gameCtrl.spriteBatch.End();

        }

        public override void DrawPostProcessed(float deltatime)
        {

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
