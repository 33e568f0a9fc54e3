/*
 * Draws a textured, spinning sphere model with a custom effect, plus a ring of sprite particles
 * orbiting it. The constructor builds an orthographic camera whose world X/Y line up with viewport
 * pixels. SetupParticles must be called before AddParticle or Draw, because particles take their
 * sprite batch and texture from it. The model field must be assigned before Update, which builds
 * the World matrix that Draw then feeds to the effect. Update advances the rotation by accumulated
 * time and pushes the freezeUpdate flag into every particle's hovered state each frame.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Virus;


namespace Virus.Renderables
{
    public class Planet : Renderable
    {
        public Vector3 translation;
        public Model model;
        public Texture2D tex;
        public Texture2D alphaTex;
        public float scale;
        Effect uvMap;

        public Vector3 rotationSpeed;
        public Vector3 color;
        public float alpha; //The alpha we want to apply to the planet (and all particles related to it) 0-1 range

        public bool freezeUpdate;

        public int absoluteMaxParticles;
        public List<PlanetParticle> particles;

        SpriteBatch particleBatch;
        Texture2D particleTex;
        Random rnd;

        //Camera
        Matrix World;
        Matrix View;
        Matrix Projection;
        Vector3 viewVector;

        float totalTime; // to replace rotations with time based

        public Planet(Viewport v, Effect effect)
        {
            totalTime = 0;
            float height = v.Height;
            float width = v.Width;
            scale = 1.0f;
            uvMap = effect;
            translation = new Vector3(200, 200, 200);
            // With up set to (0, -1, 0), the view keeps world X and flips world Y, so world Y
            // grows downward like screen pixels. The camera is centred at (width/2, height/2), so
            // a translation of (200, 200) lands 200 pixels right of and below the top-left corner.
            View = Matrix.CreateLookAt(new Vector3(width / 2, height / 2, 0), new Vector3(width / 2, height / 2, 150), new Vector3(0.0f, -1.0f, 0.0f)); //The vector3 up has to be set to something that is considered up. If you set this to the normal (0,1,0) it will make the image upside down
            Projection = Matrix.CreateOrthographic(width, height, 0, 1000); //To make this a skewed camera you could use Matrix.CreatePerspective()
            viewVector = new Vector3(width / 2, height / 2, 150);
            rotationSpeed = new Vector3(0.0003f, 0.0003f, 0.0003f);
            particles = new List<PlanetParticle>();
            rnd = new Random();
            alpha = 1.0f;
            freezeUpdate = false;
        }

        public void SetupParticles(SpriteBatch sb, Texture2D part)
        {
            particleBatch = sb;
            particleTex = part;
        }

        public void RemoveAllParticles()
        {
            // Replaces the list rather than clearing it, so a reference previously taken from the
            // public particles field keeps its old contents.
            particles = new List<PlanetParticle>();
        }

        public void RemoveParticle()
        {
            // Removes the oldest particle first; on an empty list it does nothing.
            if(particles.Count > 0) particles.RemoveAt(0);
        }

        public void AddParticle()
        {
            PlanetParticle pp = new PlanetParticle(particleBatch, particleTex);

            // The radius band scales with the planet. At scale 1, minr is 80 and maxr is 175, so r
            // is drawn from round(80 + 95 × 0.15) = 94 up to 174, since Next excludes its upper
            // bound.
            pp.minr = scale * 80;
            pp.maxr = scale * 175;
            pp.r = rnd.Next((int)Math.Round(pp.minr + (pp.maxr - pp.minr) * 0.15), (int)pp.maxr);
            pp.initr = pp.r;
            // rnd.Next(1, 100) yields 1 to 99, so theta ranges from 0.01 to 0.99 of a full turn.
            pp.theta = 2 * (float)Math.PI * ((float)rnd.Next(1, 100) / 100f);
            // rSpeed is always negative, from -0.1 to -9.9. thetaSpeed ranges from 0.1 to 0.9, and
            // size from 3 to 7.
            pp.rSpeed = -0.1f * rnd.Next(1, 100);
            pp.thetaSpeed = 0.1f * rnd.Next(1, 10);
            // Position and colour are Vector3 copies taken now, so moving or recolouring the
            // planet later does not affect existing particles.
            pp.transX = translation.X - 3.0f;
            pp.transY = translation.Y - 3.0f;
            pp.size = rnd.Next(3, 8);
            pp.color = color;

            particles.Add(pp);
        }

        public int numParticles()
        {
            return particles.Count;
        }

        public override void Update(float timeDelta)
        {
            // Update rotation of sphere based on time
            totalTime += timeDelta;
            World = Matrix.CreateRotationY(totalTime * rotationSpeed.X);
            World *= Matrix.CreateRotationX(totalTime * rotationSpeed.Y);
            World *= Matrix.CreateRotationZ(totalTime * rotationSpeed.Z);


            // XNA multiplies row vectors, so rotation is applied first, then scale, then
            // translation. Translating last keeps the sphere spinning about its own centre.
            World *= Matrix.CreateScale(scale); //makes the sphere smaller
            World *= Matrix.CreateTranslation(translation); //Use the translation to move the sphere to a specified position in the game world

            Matrix[] transform = new Matrix[model.Bones.Count];
            model.CopyAbsoluteBoneTransformsTo(transform);

            foreach (PlanetParticle particle in particles)
            {
                // Applied to every particle on each update, so clearing freezeUpdate resets all of
                // them to state 0 on the next frame.
                if (freezeUpdate) particle.hoveredState = 1;
                if (!freezeUpdate) particle.hoveredState = 0;
                particle.Update(timeDelta);
            }
        }


        public override void Draw(float timeDelta)
        {

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    // Replaces each part's effect with the shared effect and re-sends every
                    // parameter for each part. Draw uses the World matrix from the most recent
                    // Update.
                    part.Effect = uvMap;
                    uvMap.Parameters["World"].SetValue(World);
                    uvMap.Parameters["View"].SetValue(View);
                    uvMap.Parameters["Projection"].SetValue(Projection);
                    uvMap.Parameters["ViewVector"].SetValue(viewVector);
                    uvMap.Parameters["ModelTexture"].SetValue(tex);
                    uvMap.Parameters["AlphaTexture"].SetValue(alphaTex);
                    uvMap.Parameters["Alpha"].SetValue(alpha);
                    //This will brighten the side of the sphere facing the camera:
                    Matrix worldInverseTransposeMatrix = Matrix.Transpose(Matrix.Invert(World));
                    uvMap.Parameters["WorldInverseTranspose"].SetValue(worldInverseTransposeMatrix);
                }
                mesh.Draw();
            }

            // Particles are drawn in one batch after the meshes, so they appear over the sphere.
            particleBatch.Begin();

            foreach (PlanetParticle particle in particles)
                particle.Draw(timeDelta);

            particleBatch.End();
        }



    }
}
