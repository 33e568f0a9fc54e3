/*
 * Abstract base for objects updated and drawn with elapsed time.
 */
namespace Virus.Renderables
{
    public abstract class Renderable
    {
        public abstract void Update(float timeDelta);
        public abstract void Draw(float timeDelta);

    }
}
