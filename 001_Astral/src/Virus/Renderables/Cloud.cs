/*
 * Groups a set of CloudParticle objects that move and draw under one SpriteBatch. Each Update
 * advances every particle, drops the ones that report complete, records how many were dropped that
 * frame in damage, and marks the cloud complete once no particles remain. Draw wraps all particle
 * draws in one Begin/End pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Virus.Renderables
{
    public class Cloud : Renderable
    {
        public Texture2D tex;
        public SpriteBatch sb;
        public Vector2 destination;
        public List<CloudParticle> particles;

        public Boolean complete;
        /// <summary>
        /// Number of particles removed in the latest Update only, not a running total.
        /// </summary>
        public int damage;

        public Cloud(SpriteBatch s, Texture2D t)
        {
            sb = s;
            tex = t;
            particles = new List<CloudParticle>();
            complete = false;
            damage = 0;

        }

        public override void Update(float timeDelta)
        {
            foreach (CloudParticle c in particles)
            {
                c.Update(timeDelta);
            }

            // indexDiff counts removals so far; subtracting it keeps the index on the element that
            // slid down after each RemoveAt.
            int indexDiff = 0;
            for (int i = 0; i < particles.Count; i++)
            {
                if (particles.ElementAt(i - indexDiff).complete)
                {
                    particles.RemoveAt(i - indexDiff);
                    indexDiff++;
                }
            }

            damage = indexDiff;

            // An empty cloud is complete, including one that never had particles.
            if (particles.Count <= 0)
                complete = true;



        }

        public override void Draw(float timeDelta)
        {
            sb.Begin();
            foreach (CloudParticle c in particles)
            {
                c.Draw(timeDelta);
            }
            sb.End();
        }
    }
}
