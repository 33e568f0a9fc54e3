/*
 * Shows a three-row options list (the volume value passed in, a fixed "Awesomeness" line, and
 * "Back") and turns cursor position plus a click or gamepad A release into a chosen row index.
 * Update recomputes the hovered row each frame from the shared Cursor, sets its hovering flag, and
 * latches selectionIndex and selectionMade for the owning state to read. Draw renders every row 27
 * pixels apart and nudges the hovered one right.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Virus.Renderables;
using Microsoft.Xna.Framework.Input;


namespace Virus.Menus
{
    public class OptionsMenu : Menu
    {
        public float cursorX, cursorY;
        public float x, y;

        private Game1 gameCtrl;

        private Cursor cursor;

        private SpriteFont font;
        private SpriteBatch sb;

        /// <summary>
        /// Row labels; numItems must equal its length, because hover testing uses numItems while
        /// Draw walks this array.
        /// </summary>
        public string[] items;

        public Boolean selectionMade;
        /// <summary>
        /// Index of the row picked by the last click, or -1 before any pick.
        /// </summary>
        public int selectionIndex;
        public int hoveredItem;
        public int numItems;

        public OptionsMenu(Game1 manager, Cursor c, int volume)
        {
            gameCtrl = manager;
            x = 370;
            y = 305;

            cursor = c;

            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);

            // The volume number is baked into the label when the menu is built, so a new menu is
            // needed to show a changed volume.
            items = new string[] { "Volume: " + volume.ToString(), "Awesomeness: High", "Back" };
            numItems = 3;

            selectionMade = false;
            selectionIndex = -1;

            hoveredItem = -1;
        }

        public override void Update(float deltaTime)
        {
            // Reset before the test so moving off the list clears both the highlight and the
            // cursor's hover state.
            hoveredItem = -1;
            cursor.hovering = false;

            //Check for hover

            if (cursor.getPosition().X + 50 > x && cursor.getPosition().X + 50 < x + 200)
            {
                // Each row is 27 pixels tall, so three rows cover y to y + 81, from 305 up to 386.
                if (cursor.getPosition().Y + 50 > y && cursor.getPosition().Y + 50 < (numItems * 27 + y))
                {
                    // The cursor point is read 50 pixels right and down of its position; for
                    // example Y 290 gives 340, and (340 - 305) / 27 = 1.29, which floors to row 1.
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
                    // A click counts only on release (pressed last frame, released now) and only
                    // over a row; clicks elsewhere are ignored.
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
                // The hovered row is drawn 10 pixels to the right as the highlight.
                if (count == hoveredItem)
                    offSet = 10;
                sb.DrawString(font, s, new Vector2(x + offSet, y + 27 * count), Color.White);
                count++;
            }

            sb.End();
        }
    }
}
