// Stand-in for Microsoft.Xna.Framework.GamerServices (Xbox LIVE sign-in and
// marketplace), which MonoGame does not have. Only the members this program
// calls. Nobody is signed in and the game is unpaid: IsTrialMode is true unless
// a test's own code sets SimulateTrialMode to false. The marketplace and
// sign-in calls open nothing.

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool SimulateTrialMode = true;

        public static bool IsTrialMode { get { return SimulateTrialMode; } }

        public static bool IsVisible { get { return false; } }

        public static void ShowMarketplace(PlayerIndex player) { }

        public static void ShowSignIn(int paneCount, bool onlineOnly) { }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get { return false; } }
    }

    public class SignedInGamerCollection
    {
        public SignedInGamer this[PlayerIndex index] { get { return null; } }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamer : Gamer
    {
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game) { }
    }
}
