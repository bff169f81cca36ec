namespace LeakBuster.Common.Extensions
{
    /// <summary>
    /// String helpers.
    /// </summary>
    public static class StringExtensions
    {
        public static string Reverse(string text)
        {
            var characters = text.ToCharArray();
            System.Array.Reverse(characters);
            return new string(characters);
        }
    }
}
