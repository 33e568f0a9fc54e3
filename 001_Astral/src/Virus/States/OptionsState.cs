/*
 * Options screen with bloom on: a title, a divider line, three planets and an OptionsMenu steered
 * by a Cursor. Choosing entry 0 steps the saved volume by 10 and applies it at once. Entry 2,
 * Escape, Back or B saves and pops the state. p1, p2 and p3 are not created in Initialize, so the
 * caller must assign them before the first Update or Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Virus.Menus;
using Virus.Renderables;

namespace Virus.States
{
    public class OptionsState: GameState
    {
        protected bool completed;
        protected bool initialized;
        protected Cursor cursor;
        private SpriteBatch sb;
        private SpriteFont font;
        private SpriteFont largeFont;
        private OptionsMenu optionsMenu;
        private int newVolume;
        public PlayablePlanet p1, p2, p3;
        private Game1 gameCtrl;
        private Texture2D line;

        private Rectangle drawRec;
                    
       
        public override void Initialize( Game1 manager)
        {
            gameCtrl = manager;

            initialized = true;

            gameCtrl.bloom.Visible = true;
            Texture2D cursorTex = gameCtrl.Content.Load<Texture2D>("Textures\\cursor");
            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            largeFont = gameCtrl.Content.Load<SpriteFont>("Fonts\\ArialLarge");
            line = gameCtrl.Content.Load<Texture2D>("Textures\\Particle");
            // A 275 by 1 rectangle that stretches the particle texture into a thin line below the
            // title.
            drawRec = new Rectangle(340, 294, 275 , 1);
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            cursor = new Cursor(sb, cursorTex, gameCtrl);
            // The menu starts from the saved volume so its label matches.
            optionsMenu = new OptionsMenu(gameCtrl, cursor, gameCtrl.saveGame.volume);
            newVolume = gameCtrl.saveGame.volume;
            
        }

        public override void Update(float deltatime)
        {
             // Each leave input counts on release: up this frame, down the previous one. The save
             // is started before the pop.
             if ((((gameCtrl.kbState.IsKeyUp(Keys.Escape)) && // Escape to go back
                       (gameCtrl.kbPreviousState.IsKeyDown(Keys.Escape))) || //release keyboard ESC
                       ((gameCtrl.gpState.IsButtonUp(Buttons.Back)) && // backbutton on gamepad to go back
                       (gameCtrl.gpPreviousState.IsButtonDown(Buttons.Back))) || // recent press on gamepad
                       ((gameCtrl.gpState.IsButtonUp(Buttons.B)) && // 'B' button on gamepad to go back
                       (gameCtrl.gpPreviousState.IsButtonDown(Buttons.B))) || // recent press on gamepad
                
                       (optionsMenu.selectionMade && optionsMenu.selectionIndex == 2))) // exit
                       
             {
                 gameCtrl.InitiateSave();
                 gameCtrl.getStates().Pop();
                 
             }

             // The cursor moves before the menu reads it, so hover uses this frame's position.
             cursor.Update(deltatime);
                
             optionsMenu.Update(deltatime);

             if (optionsMenu.selectionMade && optionsMenu.selectionIndex == 0)
             {
                 // Clearing the flags makes one click step the volume only once.
                 optionsMenu.selectionMade = false;
                 optionsMenu.selectionIndex = -1;

                 // Steps of 10 wrap to silence: 90 goes to 100, while 100 goes to 110 and is reset
                 // to 0.
                 gameCtrl.saveGame.volume += 10;
                 if (gameCtrl.saveGame.volume > 100)
                     gameCtrl.saveGame.volume = 0;

                 optionsMenu.items[0] = "Volume: " + gameCtrl.saveGame.volume;
                 // The controller's volume is what a finished fade restores, while setting
                 // MediaPlayer directly makes the change heard now.
                 gameCtrl.audio.volume = ((float)gameCtrl.saveGame.volume / 100.0f);
                 MediaPlayer.Volume = ((float)gameCtrl.saveGame.volume / 100.0f);
                 
                 newVolume = gameCtrl.saveGame.volume;
             }


             p1.Update(deltatime);
             p2.Update(deltatime);
             p3.Update(deltatime);
        }

        public override void Draw(float deltatime)
        {
            // Enables bloom and calls its BeginDraw before clearing and drawing the divider and
            // planets. The title, cursor and menu come later, in DrawPostProcessed.
            gameCtrl.bloom.enabled = true;
            gameCtrl.bloom.BeginDraw();
            gameCtrl.GraphicsDevice.Clear(Color.Black);
            sb.Begin();
            sb.Draw(line, drawRec, Color.White);
            sb.End();
            p1.Draw(deltatime);
            p2.Draw(deltatime);
            p3.Draw(deltatime);
        }

        public override void DrawPostProcessed(float deltatime)
        {
            // The title, cursor and menu are drawn in this later pass, with the cursor drawn
            // before the menu text so the text sits on top.
            sb.Begin();
            sb.DrawString(largeFont, "Options", new Vector2(370, 240), Color.White);
            sb.End();
            cursor.Draw(deltatime);
            optionsMenu.Draw(deltatime);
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
