/*
 * On-screen pointer driven by the left thumbstick. Its position lives in the game's shared
 * cursorPos, which is read at the start of Update and written back at the end, so a new Cursor in
 * another state resumes where the last one stopped. Hover and attack flags, set by callers, change
 * its tint and tilt. Update must run before Draw, because Draw uses the rectangle Update fills.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Virus.Renderables
{
    public class Cursor:Renderable
    {
        private float x, y, speedX, speedY;
        private float width, height;
        private Texture2D tex;
        private SpriteBatch s;
        private Rectangle drawRec;
        private Vector2 origin;
        private Vector3 color;
        private float rotation;
        public bool hovering;
        public bool attacking;
        Game1 gameCtrl;


        public Cursor(SpriteBatch sb, Texture2D t, Game1 manager)
        {
            gameCtrl = manager;
            this.x = gameCtrl.cursorPos.X;
            this.y = gameCtrl.cursorPos.Y;
            // Pixels per second at full stick deflection; timeDelta is in milliseconds, hence the
            // / 1000 below.
            speedX = 525;
            speedY = 525;
            width = 40;
            height = 40;
            s = sb;
            tex = t;
            drawRec = new Rectangle();
            origin = new Vector2(50, 50);
            hovering = false;
            rotation = 0;
            color = new Vector3(1, 1, 1);
        }

        public override void Update(float timeDelta)
        {
            this.x = gameCtrl.cursorPos.X;
            this.y = gameCtrl.cursorPos.Y;
            this.x += gameCtrl.gpState.ThumbSticks.Left.X * speedX * (timeDelta / 1000);
            // Stick Y is positive upward while screen Y grows downward, so it is subtracted.
            this.y -= gameCtrl.gpState.ThumbSticks.Left.Y * speedY * (timeDelta / 1000);

            // The stored position is the drawn point minus origin, so clamping to -50..1230 and
            // -50..670 keeps the drawn point on a 1280 by 720 screen.
            if (x > (1280 - origin.X))
                x = 1280 - origin.X;
            if (x < (0 - origin.X))
                x = 0 - origin.X;
            if (y > (720 - origin.Y))
                y = 720 - origin.Y;
            if (y < (0 - origin.Y))
                y = 0 - origin.Y;

            if (hovering)
            {
                // While hovering, the cursor tilts at 5 radians per second toward a 45-degree cap
                // and turns green. Otherwise it untilts and turns white, possibly dipping just
                // below zero for one frame before snapping to 0.
                rotation += 5 * (timeDelta / 1000);
                if (rotation > MathHelper.PiOver4)
                    rotation = MathHelper.PiOver4;
                color = new Vector3(0, 0.9f, 0);
            }
            else
            {
                if (rotation > 0)
                {
                    rotation -= 5 * (timeDelta / 1000);
                }
                else if (rotation <= 0)
                {
                    rotation = 0;
                }
                color = new Vector3(1, 1, 1);
            }

            // Attacking overrides both: a fixed 45-degree tilt, red over a target and pale red
            // elsewhere.
            if (attacking && hovering)
            {
                color = new Vector3(1, 0, 0);
                rotation = MathHelper.PiOver4;
            }
            else if (attacking)
            {
                rotation = MathHelper.PiOver4;
                color = new Vector3(1, 0.7f, 0.7f);
            }

            // The rectangle is placed at position plus origin, the point drawn with the texture's
            // origin at (50, 50).
            drawRec.X = (int)Math.Round(x) + (int)origin.X;
            drawRec.Y = (int)Math.Round(y) + (int)origin.Y;
            drawRec.Width = (int)Math.Round(width);
            drawRec.Height = (int)Math.Round(height);

            gameCtrl.cursorPos.X = x;
            gameCtrl.cursorPos.Y = y;

           
        }

        public Vector2 getPosition()
        {
            return new Vector2(x,y);
        }

        public override void Draw(float timeDelta)
        {
            s.Begin();
            s.Draw(tex, drawRec, null, new Color(color), rotation, origin, SpriteEffects.None, 0);
            s.End();
        }
    }
}
