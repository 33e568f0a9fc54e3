/*
 * Moves a square textured sprite toward a destination point and draws it tinted with a fixed
 * colour. Callers set the public position, size, speed and destination fields, then call Update
 * each frame, which moves the sprite and refreshes its draw rectangle. Draw only issues the batch
 * draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Virus.Levels;

namespace Virus.Renderables
{
    public class CloudParticle : Renderable
    {
        public Texture2D tex;
        public float x;
        public float y;
        public int size;
        public bool complete;
        Color c;
        public float destinationX;
        public float destinationY;
        public float speed;
        SpriteBatch s;
        Texture2D t;
        Rectangle drawRec;

        public CloudParticle(SpriteBatch sb, Texture2D tex, Vector3 color)
        {
            s = sb;
            t = tex;
            this.tex = tex;
            complete = false;
            c = new Color(color);
            drawRec = new Rectangle();
        }

        public override void Update(float timeDelta)
        {
            if (!complete)
            {
                Vector2 direction = new Vector2(destinationX - x, destinationY - y);
                direction.Normalize();

                // Each axis moves only while it is more than 10 pixels from its target. timeDelta
                // is in milliseconds, so speed is pixels per second: speed 200 at 16 ms moves 3.2
                // pixels along the normalised direction.
                if (Math.Abs(destinationX - x) > 10)
                    x += direction.X * speed * (timeDelta / 1000.0f);
                if (Math.Abs(destinationY - y) > 10)
                    y += direction.Y * speed * (timeDelta / 1000.0f);

                if (Math.Abs(destinationY - y) <= 10 && Math.Abs(destinationX - x) <= 10)
                    complete = true;
            }

            // The rectangle is rebuilt even after completion, so changes to size or position still
            // show.
            drawRec.Width = size;
            drawRec.Height = size;
            drawRec.X = (int)Math.Round(x);
            drawRec.Y = (int)Math.Round(y);
        }
        public override void Draw(float timeDelta)
        {
            // Does not call Begin on the batch, so the caller must have begun it.
            s.Draw(tex, drawRec, c);
        }
    }
}
