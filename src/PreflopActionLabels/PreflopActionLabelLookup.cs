/*
 * Maps six facing-player types to display labels read once from the string table when the class is
 * first used. GetLabel returns an empty string for any other value.
 */
using System.Collections.Generic;
using SelvoLio;

namespace PreflopActionLabels;

internal class PreflopActionLabelLookup
{
	private static readonly Dictionary<PreflopActionFacingPlayerType, string> labels = new Dictionary<PreflopActionFacingPlayerType, string>
	{
		{
			PreflopActionFacingPlayerType.BigBlind,
			StringLookup.StringTable.Lookup(35286)
		},
		{
			PreflopActionFacingPlayerType.Raiser,
			StringLookup.StringTable.Lookup(35306)
		},
		{
			PreflopActionFacingPlayerType.Unopened,
			StringLookup.StringTable.Lookup(35326)
		},
		{
			PreflopActionFacingPlayerType.CO,
			StringLookup.StringTable.Lookup(35350)
		},
		{
			PreflopActionFacingPlayerType.HJ,
			StringLookup.StringTable.Lookup(35370)
		},
		{
			PreflopActionFacingPlayerType.EP,
			StringLookup.StringTable.Lookup(35406)
		}
	};

	public static string GetLabel(PreflopActionFacingPlayerType a)
	{
		if (labels.TryGetValue(a, out var value))
		{
			return value;
		}
		// An unmapped enum value yields an empty string, not null, so the result can be shown or
		// concatenated without a null check.
		return string.Empty;
	}
}
