using System.Globalization;

namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// A resource key (or a text where no resource holds it) with the values that fill its placeholders.
    /// </summary>
    public class LocalizableString : ILocalizableString
    {
        public LocalizableString(string key, params object[] arguments)
        {
            Key = key;
            Arguments = arguments;
        }

        public string Key { get; private set; }

        public object[] Arguments { get; private set; }

        public override string ToString()
        {
            var text = CommonResourceManager.Instance.GetResourceString(Key);
            return Arguments == null || Arguments.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, Arguments);
        }
    }
}
