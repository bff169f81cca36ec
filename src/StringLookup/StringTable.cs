using System.Globalization;

namespace StringLookup
{
    /// <summary>
    /// The program's hidden string table. It holds no text and no decoder: each id answers with an
    /// opaque token naming the id, so the callers run but show no hidden text.
    /// </summary>
    public static class StringTable
    {
        public static string Lookup(int id)
        {
            return "#" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
