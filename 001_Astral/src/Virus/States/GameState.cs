/*
 * Abstract screen on the game's state stack: initialized with the game, updated, drawn in two
 * passes, released, and queried for status.
 */
using Virus.Menus;

namespace Virus.States
{
    public abstract class GameState
    {
        public abstract void Initialize(Game1 manager);
        public abstract void Update(float deltatime);
        public abstract void Draw(float deltatime);
        public abstract void DrawPostProcessed(float deltatime);
        public abstract void Release();
        public abstract bool isCompleted();
        public abstract bool isInitialized();
    }
}
