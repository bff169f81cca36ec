// Temporary (h-hh) until h-common's LeakBuster.Common.Extensions.StringExtensions lands.
namespace LeakBuster.Common.Extensions
{
    internal static class StringExtensions
    {
        public static string Reverse(string text)
        {
            char[] chars = text.ToCharArray();
            System.Array.Reverse(chars);
            return new string(chars);
        }
    }
}
