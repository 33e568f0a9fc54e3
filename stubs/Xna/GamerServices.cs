// Stands in for Microsoft.Xna.Framework.GamerServices (Xbox Live services, not part of MonoGame).
// Only the members the game calls. The game is always a trial: nothing here can unlock it.
using System;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsTrialMode { get { return true; } }

        public static bool IsVisible { get { return false; } }

        // Counts the calls so a test can see that the marketplace was asked for; it unlocks nothing.
        public static int MarketplaceRequests { get; private set; }

        public static void ShowMarketplace(PlayerIndex player)
        {
            MarketplaceRequests++;
        }
    }

    public class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    // Every player index has a local gamer that is signed in.
    public class SignedInGamer : Gamer
    {
    }

    public class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = { new SignedInGamer(), new SignedInGamer(), new SignedInGamer(), new SignedInGamer() };

        public SignedInGamer this[PlayerIndex index] { get { return gamers[(int)index]; } }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }

    public class GamerPrivilegeException : Exception
    {
    }
}
