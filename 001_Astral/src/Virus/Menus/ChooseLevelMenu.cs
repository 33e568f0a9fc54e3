/*
 * Level-select list. It builds named entries with locked ones relabelled, tracks which row the
 * shared cursor is over, and flags a choice when A or the left mouse button is released over a
 * selectable row. The owning state reads selectionMade and selectionIndex. The row at numItems - 1
 * stays selectable however many levels are unlocked.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Virus.Menus;
using Virus.Renderables;

namespace Virus.Menus
{
    public class ChooseLevelMenu: Menu
    {
        public float cursorX, cursorY;
        public float x, y;
        private Game1 gameCtrl;
        private Cursor cursor;
        private SpriteFont font;
        private SpriteBatch sb;
        private string[] items;
        public bool selectionMade;
        public int selectionIndex;
        public int hoveredItem;
        public int numItems;
        public int unlocked;


        public ChooseLevelMenu(Game1 manager, Cursor c, int u)
        {
            gameCtrl = manager;
            x = 370;
            y = 100;
            unlocked = u;
            cursor = c;
            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            items = new string[] { "The Tutorial", "The Quartet", "The Pentagram", "The Mirror", "The Race", "The Surround", "The Blitz", 
                "The Holy Grail", "Barreaux", "The Cool Gang", "Afternoon Tea", "The Four Seasons", "The Trenches", "All Alone", 
                "Hiroshima", "A Forest of Stars", "Trinity", "The End Times", "Back"};

            // One row per level plus the Back row.
            numItems = Virus.Levels.LevelPlanets.TotalLevels + 1;


            // Adding one opens the row after the given count, capped so it never passes numItems -
            // 1; for example, u = 2 gives 3.
            unlocked = unlocked + 1;
            if (unlocked > numItems - 1)
                unlocked = unlocked - 1;

            // demo only
            if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
            {
                // Trial mode caps unlocked at 3.
                if (unlocked > 3)
                    unlocked = 3;
            }

            // Rows from unlocked + 2 up to the row before Back read "Locked". With unlocked 3, row
            // 5 onward is locked, which matches Update accepting only rows up to unlocked + 1.
            if (unlocked < (numItems - 2))
            {
                for (int ii = unlocked + 2; ii < numItems - 1; ii++)
                {
                    items[ii] = "Locked";
                }
            }
           
            
            selectionMade = false;
            selectionIndex = -1;
            hoveredItem = -1;
        }

        public override void Update(float deltaTime)
        {
            hoveredItem = -1;
            cursor.hovering = false;
            // The cursor stores its position 50 pixels up and left of its drawn point, so 50 is
            // added back. Rows are 27 pixels high starting at y. A cursor Y of 150 gives (150 + 50
            // - 100) / 27 = 3.7, which is row 3.
            if (cursor.getPosition().X + 50 > x &&
               cursor.getPosition().X + 50 < x + 200) // within menu
            {
                if (cursor.getPosition().Y + 50 > y &&
               cursor.getPosition().Y + 50 < numItems * 27 + y) // within menu
                {
                    hoveredItem = (int)Math.Floor((cursor.getPosition().Y + 50 - y) / 27);
                    cursor.hovering = true;
                }
            }

            // Acts on release: pressed last frame and released now.
            if (((gameCtrl.gpState.Buttons.A == ButtonState.Released &&
                gameCtrl.gpPreviousState.Buttons.A == ButtonState.Pressed) ||
                (gameCtrl.mState.LeftButton == ButtonState.Released &&
                gameCtrl.mPreviousState.LeftButton == ButtonState.Pressed)))
            {
                if (hoveredItem != -1 && (hoveredItem <= unlocked + 1 || hoveredItem == numItems - 1))
                {
                    selectionIndex = hoveredItem;
                    selectionMade = true;	// let game know that a selection has been made
                }
            }
        }

        public override void Draw(float deltaTime)
        {
            sb.Begin();
            int ii = 0;
            foreach (string tmp in items)
            {
                float xval = 0;
                // The hovered row is nudged 10 pixels right.
                if (ii == hoveredItem)
                    xval = 10;


                sb.DrawString(font, tmp, new Vector2(x + xval, y + 27 * ii), Color.White);
                ii++;
            }
            sb.End();

        }
    }
}
