/*
 * Measures how often a player who checked the turn and then faced a turn continuation bet raises
 * it, in pots that were three-bet but not four-bet. ProcessPlayerHand rejects hands that fail the
 * preflop and turn filter. It then counts a turn response as an opportunity, and a raise as an
 * attempt, only when stacks still allowed a raise. Value divides the two counters. Unlike the
 * limper stats, MouseOverText is a fixed sentence with no counts.
 */
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	public class StatCheckRaiseVsTurnCBetThreeBetPotOOP : StatBase
	{
		/// <summary>
		/// Qualifying hands where the player folded, called or raised the turn c-bet and stacks
		/// allowed a raise.
		/// </summary>
		private int _numT3SawFullFlop;

		/// <summary>
		/// Qualifying hands where the turn c-bet was raised with stacks allowing it.
		/// </summary>
		private int _numTCheckRaiseFullFlop;

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check-raise vs turn c-bet, 3bet pot OOP";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "checkraise turn cbet vs turn bet 3 bet pot oop";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check raise vs turn continuation bet three bet pot oop";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "37020";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check-raise vs turn c-bet, 3bet pot OOP, debug info";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Check raise vs turn continuation bet three bet pot oop";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				object result;
				// Without any counted opportunity the sentinel decimal.MinValue is returned.
				if (_numT3SawFullFlop <= 0)
				{
					result = decimal.MinValue;
				}
				else
				{
					// Multiplying by the scale-1 decimal 1.0 gives a fraction: 2 check-raises over
					// 10 opportunities gives 0.2.
					result = (decimal)_numTCheckRaiseFullFlop * new decimal(10, 0, 0, false, 1) / (decimal)_numT3SawFullFlop;
				}
				return result;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _numT3SawFullFlop;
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
			// To continue, the hand must face a turn c-bet after a turn check, have a turn action
			// string of at least two characters, and involve no four-bet. The preflop string must
			// be at most two characters. The player must also have faced a three-bet, made one, or
			// had the chance to three-bet with a preflop action of exactly "f".
			if (!playerhand.FacingTurnContinuationBet || !playerhand.CheckTurn || playerhand.TurnActionsString.Length <= 1 || playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2 || !playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreFlopActionsString == "f")))
			{
				return;
			}
			// Hands passing the filter but showing no fold, call or raise to the c-bet are not
			// counted at all.
			if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
			{
				// When stacks left no room for a raise, the spot is dropped from the denominator,
				// because raising was not an option.
				if (!playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
				{
					Interlocked.Increment(ref _numT3SawFullFlop);
				}
			}
			// A raise is counted only when stack sizes kept the spot in the denominator, so
			// the numerator cannot exceed the denominator.
			if (playerhand.RaisedTurnContinuationBet && !playerhand.NoTurnSecondRaisePossibleDueToStackSizes)
			{
				Interlocked.Increment(ref _numTCheckRaiseFullFlop);
			}
		}

		/// <summary>
		/// Returns a new instance with zeroed counters; accumulated counts are not copied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatCheckRaiseVsTurnCBetThreeBetPotOOP();
		}
	}
}
