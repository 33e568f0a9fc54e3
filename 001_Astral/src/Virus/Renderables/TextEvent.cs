/*
 * Draws a timed caption that is shown only between interval.X and interval.Y of accumulated time
 * and fades at both ends. Update adds up elapsed time and computes alpha; Draw calls the
 * externally supplied SpriteBatch without Begin or End, so the caller has to assign s and font and
 * wrap the call in its own batch.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Virus.Renderables
{
    public class TextEvent : Renderable
    {
        /// <summary>
        /// X is the start time and Y the end time, in the same units as the timeDelta passed to
        /// Update.
        /// </summary>
        public Vector2 interval;
        public String message;
        public Vector2 position;
        private float alpha;
        private Vector3 color;
        private float totalTime;

        public SpriteBatch s;
        public SpriteFont font;

        public TextEvent(String m, Vector2 i, Vector2 p)
        {
            message = m;
            interval = i;
            position = p;
            color = new Vector3(1, 1, 1);
            alpha = 1;
            totalTime = 0;

        }

        public override void Update(float timeDelta)
        {
            totalTime += timeDelta;
            
            alpha = 1;
            if (totalTime > interval.X && totalTime < interval.X + (interval.Y - interval.X) * 0.15f)
            {
                // Fade-in covers the first 15% of the span; with interval (0, 100) at time 10,
                // alpha is 10 / 20 = 0.5.
                alpha = (totalTime - interval.X) / ((interval.Y - interval.X) * 0.2f);
            }
            if (totalTime > interval.Y - (interval.Y - interval.X) * 0.15f && totalTime < interval.Y)
            {
                // Fade-out covers the last 15%, mirroring the fade-in; with (0, 100) at time 90
                // alpha is 10 / 20 = 0.5.
                alpha = (interval.Y - totalTime) / ((interval.Y - interval.X) * 0.2f);
            }
        }

        public override void Draw(float timeDelta)
        {
            // The colour is white scaled by alpha, so the text fades toward black instead of using
            // transparency.
            if (interval.X < totalTime && interval.Y > totalTime) s.DrawString(font, message, position, new Color(alpha * color));
        }
    }
}
