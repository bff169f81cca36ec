namespace WelleRiaDataProxy
{
    /// <summary>
    /// Hidden string table of the DH2 hand (action prefixes by key). It holds no text: every key
    /// gives back an opaque token that matches no action string.
    /// </summary>
    public static class Strings
    {
        public static object GetObject(string name)
        {
            return "\u0000" + name;
        }
    }
}
