/*
 * Shows a full-screen credits image through the bloom pipeline and removes itself from the game's
 * state stack on input. Initialize loads the texture, sizes the draw rectangle to the viewport and
 * resets the timer. Update ignores input until more than 300 units of time have built up, then any
 * release of Escape, Enter, Space, either mouse button, or gamepad Start, B, A or Back pops the
 * state. Draw starts the bloom pass and clears to black; DrawPostProcessed then draws the image
 * over the bloomed result.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Virus.Renderables;

namespace Virus.States
{
    public class CreditsState : GameState
    {
        protected Boolean completed;
        protected Boolean initialized;

        //Renderables
        private SpriteBatch sb;
        private Texture2D screen;
        /// <summary>
        /// Covers the whole viewport, so the credits texture is stretched to the screen size
        /// captured at Initialize.
        /// </summary>
        private Rectangle drawRec;

        private Game1 gameCtrl;

        /// <summary>
        /// Time since Initialize; used only for the input delay.
        /// </summary>
        private float totalTime;

        public override void Initialize(Game1 manager)
        {

            gameCtrl = manager;
            initialized = true;
            gameCtrl.bloom.Visible = true;

            screen = gameCtrl.Content.Load<Texture2D>("Textures\\Credits");
            drawRec = new Rectangle(0, 0, gameCtrl.GraphicsDevice.Viewport.Width, gameCtrl.GraphicsDevice.Viewport.Height);
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            totalTime = 0;
        }

        public override void Update(float deltatime)
        {
            totalTime += deltatime;

            // Each test needs a release edge (down last frame, up now), so a button still held
            // from the menu does not close the screen at once.
            if (totalTime > 300 && ((gameCtrl.kbState.IsKeyUp(Keys.Escape) && gameCtrl.kbPreviousState.IsKeyDown(Keys.Escape)) || (gameCtrl.kbState.IsKeyUp(Keys.Enter) && gameCtrl.kbPreviousState.IsKeyDown(Keys.Enter)) || (gameCtrl.kbState.IsKeyUp(Keys.Space) && gameCtrl.kbPreviousState.IsKeyDown(Keys.Space)) || (gameCtrl.mState.LeftButton == ButtonState.Released && gameCtrl.mPreviousState.LeftButton == ButtonState.Pressed) || (gameCtrl.mState.RightButton == ButtonState.Released && gameCtrl.mPreviousState.RightButton == ButtonState.Pressed) || (gameCtrl.gpState.IsButtonUp(Buttons.Start) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.Start)) || (gameCtrl.gpState.IsButtonUp(Buttons.B) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.B)) || (gameCtrl.gpState.IsButtonUp(Buttons.A) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.A)) || (gameCtrl.gpState.IsButtonUp(Buttons.Back) && gameCtrl.gpPreviousState.IsButtonDown(Buttons.Back)) ))
            {
                // Pops this state, which returns control to whatever state was pushed below it.
                gameCtrl.getStates().Pop();
            }
        }

        public override void Draw(float deltatime)
        {
            // Bloom is switched on and its render target begun before the clear, so the clear goes
            // into the bloom pass.
            gameCtrl.bloom.enabled = true;
            gameCtrl.bloom.BeginDraw();
            gameCtrl.GraphicsDevice.Clear(Color.Black);
        }

        public override void DrawPostProcessed(float deltatime)
        {
            sb.Begin();
            sb.Draw(screen, drawRec, Color.White);
            sb.End();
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
