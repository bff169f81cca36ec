/*
 * Counts river continuation bets the player faced without having checked the river, and how many
 * of those the player raised. ProcessPlayerHand filters each hand and updates two counters that
 * the instance shares with all its callers. Value divides raises by opportunities, and Denominator
 * reports opportunities on its own. Clone does not copy the counts.
 */
namespace SelvoLio.HM3
{
	using tDcs4aLBWEVucwcxOhN;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public class StatRaiseRiverCBetIP : StatBase
	{
		private int opportunities;

		private int raises;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Only CheckRiver separates this stat from the out-of-position one, and here any river
			// check excludes the hand. Hands where stack sizes leave no first raise are also left
			// out, so the ratio counts only spots where raising was possible.
			if (!playerhand.FacingRiverContinuationBet || playerhand.CheckRiver || playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			if (!playerhand.RaisedRiverContinuationBet)
			{
				return;
			}
			// Reached only for qualifying hands that raised the continuation bet, so raises never
			// exceeds opportunities.
			Interlocked.Increment(ref raises);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287456);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287498);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287768);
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
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287806);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287820);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(128150) + opportunities + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286752) + raises;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 5 raises out of 20 opportunities gives 0.25. Zero opportunities
				// gives decimal.MinValue, not an exception.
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
			// A new instance with both counters at zero.
			return new StatRaiseRiverCBetIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseRiverCBetIP()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
