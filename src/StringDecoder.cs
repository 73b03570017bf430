// Pass-through stand-in: the decoder of the launcher's hidden strings is not in this source,
// so Decode hands its argument back unchanged.
namespace Launcher
{
    public static class StringDecoder
    {
        public static string Decode(string value)
        {
            return value;
        }
    }
}
