/*
 * Builds the title-screen list and turns cursor hover plus a mouse-button or gamepad A release
 * into a chosen row index for the owning state. The row set depends on two inputs: trial mode adds
 * "Unlock Full Version" at index 2, which moves Options, Credits and Exit down by one, and a
 * returning player sees "Continue" in place of "New Game". Update derives the hovered row from the
 * shared Cursor and latches selectionIndex and selectionMade. Draw lays out every row 27 pixels
 * apart and shifts the hovered one right.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Virus.Renderables;
using Microsoft.Xna.Framework.Input;


namespace Virus.Menus
{
    public class StartMenu : Menu
    {
        public float cursorX, cursorY;
        public float x, y;

        private Game1 gameCtrl;

        private Cursor cursor;

        private SpriteFont font;
        private SpriteBatch sb;

        /// <summary>
        /// Row labels; numItems has to match its length, since hover testing uses numItems while
        /// Draw iterates this array.
        /// </summary>
        private string[] items;

        public Boolean selectionMade;
        /// <summary>
        /// Stays -1 until a row is clicked; its meaning depends on which row set was built, so
        /// callers must handle the shifted indices in trial mode.
        /// </summary>
        public int selectionIndex;
        public int hoveredItem;
        public int numItems;

        public StartMenu(Game1 manager, Cursor c, Boolean newPlayer)
        {
            gameCtrl = manager;
            x = 370;
            y = 305;

            cursor = c;

            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);

            items = new string[] { "New Game", "Select Level", "Options", "Credits", "Exit game" };
            numItems = 5;

            if (Guide.IsTrialMode)
            {
                // In trial mode the five-row array is replaced entirely, so index 2 becomes the
                // unlock row and Exit moves from index 4 to index 5.
                items = new string[] { "New Game", "Select Level", "Unlock Full Version", "Options", "Credits", "Exit game" };
                numItems = 6;
            }

            // This runs after the trial check so the first row is renamed in either layout.
            if (!newPlayer)
                items[0] = "Continue";


            selectionMade = false;
            selectionIndex = -1;

            hoveredItem = -1;
        }

        public override void Update(float deltaTime)
        {
            // Cleared every frame, so the highlight and the cursor's hover state follow only the
            // current position.
            hoveredItem = -1;
            cursor.hovering = false;

            //Check for hover

            if (cursor.getPosition().X + 50 > x && cursor.getPosition().X + 50 < x + 200)
            {
                // With six rows the hot area runs from 305 to 305 + 162 = 467 on the offset Y.
                if (cursor.getPosition().Y + 50 > y && cursor.getPosition().Y + 50 < (numItems * 27 + y))
                {
                    // The cursor is tested 50 pixels right and down of its reported position;
                    // offset Y 400 gives (400 - 305) / 27 = 3.5, which floors to row 3.
                    hoveredItem = (int)Math.Floor(((cursor.getPosition().Y + 50) - y) / 27);
                    cursor.hovering = true;
                }
            }

            //Check for click n chooses
            if (((gameCtrl.gpState.Buttons.A == ButtonState.Released && gameCtrl.gpPreviousState.Buttons.A == ButtonState.Pressed) || 
                (gameCtrl.mState.LeftButton == ButtonState.Released && gameCtrl.mPreviousState.LeftButton == ButtonState.Pressed))) 
            {

                if (hoveredItem != -1)
                {
                    // A selection needs a release edge (pressed last frame, released now) while a
                    // row is hovered.
                    selectionIndex = hoveredItem;
                    selectionMade = true;
                }
            }
        }

        public override void Draw(float deltaTime)
        {
            sb.Begin();
            int count = 0;
            foreach (string s in items)
            {
                float offSet = 0;
                // The hovered row is drawn 10 pixels further right as the highlight.
                if (count == hoveredItem)
                    offSet = 10;
                sb.DrawString(font, s, new Vector2(x + offSet, y + 27 * count), Color.White);
                count++;
            }

            sb.End();
        }
    }
}
