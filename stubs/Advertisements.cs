// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network is reached;
// an ad is ready once the service is initialized, and showing one prints it.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
        }

        public static bool IsReady()
        {
            return initialized;
        }

        public static void Show()
        {
            Player.Print("[ad] an ad is shown");
        }
    }
}
