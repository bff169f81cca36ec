/*
 * Counts flop hands where the player bet or raised preflop-raised pots while facing a continuation
 * bet, and how many of those began their flop actions with a fixed prefix. ProcessPlayerHand is
 * called once per hand and updates two counters held by the instance and shared by all its
 * callers. Value and Denominator read those counters, so they reflect only the hands processed so
 * far. Clone starts a new instance at zero rather than copying the counts.
 */
namespace SelvoLio.HM3
{
	using tDcs4aLBWEVucwcxOhN;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public class StatRaiseRaiseVsFlopCBetRaisedPot : StatBase
	{
		private int opportunities;

		/// <summary>
		/// Raised only after opportunities has been, so it can never exceed opportunities.
		/// </summary>
		private int raises;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// The hand is excluded if it does not face a flop continuation bet, or if all four
			// preflop tests hold together (no preflop raise, not facing Raiser or
			// RaiserPlusCallers, and at most one preflop action character), since && binds tighter
			// than ||. It is also excluded if the player did not bet or raise the flop, checked
			// it, has fewer than two flop action characters, or made or faced a three-bet or
			// four-bet.
			if (!playerhand.FacingFlopContinuationBet || (!playerhand.DidPfr && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser && playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers && playerhand.PreFlopActionsString.Length <= 1 || (!playerhand.BetOrRaisedFlop || playerhand.CheckFlop || playerhand.FlopActionsString.Length <= 1 || playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet || playerhand.DidFourBet || playerhand.FacingPreFlopFourBet)))
			{
				return;
			}
			// Interlocked keeps the count exact when several threads feed hands to one instance.
			Interlocked.Increment(ref opportunities);
			// A qualifying hand counts as a raise only when its flop action string begins with the
			// fixed text returned for this id. The overload used compares with the current
			// culture.
			if (!playerhand.FlopActionsString.StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(118050)))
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
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(285912);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(285956);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286064);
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
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286138);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286198);
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns a fraction, for example 3 raises in 12 opportunities gives 0.25. With no
				// opportunities it returns decimal.MinValue instead of dividing by zero.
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
			// Returns a fresh instance, so the counts of this one are not carried over.
			return new StatRaiseRaiseVsFlopCBetRaisedPot();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseRaiseVsFlopCBetRaisedPot()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
