/*
 * Maps each supported currency to a display label from the string table; CurrencyLabel returns the
 * label for a currency, or an empty string when the currency has none.
 */
using SelvoLio;
using System.Collections.Generic;
using System.Linq;

namespace Currencies
{
	internal class CurrencyLabels
	{
		private static Dictionary<CurrencyType, string> labels = new Dictionary<CurrencyType, string>
		{
			[CurrencyType.EUR] = StringLookup.StringTable.Lookup(28096),
			[CurrencyType.USD] = StringLookup.StringTable.Lookup(27062),
			[CurrencyType.GBP] = StringLookup.StringTable.Lookup(28102),
			[CurrencyType.CAD] = StringLookup.StringTable.Lookup(28108)
		};

		public static string CurrencyLabel(CurrencyType currency)
		{
			if (labels.TryGetValue(currency, out string value))
			{
				return value;
			}
			return string.Empty;
		}
	}
}
