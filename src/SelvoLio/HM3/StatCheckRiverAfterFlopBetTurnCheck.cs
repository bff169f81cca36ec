/*
 * Looks at hands whose flop action began with a bet and whose turn action began with a check. It
 * counts how many of those river actions start with a check or a bet, and how many start with a
 * check. Value is the checked share of those river spots. Unlike the other stats shown, the
 * counters here are updated with plain increments.
 */
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	public class StatCheckRiverAfterFlopBetTurnCheck : StatBase
	{
		/// <summary>
		/// Flop-bet, turn-check hands whose river action starts with "k" or "b"; the denominator.
		/// </summary>
		private int _fullFlopBetTurnCheckCount;

		/// <summary>
		/// Subset of those hands whose river action starts with "k", despite the name; the
		/// numerator.
		/// </summary>
		private int _fullFlopBetTurnCheckRiverBetCount;

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check-behind river following failed c-bet";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "river checkbehind following failed cbet";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check behind river following failed continuation bet";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.River;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "17224";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check-behind river following failed c-bet, debug info.";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Builds the label, then the denominator count, " spots checked", then the
				// numerator count. For example, 8 and 3 give "...c-bet\r\n8 spots checked\r\n3".
				object[] parts = new object[4]
				{
					"Check-behind river following failed c-bet\r\n",
					_fullFlopBetTurnCheckCount,
					" spots checked\r\n",
					_fullFlopBetTurnCheckRiverBetCount
				};
				return string.Concat(parts);
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object result;
				// No counted river spots gives the decimal.MinValue sentinel.
				if (_fullFlopBetTurnCheckCount <= 0)
				{
					result = decimal.MinValue;
				}
				else
				{
					// Scale-1 decimal 1.0 keeps this a fraction: 3 checked rivers over 8 spots
					// gives 0.375.
					result = (decimal)_fullFlopBetTurnCheckRiverBetCount * new decimal(10, 0, 0, false, 1) / (decimal)_fullFlopBetTurnCheckCount;
				}
				return result;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _fullFlopBetTurnCheckCount;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// An empty flop or turn string fails StartsWith, so such hands are skipped.
			if (!playerhand.FlopActionsString.StartsWith("b") || !playerhand.TurnActionsString.StartsWith("k"))
			{
				return;
			}
			// A river starting with neither "k" nor "b", including an empty string, adds to no
			// counter.
			if (!playerhand.RiverActionsString.StartsWith("k"))
			{
				if (playerhand.RiverActionsString.StartsWith("b"))
				{
					// A river bet counts only toward the denominator.
					_fullFlopBetTurnCheckCount++;
				}
			}
			else
			{
				// A river check counts toward both counters, so the numerator never exceeds the
				// denominator.
				_fullFlopBetTurnCheckCount++;
				_fullFlopBetTurnCheckRiverBetCount++;
			}
		}

		/// <summary>
		/// Returns a fresh instance starting from zero counts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatCheckRiverAfterFlopBetTurnCheck();
		}
	}
}
