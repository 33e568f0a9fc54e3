/*
 * Abstract base for menus; subclasses update and draw given elapsed time.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Virus.Menus
{
    public abstract class Menu
    {
        public abstract void Update(float deltaTime);
        public abstract void Draw(float deltaTime);
    }
}
