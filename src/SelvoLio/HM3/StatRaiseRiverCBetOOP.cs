/*
 * Counts river continuation bets faced after the player checked the river, and how many of those
 * were raised. ProcessPlayerHand filters each hand, then updates two counters held by the instance
 * for all its callers. The ratio comes from Value, and the raw counts appear in MouseOverText.
 * Clone starts again from zero.
 */
namespace SelvoLio.HM3
{
	using tDcs4aLBWEVucwcxOhN;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public class StatRaiseRiverCBetOOP : StatBase
	{
		private int opportunities;

		private int raises;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// This filter mirrors the in-position stat. Here the player must have checked the
			// river, and the hand is dropped when stack sizes leave no second raise, because a
			// check followed by a raise would be that second raise.
			if (!playerhand.FacingRiverContinuationBet || !playerhand.CheckRiver || playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			if (!playerhand.RaisedRiverContinuationBet)
			{
				return;
			}
			// Counted only after the opportunity, so raises stays at or below opportunities.
			Interlocked.Increment(ref raises);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287940);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(287984);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(288262);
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
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(288314);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(288354);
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
				// For example, 3 raises out of 6 opportunities gives 0.5. Zero opportunities gives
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
			return new StatRaiseRiverCBetOOP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseRiverCBetOOP()
		{
			// Called on every construction, including through Clone.
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
