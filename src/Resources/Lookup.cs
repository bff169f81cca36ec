namespace Resources
{
    /// <summary>
    /// The parsers' hidden string table (patterns, markers, messages). Opaque: this build holds none
    /// of its text and no decoder, so every id gives back a key that no hand text contains; the
    /// parsers that need these strings find nothing to match (see README).
    /// </summary>
    internal static class Lookup
    {
        public static string vfhMRO3Vr2(int id)
        {
            return "\uFFFF" + id + "\uFFFF";
        }

        public static string GetString(int id)
        {
            return vfhMRO3Vr2(id);
        }
    }
}
