/*
 * Moves one sprite around a centre point in polar coordinates and fades its brightness. Update
 * advances the radius and angle unless hoveredState is nonzero, then converts them to x and y
 * offset by transX and transY. It fills the rectangle that Draw uses, with colour scaled by
 * colorMultiplier.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Virus.Renderables
{
    public class PlanetParticle : Renderable
    {
        public Texture2D tex;
        public float r, initr, minr, maxr, theta, transX, transY;
        public float rSpeed, thetaSpeed;
        public int size;
        public Vector3 color;
        public float x, y;

        private SpriteBatch s;
        private float colorMultiplier;
        private Boolean respawning;
        private float respawnTimer;
        private Rectangle drawRec;

        public int hoveredState;

        public PlanetParticle(SpriteBatch sb, Texture2D t)
        {
            s = sb;
            tex = t;
            respawning = true;
            respawnTimer = 0f;
            colorMultiplier = 0f;
            drawRec = new Rectangle();
            hoveredState = 0;
        }

        public override void Update(float timeDelta)
        {
            // handle respawning
            if (respawning)
            {
                respawnTimer += timeDelta;
                // Fades in linearly over 700 time units: at 350 the multiplier is 0.5, and past
                // 700 it is pinned at 1.
                colorMultiplier = respawnTimer / 700f;
                if (respawnTimer > 700f)
                {
                    respawning = false;
                    respawnTimer = 0f;
                    colorMultiplier = 1f;
                }
            }

            if (hoveredState == 0) // if you are not hovering over this planet
                r = r + rSpeed * (timeDelta / 1000f);
            // Dropping below minr resets the radius to initr and restarts the fade-in.
            if (r < minr)
            {
                // respawn
                r = initr;
                colorMultiplier = 0f;
                respawning = true;
            }
           
            // Within the lowest tenth of the minr to maxr range, brightness tracks the radius and
            // overrides the fade-in. With minr 100 and maxr 200 the band is 100 to 110, and r =
            // 105 gives 0.5.
            if (r < minr + (maxr - minr) / 10f)
            {
                respawning = false;
                colorMultiplier = (r - minr) / ((maxr - minr) / 10f);
            }            

            if (hoveredState == 0) // if you are not hovering over this planet
                theta = theta + thetaSpeed * (timeDelta / 1000f);

            x = r * (float)Math.Cos(theta) + transX;
            y = r * (float)Math.Sin(theta) + transY;
            
            drawRec.Width = size;
            drawRec.Height = size;
            drawRec.X = (int)Math.Round(x);
            drawRec.Y = (int)Math.Round(y);
        }

        public override void Draw(float timeDelta)
        {
            s.Draw(tex, drawRec, new Color(color*colorMultiplier));
        }
    }
}
