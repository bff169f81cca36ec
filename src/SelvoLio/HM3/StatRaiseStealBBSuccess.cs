/*
 * Measures how often a big blind's three-bet against a steal ends the hand before the flop with a
 * single preflop action. ProcessPlayerHand tests each hand and updates an opportunities counter
 * and a successes counter, both shared by all callers of the instance. Value turns them into a
 * ratio and Denominator reports the opportunities. A clone starts from zero.
 */
namespace SelvoLio.HM3
{
	using tDcs4aLBWEVucwcxOhN;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public class StatRaiseStealBBSuccess : StatBase
	{
		private int opportunities;

		private int successes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Only big blind hands that faced a steal and three-bet count as opportunities; any
			// other hand leaves both counters unchanged.
			if (playerhand.Position != PositionType.BigBlind || !playerhand.FacingSteal || !playerhand.DidThreeBet)
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			// A success requires that the flop was not seen and that the preflop action string is
			// exactly one character long. A longer string, such as one where the player acted
			// again after the three-bet, does not count as a success.
			if (playerhand.SawFlop || playerhand.PreFlopActionsString.Length != 1)
			{
				return;
			}
			Interlocked.Increment(ref successes);
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(288488);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(288528);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 4 successes in 10 opportunities gives 0.4. With none it returns
				// decimal.MinValue.
				return (opportunities > 0) ? ((decimal)successes * 1.0m / (decimal)opportunities) : decimal.MinValue;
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

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.Steal;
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

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(288638);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRaiseStealBBSuccess();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseStealBBSuccess()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
