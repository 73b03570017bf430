// What AppHelper did is not told by this source: the launcher only calls Initialize when its window
// loads and Shutdown when it closes, so both do nothing here.
namespace Launcher
{
    public static class AppHelper
    {
        public static void Initialize(int value)
        {
        }

        public static void Shutdown()
        {
        }
    }
}
