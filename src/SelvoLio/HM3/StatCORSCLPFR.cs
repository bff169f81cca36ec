/*
 * Tracks a ratio over hands played from the Cutoff against a raiser plus callers where a three-bet
 * was possible, with hands whose preflop action string starts with
 * PokerStringType.OnlyFoldStringLowerPn counted as hits. ProcessPlayerHand takes one hand at a
 * time and updates two counters with atomic increments, and Value, Denominator and MouseOverText
 * read them back. The other properties return fixed labels, keys, category, aggregator and data
 * type.
 */
using System;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Ratio of hands where player raised preflop on the Cutoff when facing a raiser plus callers
	/// </summary>
	public class StatCORSCLPFR : StatBase
	{

		/// <summary>
		/// Number of qualifying hands; the numerator is incremented only after this one, so it can
		/// never exceed it.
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
				|| playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers
				|| !playerhand.CouldThreeBet)
			{
				// A hand that fails any of the three tests leaves both counters untouched.
				return;
			}

			// Denominator
			System.Threading.Interlocked.Increment(ref _denominatorVal);
			// The denominator is already counted here, so a qualifying hand that fails this prefix
			// test still lowers the ratio.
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
				return "CORSC";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "ND1260 #3a";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Raise% on Cutoff when 1Raiser on CutOff";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Squeeze;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "1260 #3a";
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
				// For 3 hits over 12 hands this gives 0.25; with no qualifying hands it returns
				// decimal.MinValue rather than dividing by zero.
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
		public StatCORSCLPFR() : base()
		{

		}

		public override object Clone()
		{
			// The copy starts with both counters at zero; counts gathered so far are not carried
			// over.
			return new StatCORSCLPFR();
		}
	}
}
