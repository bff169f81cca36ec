namespace ZalvoTra.Config.Translations
{
    /// <summary>
    /// The user-interface languages ConfigStore maps to and from its language codes.
    /// </summary>
    internal enum Languages
    {
        English,
        Spanish,
        Italian,
        Russian,
        French,
        German,
        Dutch,
    }
}
