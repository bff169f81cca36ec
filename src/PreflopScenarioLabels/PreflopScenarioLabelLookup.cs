/*
 * Maps four preflop scenarios to labels read from the string table at type initialization.
 * GetLabel returns an empty string for any scenario without an entry.
 */
using System.Collections.Generic;
using LeakBuster.Models;

namespace PreflopScenarioLabels;

internal class PreflopScenarioLabelLookup
{
	private static readonly Dictionary<PreflopScenario, string> labels = new Dictionary<PreflopScenario, string>
	{
		{
			PreflopScenario.OpenRaised,
			StringLookup.StringTable.Lookup(35430)
		},
		{
			PreflopScenario.ColdCall,
			StringLookup.StringTable.Lookup(35456)
		},
		{
			PreflopScenario.Limped,
			StringLookup.StringTable.Lookup(35478)
		},
		{
			PreflopScenario.Squeeze,
			StringLookup.StringTable.Lookup(35494)
		}
	};

	public static string GetLabel(PreflopScenario a)
	{
		if (labels.TryGetValue(a, out var value))
		{
			return value;
		}
		return string.Empty;
	}
}
