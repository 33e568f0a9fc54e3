/*
 * Shows a three-entry pause list at a fixed screen position and turns the cursor position plus a
 * click or gamepad A release into a chosen row index. Update hit-tests the shared cursor each
 * frame and records the hovered row, which Draw then uses to shift that row's text. A caller reads
 * selectionMade and selectionIndex after Update, and this class never clears them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Virus;


namespace Virus.Menus
{
    public class PauseMenu : Menu
    {
        Game1 gameCtrl;
        Renderables.Cursor cursor;
        SpriteFont font;
        SpriteBatch sb;

        public float cursorX;
        public float cursorY;
        public float x;
        public float y;

        String[] items;

        public bool selectionMade;
        public int selectionIndex;
        public int hoveredItem;
        public int numItems;

         /// <summary>
         /// Loads its own font and SpriteBatch through the game, so it needs a graphics device to
         /// exist. A selectionIndex of -1 means nothing has been chosen yet.
         /// </summary>
         public PauseMenu(Game1 manager, Renderables.Cursor c)
        {
            gameCtrl = manager;
            x = 325;
            y = 314;
            cursor = c;

            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            items = new String[] { "Resume", "Restart Level", "Exit to Main Menu"};
            numItems = 3;

            selectionMade = false;
            selectionIndex = -1;

            hoveredItem = -1;
        }

        public override void Update(float deltaTime)
        {
            // Reset each frame so hovering is true only while the cursor is over a row in this
            // frame.
            hoveredItem = -1;
            cursor.hovering = false;
            // The test point is the cursor position plus 50 on each axis. The list is 200 pixels
            // wide and 27 pixels per row.
            if (cursor.getPosition().X + 50 > x && cursor.getPosition().X + 50 < x + 200)
            {
                if (cursor.getPosition().Y + 50 > y && cursor.getPosition().Y + 50 < (numItems * 27) + y)
                {
                    // With y at 314, a test point at 370 gives (370 - 314) / 27 = 2.07, which
                    // floors to row 2, Exit to Main Menu.
                    hoveredItem = (int) Math.Floor((cursor.getPosition().Y + 50 - y) / 27);
                    cursor.hovering = true;
                }
            }


            // Fires on release after a press in the previous frame, so holding the button selects
            // only once. A click outside every row changes nothing.
            if (gameCtrl.gpState.Buttons.A == ButtonState.Released && gameCtrl.gpPreviousState.Buttons.A == ButtonState.Pressed || gameCtrl.mState.LeftButton == ButtonState.Released && gameCtrl.mPreviousState.LeftButton == ButtonState.Pressed)
            {
                if (hoveredItem != -1)
                {
                    selectionIndex = hoveredItem;
                    selectionMade = true;
                }
            }

        }



        public override void Draw(float deltaTime)
        {
            sb.Begin();

           int row = 0;
            float offset;
            foreach (String s in items)
            {
                offset = 0;
                // The hovered row is drawn 10 pixels to the right as its highlight. The 27-pixel
                // row spacing must match the hit test in Update.
                if (row == hoveredItem)
                    offset = 10;
                sb.DrawString(font, s, new Vector2(this.x + offset, this.y + row * 27), Color.White);
                row++;
            }

            sb.End();

        }


    }
}
