/*
 * Splash sequence: the logo shows for 5 seconds, then the first intro image with the intro music,
 * then the second image from 10 seconds. Past 15 seconds, the state swaps itself on the game's
 * state stack for a PressStartState. Any confirm input skips ahead to the next stage boundary.
 * Initialize must run first, because it stores the game, loads the song and images, and hides
 * bloom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Virus.Menus;

namespace Virus.States
{
    class IntroState:GameState
    {
        protected bool completed;
        protected bool initialized;
        private Game1 gameCtrl;
        private GamePadState previousGamePadState;
        private KeyboardState previousKeyboardState;
        private MouseState previousMouseState;
        private Texture2D firstIntroImage, secondIntroImage;
        private Texture2D logo;
        private Texture2D current;
        private float totalruntime;
        private bool signedIn;
                    
       
        public override void Initialize( Game1 manager)
        {
            gameCtrl = manager;
            initialized = true;
            firstIntroImage = gameCtrl.Content.Load<Texture2D>("Textures\\Intro2");
            secondIntroImage = gameCtrl.Content.Load<Texture2D>("Textures\\Intro");
            logo = gameCtrl.Content.Load<Texture2D>("Textures\\logo");
            gameCtrl.audio.loadSong("Music\\intro");
            totalruntime = 0;
            gameCtrl.bloom.Visible = false;
            current = logo;
            // Input baselines, so a button already held on entry does not count as a fresh press.
            previousGamePadState = GamePad.GetState(PlayerIndex.One);
            previousKeyboardState = Keyboard.GetState();
            previousMouseState = Mouse.GetState();
            signedIn = true;
        }

        public override void Update(float deltatime)
        {
            totalruntime += deltatime;
            // Fresh presses only. Start and A use the game's gamepad states, while Enter, Space
            // and the left mouse button compare a new poll against this state's own previous
            // snapshot.
            if ((((gameCtrl.gpState.Buttons.Start == ButtonState.Pressed) &&
                       (gameCtrl.gpPreviousState.Buttons.Start == ButtonState.Released)) ||
                       ((gameCtrl.gpState.Buttons.A == ButtonState.Pressed) &&
                       (gameCtrl.gpPreviousState.Buttons.A == ButtonState.Released)) ||
                       (((Keyboard.GetState().IsKeyDown(Keys.Enter)) &&
                       (previousKeyboardState.IsKeyUp(Keys.Enter)))) ||
                       (((Keyboard.GetState().IsKeyDown(Keys.Space)) &&
                       (previousKeyboardState.IsKeyUp(Keys.Space)))) ||
                       ((Mouse.GetState().LeftButton == ButtonState.Pressed) && (previousMouseState.LeftButton == ButtonState.Released))))
            {
                // Jumps just past the next boundary. At 3200 ms a press gives 5001, at 7000 it
                // gives 10001, and past 10000 it gives 15001, which ends the state this frame.
                // Exactly 5000 matches no branch and is left alone.
                if (totalruntime > 10000)
                {
                    totalruntime = 15001;
                }
                else if (totalruntime > 5000)
                {
                    totalruntime = 10001;
                }
                else if (totalruntime < 5000)
                {
                    totalruntime = 5001;
                }
                
            }

            // Checking current == logo starts the music only once, on leaving the logo.
            if (totalruntime > 5000 && current == logo)
            {
                gameCtrl.audio.play();
                current = firstIntroImage;
            }
            if (totalruntime > 10000)
            {
                current = secondIntroImage;
            }
            
            signedIn = true;
            
            if (totalruntime > 15000)
            {

                // Pops this state before pushing the next, so the press-start screen replaces it
                // rather than stacking above it.
                gameCtrl.getStates().Pop();
                PressStartState p = new PressStartState();
                p.Initialize(gameCtrl);
                gameCtrl.getStates().Push(p);
            }

            
            
            // Snapshots are taken last so the next frame's edge test compares against this one.
            previousGamePadState = GamePad.GetState(PlayerIndex.One);
            previousKeyboardState = Keyboard.GetState();
            previousMouseState = Mouse.GetState();
            

          
        }

        public override void Draw(float deltatime)
        {
            gameCtrl.spriteBatch.Begin();
            // Drawn at the top-left corner at the texture's own size, untinted.
            gameCtrl.spriteBatch.Draw(current, new Vector2(0, 0), Color.White);           
            gameCtrl.spriteBatch.End();
        }

        public override void DrawPostProcessed(float deltatime)
        {
            
           
           
        }

        public override void Release()
        {
            
        }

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
