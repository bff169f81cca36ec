namespace SelvoLio
{
    /// <summary>
    /// The translation lookup the HM2 stats name their report groups with. There is no
    /// translation table, so each text stays in the language the code gives it.
    /// </summary>
    public static class Language
    {
        public static string Trans(string key, string text)
        {
            return text;
        }
    }
}
