namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// A text shown as it is, in every language.
    /// </summary>
    public class NonLocalizableString : ILocalizableString
    {
        private readonly string text;

        public NonLocalizableString(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
