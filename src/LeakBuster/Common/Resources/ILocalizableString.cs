namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// A text to show to the user; ToString gives it in the current language.
    /// </summary>
    public interface ILocalizableString
    {
        string ToString();
    }
}
