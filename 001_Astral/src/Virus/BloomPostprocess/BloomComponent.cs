/*
 * Routes a frame's drawing into an off-screen scene target, then puts that scene on the back
 * buffer. With enabled set, it adds a glow made from the scene. Draw runs Extract into a half-size
 * target, a horizontal and then a vertical Blur between the two half-size targets, and a Combine
 * that mixes the blurred result with the scene. Without enabled, a single Combine pass with zero
 * bloom intensity copies the scene. The sceneStarted flag ties each Draw to a preceding BeginDraw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BloomPostprocess
{
    /// <summary>
    /// Post-process glow. A state calls BeginDraw in its Draw, so what it draws next goes to an
    /// off-screen scene; during base.Draw this component puts the scene on the screen, with bloom when
    /// enabled is set, unchanged otherwise. In a frame without BeginDraw it draws nothing.
    /// </summary>
    public class BloomComponent : DrawableGameComponent
    {
        /// <summary>
        /// Read only in Draw, so a change takes effect from the next composed frame.
        /// </summary>
        public bool enabled;
        public BloomSettings Settings { get; set; }

        Effect bloomEffect;
        RenderTarget2D sceneTarget;
        RenderTarget2D target1;
        RenderTarget2D target2;
        /// <summary>
        /// Set by BeginDraw and cleared by Draw, so each BeginDraw yields at most one composed
        /// frame.
        /// </summary>
        bool sceneStarted;

        /// <summary>
        /// A full-screen quad in clip space, drawn as a triangle strip. Texture v runs from 0 at
        /// the top to 1 at the bottom, so each pass's texture lands upright on its target.
        /// </summary>
        static readonly VertexPositionTexture[] quad =
        {
            new VertexPositionTexture(new Vector3(-1, 1, 0), new Vector2(0, 0)),
            new VertexPositionTexture(new Vector3(1, 1, 0), new Vector2(1, 0)),
            new VertexPositionTexture(new Vector3(-1, -1, 0), new Vector2(0, 1)),
            new VertexPositionTexture(new Vector3(1, -1, 0), new Vector2(1, 1)),
        };

        public BloomComponent(Game game) : base(game)
        {
            // Starts with the first preset. Assign Settings to change the look.
            Settings = BloomSettings.PresetSettings[0];
        }

        protected override void LoadContent()
        {
            bloomEffect = Game.Content.Load<Effect>("Effects\\Bloom");
        }

        protected override void UnloadContent()
        {
            // The targets are created lazily in BeginDraw, so only their release is tied to
            // content unloading.
            ReleaseTargets();
        }

        /// <summary>
        /// Sends the following drawing to the scene target, when the component is visible.
        /// </summary>
        public void BeginDraw()
        {
            // When hidden, drawing goes straight to the current target, and Draw does nothing
            // because sceneStarted stays false.
            if (!Visible)
                return;

            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            // Targets are made on first use and after any back-buffer resize. A 1280x720 buffer
            // gives a 1280x720 scene and two 640x360 blur targets, with odd sizes rounded down by
            // integer division.
            if (sceneTarget == null || sceneTarget.Width != pp.BackBufferWidth || sceneTarget.Height != pp.BackBufferHeight)
            {
                ReleaseTargets();
                sceneTarget = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, pp.BackBufferFormat, pp.DepthStencilFormat);
                // The bloom itself is blurred at half size.
                target1 = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth / 2, pp.BackBufferHeight / 2, false, pp.BackBufferFormat, DepthFormat.None);
                target2 = new RenderTarget2D(GraphicsDevice, pp.BackBufferWidth / 2, pp.BackBufferHeight / 2, false, pp.BackBufferFormat, DepthFormat.None);
            }

            // Stays set, so all drawing until Draw lands in the scene target.
            GraphicsDevice.SetRenderTarget(sceneTarget);
            sceneStarted = true;
        }

        public override void Draw(GameTime gameTime)
        {
            if (!sceneStarted)
                return;
            // Cleared first, so a frame with no new BeginDraw draws nothing.
            sceneStarted = false;

            // Opaque blending makes each pass replace its target. There is no depth test, no
            // culling, and linear clamped sampling in the first two sampler slots.
            GraphicsDevice.BlendState = BlendState.Opaque;
            GraphicsDevice.DepthStencilState = DepthStencilState.None;
            GraphicsDevice.RasterizerState = RasterizerState.CullNone;
            GraphicsDevice.SamplerStates[0] = SamplerState.LinearClamp;
            GraphicsDevice.SamplerStates[1] = SamplerState.LinearClamp;

            if (!enabled)
            {
                // Combine with no bloom shows the scene as it is.
                bloomEffect.Parameters["BloomIntensity"].SetValue(0f);
                bloomEffect.Parameters["BaseIntensity"].SetValue(1f);
                bloomEffect.Parameters["BaseSaturation"].SetValue(1f);
                bloomEffect.Parameters["BaseTexture"].SetValue(sceneTarget);
                // A null target in DrawPass means the back buffer.
                DrawPass(sceneTarget, null, "Combine");
                return;
            }

            bloomEffect.Parameters["BloomThreshold"].SetValue(Settings.BloomThreshold);
            // Reads the full scene with the threshold and writes into the half-size target1.
            DrawPass(sceneTarget, target1, "Extract");

            bloomEffect.Parameters["BlurAmount"].SetValue(Settings.BlurAmount);
            // BlurStep is one texel of the half-size target, first horizontally (1/640 for a
            // 640-wide target) and then vertically. target2 holds the middle step, so the result
            // ends back in target1.
            bloomEffect.Parameters["BlurStep"].SetValue(new Vector2(1f / target1.Width, 0));
            DrawPass(target1, target2, "Blur");
            bloomEffect.Parameters["BlurStep"].SetValue(new Vector2(0, 1f / target1.Height));
            DrawPass(target2, target1, "Blur");

            bloomEffect.Parameters["BloomIntensity"].SetValue(Settings.BloomIntensity);
            bloomEffect.Parameters["BaseIntensity"].SetValue(Settings.BaseIntensity);
            bloomEffect.Parameters["BloomSaturation"].SetValue(Settings.BloomSaturation);
            bloomEffect.Parameters["BaseSaturation"].SetValue(Settings.BaseSaturation);
            bloomEffect.Parameters["BaseTexture"].SetValue(sceneTarget);
            // Samples the blurred target1 as Texture and the full scene as BaseTexture, and writes
            // to the back buffer.
            DrawPass(target1, null, "Combine");
        }

        void DrawPass(Texture2D texture, RenderTarget2D target, string technique)
        {
            // The target is set before the technique's pass is applied. Each call draws the two
            // triangles of the quad.
            GraphicsDevice.SetRenderTarget(target);
            bloomEffect.Parameters["Texture"].SetValue(texture);
            bloomEffect.CurrentTechnique = bloomEffect.Techniques[technique];
            bloomEffect.CurrentTechnique.Passes[0].Apply();
            GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleStrip, quad, 0, 2);
        }

        void ReleaseTargets()
        {
            if (sceneTarget != null)
            {
                sceneTarget.Dispose();
                // The three targets are created together, so a non-null sceneTarget means the
                // other two exist.
                target1.Dispose();
                target2.Dispose();
            }
        }
    }
}
