/*
 * One attack from one planet on another. On creation, half the attacker's particles move into a
 * cloud flying at the defender. Each Update then applies the cloud's damage to the defender until
 * the cloud reports completion, which sets isComplete.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Virus.Renderables
{
    public class Attack: Renderable
    {
        
        public PlayablePlanet attacker;
        public PlayablePlanet defender;
        Game1 gameCtrl;
        Cloud cloud;
        public bool isComplete;
        public int attackingPlayer;
        public int defendingPlayer;

        /// <summary>
        /// Owning players are recorded at creation. Update compares attackingPlayer with the
        /// defender's current owner.
        /// </summary>
        public Attack(Game1 manager, PlayablePlanet a, PlayablePlanet d)
        {
            this.isComplete = false;
            this.gameCtrl = manager;
            Texture2D tex = gameCtrl.Content.Load<Texture2D>("Textures\\Particle");
            SpriteBatch sb = new SpriteBatch(gameCtrl.GraphicsDevice);
            cloud = new Cloud(sb, tex);
            attacker = a;
            defender = d;
            attackingPlayer = a.player;
            defendingPlayer = d.player;
                       
            SetupAttack();
        }

        private void SetupAttack()
        {
            // add particles to cloud
            int n = attacker.numParticles();
            // n / 2 uses integer division, so an odd count leaves the extra particle at home and a
            // planet with one particle sends nothing. The first n / 2 planet particles are copied
            // in order.
            for( int ii = 0; ii < n/2; ii++ )
            {
                CloudParticle c = new CloudParticle(cloud.sb, cloud.tex, attacker.planet.color);
                PlanetParticle p = attacker.planet.particles.ElementAt(ii);
                c.destinationX = defender.x + 50; // so they'll intersect with defender planet
                c.destinationY = defender.y + 50; // so they'll intersect with defender planet
                c.size = p.size;
                c.tex = p.tex;
                // Speed scales with size, with a floor of 50: size 3 gives 30, raised to 50; size
                // 8 gives 80.
                c.speed = c.size * 10;
                if (c.speed < 50) c.speed = 50;
                c.x = p.x;
                c.y = p.y;
                cloud.particles.Add(c);
            }

            // The same number of particles is then taken off the attacker, one at a time.
            for (int ii = 0; ii < n / 2; ii++)
            {
                attacker.RemoveParticle(1);
            }

            
        }

        public override void Update(float timeDelta)
        {
            // The cloud is updated first so damage reflects this frame.
            cloud.Update(timeDelta);

            // do damage to defources etc.
            if (defender.player == Game1.NEUTRAL_PLAYER)
            {
                // A neutral defender has its three player tallies cut by the damage and the
                // attacker's tally raised by twice that. Entries 1 to 3 are then floored at zero,
                // after the attacker's increase.
                defender.playerCounts[Game1.PURPLE_PLAYER] -= cloud.damage;
                defender.playerCounts[Game1.BLUE_PLAYER] -= cloud.damage;
                defender.playerCounts[Game1.GREEN_PLAYER] -= cloud.damage;
                defender.playerCounts[attackingPlayer] += cloud.damage * 2;

                for (int ii = 1; ii < 4; ii++)
                {
                    if (defender.playerCounts[ii] < 0)
                        defender.playerCounts[ii] = 0;
                }

            }
            
            // otherwise update via defenders planet
            if (defender.player != attackingPlayer)           
                defender.RemoveParticle(cloud.damage);
            else
                defender.AddParticle(cloud.damage);

            if (defender.player != attackingPlayer)
            {
                // A non-neutral defender emptied of particles reverts to neutral.
                if (defender.numParticles() <= 0)
                {
                    if (defender.player != Game1.NEUTRAL_PLAYER)
                    {
                        defender.setPlayer(Game1.NEUTRAL_PLAYER);
                    }
                }
            }

            // update attack is complete
            if (cloud.complete)
                isComplete = true;
        }

        public override void Draw(float timeDelta)
        {
            cloud.Draw(timeDelta);
        }
    }
}
