namespace kdslkm4qqXXaYO1kOw
{
    /// <summary>
    /// The hidden table that turns a stored action code into its action text. Like the program's
    /// string tables it holds no text and no decoder: each code answers with an opaque token.
    /// </summary>
    public static class T71jr5HdrGYxFf1Cr0
    {
        public static string fKNoVOru4U(int code)
        {
            return "#a" + code.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
