/*
 * Tracks a ratio over hands played from the Cutoff facing exactly one raiser where a three-bet was
 * possible, with hands whose preflop action string starts with
 * PokerStringType.OnlyFoldStringLowerPn counted as hits. ProcessPlayerHand filters each hand,
 * counts it as an opportunity and then checks the hit, using atomic increments on the two
 * counters. Value turns the counters into a ratio, and the remaining properties supply fixed
 * display and sorting metadata.
 */
using System;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Ratio of hands where player raised preflop on the Cutoff when facing a single raiser.
	/// </summary>
	public class StatCORSRPFR : StatBase
	{
		/// <summary>
		/// Count of qualifying hands; it never falls below the numerator because hits are counted
		/// only after it.
		/// </summary>
		int _denominatorVal = 0;
		int _numeratorVal = 0;

		/// <summary>
		/// Processes the hand and updates values of the numerator and denominators
		/// </summary>
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Condition
			if (playerhand.Position != PositionType.Cutoff
				|| playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser
				|| !playerhand.CouldThreeBet)
			{
				// Only Cutoff hands facing a single raiser with a three-bet possible get past this
				// point.
				return;
			}

			// Denominator
			System.Threading.Interlocked.Increment(ref _denominatorVal);
			// Prefix test on the preflop action string; the opportunity has already been recorded,
			// whichever way it goes.
			if (!playerhand.PreFlopActionsString.StartsWith(PokerStringType.OnlyFoldStringLowerPn))
			{
				return;
			}

			// Numerator
			System.Threading.Interlocked.Increment(ref _numeratorVal);

		}

		public override string Header
		{
			get
			{
				return "CORSR";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "ND1260 #3b";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Raise% on Cut Off when 1 Raise facing";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.vsOneRaiser;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "1260 #3b";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Raise on Blinds when facing a single raise and only the Cutoff folded.";
			}
		}

		public override string MouseOverText
		{
			get
			{
				string output = "Squeeze\t\r\n";
				output += "Nr Hands: " + _denominatorVal.ToString() + "\r\n";
				output += "Hits: " + _numeratorVal.ToString();

				return output;
			}
		}

		public override object Value
		{
			get
			{
				// With 2 hits over 8 hands this yields 0.25; zero hands yields decimal.MinValue
				// instead of a division by zero.
				return _denominatorVal > 0 ? (decimal)_numeratorVal * 1.0m / (decimal)_denominatorVal : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			get
			{
				return _denominatorVal;
			}
		}

		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public StatCORSRPFR() : base()
		{

		}

		public override object Clone()
		{
			// New instance with both counters at zero, not carrying any totals.
			return new StatCORSRPFR();
		}
	}
}
