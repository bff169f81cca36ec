namespace WelleRiaDataProxy
{
    /// <summary>
    /// Hidden string table of the DH2 hand (action prefixes by key). It holds no text: every key
    /// answers with a token naming the key, so callers run but match no action string.
    /// </summary>
    public static class Strings
    {
        public static object GetObject(string name)
        {
            return "#" + name;
        }
    }
}
