namespace LeakBustrExtentions
{
    public static class CharExtensions
    {
        /// <summary>
        /// True when the character is one of the given letters.
        /// </summary>
        public static bool IsMember(this char c, string letters)
        {
            return letters.IndexOf(c) >= 0;
        }
    }
}
