/*
 * Shows the end-of-level choices as a vertical text list and records which one the player picks.
 * The constructor chooses the labels from the level outcome and trial status. Update hit-tests the
 * shared cursor against 27-pixel rows and latches selectionIndex when a button is released over a
 * row. Draw renders the same rows, and callers read selectionMade and selectionIndex after Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Virus.Menus
{
    public class EndGameMenu : Menu
    {
        public float cursorX;
        public float cursorY;
        public float x;
        public float y;

        public float alpha;
        private Game1 gameCtrl;
        private Renderables.Cursor cursor;
        private SpriteFont font;
        private SpriteBatch sb;
        private String[] items;
        public Boolean selectionMade;
        public int selectionIndex;
        public Int32 hoveredItem;
        public int numItems;

        public EndGameMenu(Game1 manager, Renderables.Cursor c, bool lastLevel, bool victory)
        {
            gameCtrl = manager;
            x = 400f;
            y = 300f;
            cursor = c;
            font = gameCtrl.Content.Load<SpriteFont>("Fonts\\Arial");
            sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            
            // The condition equals victory && !lastLevel, so "Continue to next level" is offered
            // only after winning a level that is not the last.
            if (!(lastLevel || !victory))
            {
                items = new String[] { "Continue to next level", "Replay Level", "Exit to Main Menu" };
                numItems = 3;
            }
            else
            {
                items = new String[] { "Replay Level", "Exit to Main Menu" };
                numItems = 2;
            }
            // In trial mode the lists are rebuilt with "Unlock Full Version" before the exit
            // entry. The same selectionIndex can then name a different label, so callers must read
            // it against the chosen set.
            if (Guide.IsTrialMode)
            {
                if (!(lastLevel || !victory))
                {
                    items = new String[] { "Continue to next level", "Replay Level", "Unlock Full Version", "Exit to Main Menu" };
                    numItems = 4;
                }
                else
                {
                    items = new String[] { "Replay Level", "Unlock Full Version", "Exit to Main Menu" };
                    numItems = 3;
                }
            }
            selectionMade = false;
            selectionIndex = -1;
            hoveredItem = -1;
            alpha = 0f;
        }

        public override void Update(float deltaTime)
        {
            hoveredItem = -1;
            cursor.hovering = false;
            if (cursor.getPosition().X + 50f > x && cursor.getPosition().X + 50f < x + 200f)
            {
                // Rows start at y and are 27 apart, and the cursor position is offset by 50 on
                // both axes. For example, a cursor Y of 290 gives (340 - 300) / 27 ≈ 1.48, which
                // floors to row 1.
                if (cursor.getPosition().Y + 50f > y && cursor.getPosition().Y + 50f < numItems*27 + y)
                {
                    hoveredItem = (int)Math.Floor((cursor.getPosition().Y + 50f - y) / 27f);
                    cursor.hovering = true;
                }
            }
            // handle selection
            if ((gameCtrl.gpState.Buttons.A != ButtonState.Pressed && gameCtrl.gpPreviousState.Buttons.A == ButtonState.Pressed)
                   || (gameCtrl.mState.LeftButton != ButtonState.Pressed && gameCtrl.mPreviousState.LeftButton == ButtonState.Pressed))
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
            int i = 0;
            float padding;
            foreach (String item in items)
            {
                padding = 0f;
                if (i == hoveredItem)
                    padding = 10f;
                // The colour is scaled by alpha, which starts at 0, so the text draws black until
                // alpha is raised from outside. The hovered row is nudged 10 to the right.
                sb.DrawString(font, item, new Vector2(x+padding, y+27*i), new Color(1f*alpha, 1f*alpha, 1f*alpha));
                i++;
            }
            sb.End();
        }
    }
}
