/*
 * Measures how often the player bets the turn in spots where the code sees an opportunity after an
 * opponent's checked continuation bet. An opportunity is a hand with either
 * OpponentCheckedTurnContinuationBetAndPlayerIsInPosition or
 * OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition set. A bet is an opportunity hand
 * that also has BetTurn. Value is bets over opportunities, and Denominator returns the opportunity
 * count.
 */
using SelvoLio.HM3;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SelvoLio.HM2
{
	using LeakBuster2NL.Common;
	
	public class StatTurnBetVsMissedCBet : StatBase
	{
		/// <summary>
		/// Hands meeting either of the two checked-continuation-bet conditions. This is the divisor
		/// of Value and is returned by Denominator.
		/// </summary>
		private int _opportunityCount;
		/// <summary>
		/// Turn bets made within those opportunities only, so this never exceeds _opportunityCount.
		/// </summary>
		private int _betCount;
		/// <summary>
		/// Processes the player hand.
		/// </summary>
		/// <param name="playerhand">The playerhand to process.</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// A hand is an opportunity if either flag is set. A hand with both flags set is still
			// counted only once.
			if (!(playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition || playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition))
			{
				return;
			}
			Interlocked.Increment(ref this._opportunityCount);
			// BetTurn is checked only after the opportunity has been counted, so a turn bet
			// outside these spots affects neither counter.
			if (!playerhand.BetTurn)
			{
				return;
			}
			Interlocked.Increment(ref this._betCount);
		}

		/// <summary>
		/// The header for this stat
		/// </summary>
		public override string Header
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "BetVsMissedCBet";
			}
		}
		
		public override string SearchTerms
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Bet after missed flop cbet";
			}
		}
		
		public override string UserStatname
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return "Bets after Missed Flop Cbet";
			}
		}
		
		public override StatCategories Category
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsMissedCbet;
			}
		}
        public override string NumericalSortKey1
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "Count";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return "% we barrel turn after missed flop cbet";
            }
        }
        public override string MouseOverText
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // No tooltip detail is provided, unlike the bet-size stats, which show their
                // divisor.
                return "";
            }
        }
		/// <remarks>Value is defined as cbet missed and bet barreled divided by the number of times we could barrel.</remarks>
		public override object Value
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				// Returns decimal.MinValue when there were no opportunities. For example, 6 bets
				// in 8 opportunities gives 0.75.
				return _opportunityCount > 0 ? (decimal)_betCount * 1.0m / _opportunityCount : decimal.MinValue;
			}
		}

		public override object Denominator {
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return _opportunityCount;
			}
		}
		public override StatAggregators Aggregator {
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}
		
		public override StatDataTypes DataType {
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A clone of this instance</returns>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a new instance with zeroed counters instead of copying the tallies.
			return new StatTurnBetVsMissedCBet();
		}
	}
}
