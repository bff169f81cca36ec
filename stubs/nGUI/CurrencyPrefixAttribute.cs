// Stand-in for the nGUI library's CurrencyPrefix attribute (nGUI.Attributes), which NuGet does not serve.
// Written from its one caller, SelvoLio.CurrencyType: it only carries the prefix text.
using System;

namespace nGUI.Attributes
{
    [AttributeUsage(AttributeTargets.Field)]
    public class CurrencyPrefixAttribute : Attribute
    {
        public CurrencyPrefixAttribute(string prefix)
        {
            Prefix = prefix;
        }

        public string Prefix { get; private set; }
    }
}
