/*
 * Tracks how often a player raises a river continuation bet when raising is open to them. Each
 * call to ProcessPlayerHand may add one opportunity and, for the same hand, one raise, using two
 * counters shared by everyone who uses the instance. Value turns these counters into a ratio, and
 * MouseOverText puts both raw counts into its text. A clone always starts again from zero.
 */
namespace SelvoLio.HM3
{
	using tDcs4aLBWEVucwcxOhN;
	using System.Runtime.CompilerServices;
	using System.Threading;

	public class StatRaiseRiverCBet : StatBase
	{
		private int opportunities;

		private int raises;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Hands where stack sizes rule out the raise are dropped. Out of position this means a
			// second raise; in position it means a first raise. Hands that fit neither position
			// test pass through as long as a river continuation bet was faced.
			if (!playerhand.FacingRiverContinuationBet || (playerhand.OutOfPositionOnRiver && playerhand.NoRiverSecondRaisePossibleDueToStackSizes) || (playerhand.InPositionOnRiver && playerhand.NoRiverFirstRaisePossibleDueToStackSizes))
			{
				return;
			}
			Interlocked.Increment(ref opportunities);
			// Raises are counted only among hands that already counted as opportunities, so the
			// ratio stays within 0 to 1.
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
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286286);
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286322);
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286564);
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
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286596);
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286606);
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Built from the current counts on every read, so it changes as more hands are
				// processed.
				return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(128150) + opportunities + lypW9YLunjHhLnZY06o.U8G9dPAPRkg(286752) + raises;
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For example, 2 raises out of 8 opportunities gives 0.25. Zero opportunities
				// gives decimal.MinValue.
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
			return new StatRaiseRiverCBet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseRiverCBet()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
