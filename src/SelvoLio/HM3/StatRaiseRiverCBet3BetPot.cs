/*
 * Measures raises of river continuation bets, limited to three-bet pots with no four-bet.
 * ProcessPlayerHand applies the pot filter and the stack-size filter, then counts an opportunity
 * and possibly a raise in counters shared across all callers of the instance. Value, Denominator
 * and MouseOverText all read those same counters. Clone returns a zeroed instance.
 */
namespace SelvoLio.HM3
{
	using tDcs4aLBWEVucwcxOhN;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public class StatRaiseRiverCBet3BetPot : StatBase
	{
		private int opportunities;

		private int raises;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A hand qualifies as a three-bet pot if the player faced or made a three-bet. It also
			// qualifies if the player could three-bet and the preflop action string equals one
			// fixed text. Any four-bet made or faced, or a preflop action string longer than two
			// characters, excludes the hand. The position tests drop hands where stack sizes leave
			// no raise: a second raise out of position, or a first raise in position.
			if (!playerhand.FacingRiverContinuationBet || (!playerhand.FacingPreFlopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreFlopActionsString == lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110432))) || (playerhand.OutOfPositionOnRiver && playerhand.NoRiverSecondRaisePossibleDueToStackSizes) || (playerhand.InPositionOnRiver && playerhand.NoRiverFirstRaisePossibleDueToStackSizes) || (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2)))
			{
				return;
			}
			// Atomic, so concurrent hands on one instance are not lost.
			Interlocked.Increment(ref opportunities);
			if (!playerhand.RaisedRiverContinuationBet)
			{
				return;
			}
			Interlocked.Increment(ref raises);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286814);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286874);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287220);
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.ThreeBetPots;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287272);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287282);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses different text between the two counts than the other river continuation-bet
				// stats, but the same two counters.
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(128150) + opportunities + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(228170) + raises;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 1 raise out of 4 opportunities gives 0.25. With none it returns
				// decimal.MinValue.
				return (opportunities > 0) ? ((decimal)raises * 1.0m / (decimal)opportunities) : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return opportunities;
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
		public override object Clone()
		{
			return new StatRaiseRiverCBet3BetPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseRiverCBet3BetPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
