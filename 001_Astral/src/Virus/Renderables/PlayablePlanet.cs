/*
 * Wraps a Planet model as a capturable node that one of three players owns or that is neutral.
 * Ownership chooses texture, tint, spin and spawn-rate modifier through setPlayer. A neutral node
 * watches playerCounts and switches to the first player whose count goes above 20, fading in as
 * counts rise. Owned nodes gain one particle each time the timer passes the size-based interval,
 * up to maxParticles. Other code changes the stock through AddParticle and RemoveParticle and
 * reads it through numParticles.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Virus.Renderables
{
    public class PlayablePlanet : Renderable
    {
        public Planet planet;

        public float x, y, size;
        public int player;
        public Boolean hovered;
        /// <summary>
        /// Cap on particles; for size 0.5 it is round(0.5 * 400) = 200.
        /// </summary>
        public int maxParticles;

        private float timeInterval;
        private float timer;
        private float timeIntervalModifier;

        public Boolean isUnderAttack;

        /// <summary>
        /// Per-player influence on a neutral planet, indexed by the Game1 player constants; only
        /// slots 1 to 3 are scanned.
        /// </summary>
        public int[] playerCounts;

        private Game1 gameCtrl;

        public PlayablePlanet(Game1 manager, int type, float s, float X, float Y)
        {
            gameCtrl = manager;

            Effect uvEffect = gameCtrl.Content.Load<Effect>("Effects\\uvMap");

            planet = new Planet(gameCtrl.GraphicsDevice.Viewport, uvEffect);

            x = X;
            y = Y;
            size = s;

            player = type;

            planet.model = gameCtrl.Content.Load<Model>("Models\\Sun");
            planet.alphaTex = gameCtrl.Content.Load<Texture2D>("Textures\\InvisSunSmall");

            // The model sits 50 pixels right and down of (x, y), at depth 200.
            planet.translation = new Vector3(x + 50, y + 50, 200);
            planet.scale = size;

            SpriteBatch pBatch = new SpriteBatch(gameCtrl.GraphicsDevice);

            Texture2D pTex = gameCtrl.Content.Load<Texture2D>("Textures\\Particle");

            planet.SetupParticles(pBatch, pTex);

            maxParticles = (int)Math.Round(size * 400);

            // Larger planets spawn faster: size 0.5 gives -ln(0.5) * 390, about 270; a size of 1
            // or more gives an interval of zero or less, so the timer check passes on every
            // Update.
            timeInterval = -(float)Math.Log(size) * 390;
            timer = 0;

            playerCounts = new int[4];
            isUnderAttack = false;

            // setPlayer must run after playerCounts is created, because its default branch writes
            // into that array.
            setPlayer(player);
        }

        /// <summary>
        /// Owned planets return their owner. Neutral ones return the slot from 1 to 3 with the
        /// highest count; a tie keeps the lower slot because the comparison is strict, and 0 is
        /// returned when no count is positive.
        /// </summary>
        public int playerInLead()
        {
            if (player != Game1.NEUTRAL_PLAYER)
                return player;

            int max = 0;
            int maxPos = 0;

            for (int i = 1; i < 4; i++)
            {
                if (playerCounts[i] > max)
                {
                    max = playerCounts[i];
                    maxPos = i;

                }
            }

            return maxPos;
        }

        public void setPlayer(int type)
        {
            // Each owner branch sets a random spin of 1 to 3 times 0.0001 per axis; blue and green
            // spin the other way on X and Y and spawn 10% faster through the 0.9 modifier.
            switch (type)
            {
                case Game1.PURPLE_PLAYER:
                    planet.tex = gameCtrl.Content.Load<Texture2D>("Textures\\SunSmall");
                    planet.color = new Vector3(0.9f, 0.9f, 0.9f);
                    planet.rotationSpeed = new Vector3(gameCtrl.rand.Next(1, 4) * 0.0001f,
                                                        gameCtrl.rand.Next(1, 4) * 0.0001f,
                                                        gameCtrl.rand.Next(1, 4) * 0.0001f);
                    player = Game1.PURPLE_PLAYER;
                    planet.alpha = 1;
                    timeIntervalModifier = 1;
                    break;

                case Game1.BLUE_PLAYER:
                    planet.tex = gameCtrl.Content.Load<Texture2D>("Textures\\IceSunSmall");
                    planet.color = new Vector3(0.6f, 0.6f, 1);
                    planet.rotationSpeed = new Vector3(gameCtrl.rand.Next(1, 4) * -0.0001f,
                                                        gameCtrl.rand.Next(1, 4) * -0.0001f,
                                                        gameCtrl.rand.Next(1, 4) * 0.0001f);
                    timeIntervalModifier = 0.9f;
                    planet.alpha = 1f;
                    player = Game1.BLUE_PLAYER;
                    break;

                case Game1.GREEN_PLAYER:
                    planet.tex = gameCtrl.Content.Load<Texture2D>("Textures\\GreenSunSmall");
                    planet.color = new Vector3(0.6f, 1f, 0.6f);
                    planet.rotationSpeed = new Vector3(gameCtrl.rand.Next(1, 4) * -0.0001f,
                                                        gameCtrl.rand.Next(1, 4) * -0.0001f,
                                                        gameCtrl.rand.Next(1, 4) * 0.0001f);
                    timeIntervalModifier = 0.9f;
                    planet.alpha = 1f;
                    player = Game1.GREEN_PLAYER;
                    break;

                // Any value that is not a known player makes the planet neutral: half transparent,
                // with every player's influence count cleared.
                default:
                    planet.tex = gameCtrl.Content.Load<Texture2D>("Textures\\Player0");
                    player = Game1.NEUTRAL_PLAYER;
                    planet.alpha = 0.5f;
                    playerCounts[Game1.NEUTRAL_PLAYER] = 0;
                    playerCounts[Game1.PURPLE_PLAYER] = 0;
                    playerCounts[Game1.BLUE_PLAYER] = 0;
                    playerCounts[Game1.GREEN_PLAYER] = 0;
                    break;
            }
        }

        public int numParticles()
        {
            return planet.numParticles();
        }

        public void RemoveParticle(int num)
        {
            // Asking for more than exist empties the planet in one call rather than removing one
            // at a time.
            if (num > planet.numParticles())
            {
                planet.RemoveAllParticles();
                return;
            }

            for (int i = 0; i < num; i++)
            {
                planet.RemoveParticle();
            }

        }

        public void AddParticle(int num)
        {
            // Neutral planets cannot hold particles.
            if (player == Game1.NEUTRAL_PLAYER)
                return;

            // Clamps so the total stays at maxParticles; if the planet is already above the cap,
            // num turns negative and the loop adds nothing.
            if (num + planet.numParticles() > maxParticles)
                num = maxParticles - planet.numParticles();

            for (int i = 0; i < num; i++)
            {
                planet.AddParticle();
            }
        }

        public override void Update(float timeDelta)
        {
            if (player == Game1.NEUTRAL_PLAYER)
            {
                // With several players present, the highest slot with a positive count sets the
                // alpha; count 10 gives (10 + 20) / 40 = 0.75.
                for (int i = 1; i < 4; i++)
                {
                    if (playerCounts[i] > 0)
                    {
                        planet.alpha = (playerCounts[i] + 20f) / 40f;
                    }

                    // A count of 21 or more captures the planet; setPlayer then changes player, so
                    // the neutral branch stops on later frames.
                    if (playerCounts[i] > 20)
                        setPlayer(i);

                }
            }

            timer += timeDelta;
            // The timer keeps running while the planet is full and is reset only when a particle
            // is spawned, so a planet that drops below the cap gets a new particle on the next
            // Update.
            if (planet.numParticles() < maxParticles && player != Game1.NEUTRAL_PLAYER)
            {
                if (timer > timeInterval * timeIntervalModifier)
                {
                    timer = 0;
                    planet.AddParticle();

                }
            }

            if (!hovered)
            {
                // Freezing is undone only when the planet is not hovered; this code never sets
                // freezeUpdate to true.
                planet.freezeUpdate = false;
            }

            planet.Update(timeDelta);
        }

        public override void Draw(float timeDelta)
        {
            planet.Draw(timeDelta);
        }
    }
}
