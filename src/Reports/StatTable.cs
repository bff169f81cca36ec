/*
 * Keeps reference statistics for each stake level and gives them to the leak calculation through
 * LeakCalculation.IStatLeakFinder. For every stake level in stakeLevels, the instance constructor
 * loads two stat sets from Localization.ConfigStore, one with false and one with true, and merges
 * them into a single dictionary keyed by text. FindLeaks builds that text key from a Stat and a
 * Position with StatPositionKey, so a lookup succeeds only when the stored keys use the same
 * labels and the same joining string. The static constructor fills the label tables and the stake
 * list before any instance exists, so the instance constructor can read stakeLevels.
 */
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Resources;
using LeakBuster.Models;
using System.Collections.Generic;
using System.Linq;

namespace Reports
{
	internal class StatTable : LeakCalculation.IStatLeakFinder
	{
		/// <summary>
		/// Outer key is the stake level. The inner key is the combined stat and position label
		/// built by StatPositionKey.
		/// </summary>
		private Dictionary<MostPlayedStakeLevel, Dictionary<string, StatResults.HandStatistics>> statsByStake;

		private static readonly Dictionary<Position, string> positionLabels;

		private static readonly Dictionary<Stat, string> statLabels;

		/// <summary>
		/// Decides which stake levels the constructor loads. A level missing from this list has no
		/// entry, and FindLeaks throws for it.
		/// </summary>
		private static readonly List<MostPlayedStakeLevel> stakeLevels;

		/// <summary>
		/// Returns null, not an empty string, for a missing key. Callers tell "no label" apart from
		/// a real label by that null.
		/// </summary>
		private static string FindLabel<TKey>(TKey key, Dictionary<TKey, string> labels)
		{
			string result;
			if (labels.TryGetValue(key, out result))
			{
				return result;
			}
			return null;
		}

		public static string PositionLabel(Position position)
		{
			return FindLabel(position, positionLabels);
		}

		public static string StatLabel(Stat stat)
		{
			return FindLabel(stat, statLabels);
		}

		/// <summary>
		/// Builds the lookup key: the stat label, then a looked-up joining string, then the
		/// position label. When the position has no label, the key is the stat label alone, so a
		/// stat keyed without a position can still be found.
		/// </summary>
		public static string StatPositionKey(Stat stat, Position position)
		{
			string text = StatLabel(stat);
			string positionLabel = PositionLabel(position);
			if (positionLabel != null)
			{
				return text + StringLookup.StringTable.Lookup(21282) + positionLabel;
			}
			return text;
		}

		private Dictionary<MostPlayedStakeLevel, Dictionary<string, StatResults.HandStatistics>> GetStatsByStake()
		{
			return statsByStake;
		}

		private void SetStatsByStake(Dictionary<MostPlayedStakeLevel, Dictionary<string, StatResults.HandStatistics>> value)
		{
			statsByStake = value;
		}

		public StatTable()
		{
			statsByStake = new Dictionary<MostPlayedStakeLevel, Dictionary<string, StatResults.HandStatistics>>();
			foreach (MostPlayedStakeLevel stakeLevel in stakeLevels)
			{
				// Both sets are loaded for the same stake level: false first, then true.
				Dictionary<string, StatResults.HandStatistics> nonRegular = Localization.ConfigStore.LoadStakeStats(false, stakeLevel);
				Dictionary<string, StatResults.HandStatistics> regular = Localization.ConfigStore.LoadStakeStats(true, stakeLevel);
				Dictionary<string, StatResults.HandStatistics>[] sources = new Dictionary<string, StatResults.HandStatistics>[2]
				{
					nonRegular,
					regular
				};
				// Merges the two sets into one dictionary. ToDictionary throws an
				// ArgumentException if the same key appears in both sets, so the two sets must not
				// share a key. Assigning by index replaces any earlier entry for this stake level.
				GetStatsByStake()[stakeLevel] = sources.SelectMany((Dictionary<string, StatResults.HandStatistics> p) => p).ToDictionary((KeyValuePair<string, StatResults.HandStatistics> p) => p.Key, (KeyValuePair<string, StatResults.HandStatistics> p) => p.Value);
			}
		}

		public StatResults.HandStatistics FindLeaks(Stat stat, MostPlayedStakeLevel stakeLevel, Position position)
		{
			string item = StatPositionKey(stat, position);
			// Both lookups must succeed: the stake level must have been loaded, and its merged
			// dictionary must hold the exact combined key.
			if (GetStatsByStake().TryGetValue(stakeLevel, out Dictionary<string, StatResults.HandStatistics> value) && value.TryGetValue(item, out StatResults.HandStatistics statistics))
			{
				// Returns the result of Clone instead of the stored instance, so the table keeps
				// its own object.
				return (StatResults.HandStatistics)statistics.Clone();
			}
			// Reached when either the stake level or the key is missing. The message is formatted
			// with the stake level and the position, not the stat.
			throw new LBInternalException(new NonLocalizableString(string.Format(StringLookup.StringTable.Lookup(26798), stakeLevel, position)));
		}

		/// <summary>
		/// Static constructor. It runs once before the first use of the type, so the label tables
		/// and stakeLevels exist before any instance constructor or static label method runs.
		/// </summary>
		static StatTable()
		{
			positionLabels = new Dictionary<Position, string>
			{
				{
					Position.EP,
					StringLookup.StringTable.Lookup(26952)
				},
				{
					Position.MP,
					StringLookup.StringTable.Lookup(26966)
				},
				{
					Position.CO,
					StringLookup.StringTable.Lookup(26982)
				},
				{
					Position.BTN,
					StringLookup.StringTable.Lookup(26998)
				},
				{
					Position.SB,
					StringLookup.StringTable.Lookup(27014)
				},
				{
					Position.BB,
					StringLookup.StringTable.Lookup(27040)
				}
			};
			// Stats missing from this table get a null label from StatLabel, so they cannot
			// produce a matching key.
			statLabels = new Dictionary<Stat, string>
			{
				{
					Stat.TotalHands,
					StringLookup.StringTable.Lookup(4482)
				},
				{
					Stat.NetAmountWon,
					StringLookup.StringTable.Lookup(27062)
				},
				{
					Stat.BigBlindsPer100,
					StringLookup.StringTable.Lookup(27068)
				},
				{
					Stat.VPIP,
					StringLookup.StringTable.Lookup(27084)
				},
				{
					Stat.PFR,
					StringLookup.StringTable.Lookup(27098)
				},
				{
					Stat.PFRVPIP,
					StringLookup.StringTable.Lookup(27110)
				},
				{
					Stat.ThreeBet,
					StringLookup.StringTable.Lookup(27142)
				},
				{
					Stat.CalledThreeBet,
					StringLookup.StringTable.Lookup(27156)
				},
				{
					Stat.FourBetRange,
					StringLookup.StringTable.Lookup(27186)
				},
				{
					Stat.Squeeze,
					StringLookup.StringTable.Lookup(27210)
				},
				{
					Stat.WentToShowdown,
					StringLookup.StringTable.Lookup(27222)
				},
				{
					Stat.WonShowdown,
					StringLookup.StringTable.Lookup(27236)
				},
				{
					Stat.WonWhenSawFlop,
					StringLookup.StringTable.Lookup(27250)
				},
				{
					Stat.PostflopAggression,
					StringLookup.StringTable.Lookup(27264)
				},
				{
					Stat.PostflopAggressionPercentage,
					StringLookup.StringTable.Lookup(27274)
				},
				{
					Stat.FlopAggPct,
					StringLookup.StringTable.Lookup(27286)
				},
				{
					Stat.TurnAggPct,
					StringLookup.StringTable.Lookup(27308)
				},
				{
					Stat.RiverAggPct,
					StringLookup.StringTable.Lookup(27330)
				},
				{
					Stat.FlopCBet,
					StringLookup.StringTable.Lookup(27354)
				},
				{
					Stat.FlopCBetSuccess,
					StringLookup.StringTable.Lookup(21152)
				},
				{
					Stat.TurnCBet,
					StringLookup.StringTable.Lookup(27378)
				},
				{
					Stat.FoldToFlopCBet,
					StringLookup.StringTable.Lookup(27402)
				},
				{
					Stat.FlopvsRaiseFold,
					StringLookup.StringTable.Lookup(27440)
				},
				{
					Stat.StealPct,
					StringLookup.StringTable.Lookup(27482)
				},
				{
					Stat.EAUOPFR,
					StringLookup.StringTable.Lookup(27504)
				},
				{
					Stat.MDUOPFR,
					StringLookup.StringTable.Lookup(27532)
				},
				{
					Stat.COUOPFR,
					StringLookup.StringTable.Lookup(27562)
				},
				{
					Stat.BTUOPFR,
					StringLookup.StringTable.Lookup(27592)
				},
				{
					Stat.SBUOPFR,
					StringLookup.StringTable.Lookup(27622)
				},
				{
					Stat.EAUOPFRBTNUOPFR,
					StringLookup.StringTable.Lookup(27644)
				},
				{
					Stat.RiverCallEff,
					StringLookup.StringTable.Lookup(27704)
				},
				{
					Stat.RaiseStealSB,
					StringLookup.StringTable.Lookup(27750)
				},
				{
					Stat.RaiseStealBB,
					StringLookup.StringTable.Lookup(27786)
				},
				{
					Stat.FoldStealSB,
					StringLookup.StringTable.Lookup(27822)
				},
				{
					Stat.FoldStealBB,
					StringLookup.StringTable.Lookup(27858)
				},
				{
					Stat.FlopCBetOOP,
					StringLookup.StringTable.Lookup(27894)
				},
				{
					Stat.TurnBetSizeOverbet,
					StringLookup.StringTable.Lookup(27938)
				},
				{
					Stat.RiverBetSizeOverbet,
					StringLookup.StringTable.Lookup(27968)
				},
				{
					Stat.FreeplayAggressionPercentage,
					StringLookup.StringTable.Lookup(28000)
				},
				{
					Stat.ColdCall,
					StringLookup.StringTable.Lookup(28050)
				},
				{
					Stat.FlopCheckRaise,
					StringLookup.StringTable.Lookup(28060)
				}
			};
			// The constructor loads the stake levels in this order.
			stakeLevels = new List<MostPlayedStakeLevel>
			{
				MostPlayedStakeLevel.NL25AndLower,
				MostPlayedStakeLevel.HigherThanNL25
			};
		}
	}
}
