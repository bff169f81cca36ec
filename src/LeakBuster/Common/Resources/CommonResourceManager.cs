using System;
using System.Collections.Generic;

namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// The program's texts by key. A key that no resource holds is shown as it is.
    /// </summary>
    public class CommonResourceManager
    {
        private static readonly CommonResourceManager instance = new CommonResourceManager();

        private readonly Dictionary<string, string> resources = new Dictionary<string, string>();

        public static CommonResourceManager Instance
        {
            get { return instance; }
        }

        public void Register(IDictionary<string, string> strings)
        {
            lock (resources)
            {
                foreach (var pair in strings)
                {
                    resources[pair.Key] = pair.Value;
                }
            }
        }

        public string GetResourceString(string key)
        {
            if (key == null)
            {
                return string.Empty;
            }

            lock (resources)
            {
                string text;
                return resources.TryGetValue(key, out text) ? text : key;
            }
        }

        public string GetEnumResource(Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var key = "Enum_" + value.GetType().Name + "_" + value;
            var text = GetResourceString(key);
            return text == key ? value.ToString() : text;
        }
    }
}
