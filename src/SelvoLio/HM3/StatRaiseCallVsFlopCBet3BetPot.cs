using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Same rate as the flop continuation bet stat, limited to pots where the player three-bet or
	/// faced a three-bet preflop.
	/// </summary>
	public class StatRaiseCallVsFlopCBet3BetPot : StatBase
	{
		/// <summary>
		/// Qualifying hands; the denominator.
		/// </summary>
		private int myTotalCount;
		/// <summary>
		/// Qualifying hands whose flop actions start with the prefix; the numerator.
		/// </summary>
		private int myWinCount;

		/// <summary>
		/// Take values from HM3PlayerHand to calculate the StatBase. This is called for every roll-up of ever session of every poker room in the set.
		/// </summary>
		/// <param name="playerhand">HM3PlayerHand's to be processed. Check the HM3PlayerHand page on the Wiki for all values available to this function. This is usually one HM3PlayerHand record, but can sometimes be more.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Same tests as the plain version, plus the three-bet condition, so its hands are a
			// subset of that stat's.
			if (!playerhand.FacingFlopContinuationBet || 
			    !(playerhand.DidThreeBet || playerhand.FacingPreFlopThreeBet) ||
			    !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || 
			    playerhand.FlopActionsString.Length <= 1)
				return;

			// Counted before the prefix test so every qualifying hand enters the denominator.
			Interlocked.Increment(ref myTotalCount);

			// Uses the same prefix as the plain version so the two rates compare directly.
			if (!playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110950)))
				return;

			Interlocked.Increment(ref myWinCount);
		}

		/// <summary>
		/// The column header for the stat.
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278848);
			}
		}

		/// <summary>
		/// Search Terms so user can search the table for this stat.
		/// </summary>
		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278902);
			}
		}

		/// <summary>
		/// Usually the same as Header, but you can have them differ.
		/// </summary>
		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(279028);
			}
		}

		/// <summary>
		/// Which of the tables in the Hold'em Manager 3 GUI should this stat be available? Multiple Categories by ORing them together.
		/// </summary>
		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		/// <summary>
		/// If non-zero length string, then the stat is available in reports with the specified Numerical Sort Key. This stat will be inserted alphabetically within the specified Numerical Sort Key, and can be shown on grid reports, chart reports, trend reports and Hand and Session overviews.
		/// </summary>
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(146706);
			}
		}

		/// <summary>
		/// Mouse over text that pops up when hovering the mouse over this stat. If an empty string, then no mouse over text will appear.
		/// </summary>
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(279102);
			}
		}

		/// <summary>
		/// Mouse over text that pops up when hovering the mouse over a cell within this stat in a report. If an empty string, then no mouse over text with pop up.
		/// </summary>
		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(279170);
			}
		}

		/// <summary>
		/// The value to display within this stat on the report or table. If it returns null, then no value will be displayed. This can contain a string format specifier and/or string formatting by overriding this function on the derived class if not using DefaultStringFormat.
		/// </summary>
		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// For 1 of 4 qualifying hands this gives 0.25; with none Decimal.MinValue marks
				// that there is no value.
				return myTotalCount > 0 ? (decimal)myWinCount * 1.0M / (Decimal)myTotalCount : Decimal.MinValue;
			}
		}

		/// <summary>
		/// The denominator for more complex percentage type statistics.
		/// </summary>
		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The qualifying count is returned so averaging can weight groups by it.
				return myTotalCount;
			}
		}

		/// <summary>
		/// Describes how the stat should be aggregated. StatAggregators.Bespoke refers to stats not aggregated by SQL directly, and should be used for all complex stats. If you choose StatAggregators.Bespoke, you need to either create a new list for aggregating these stat values, of Get the Data in the SQL and aggregate in the code. If have specified Bespoke, please refer to the Section on creating a bespoke Stat Aggregator on the Wiki for more details.
		/// </summary>
		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		/// <summary>
		/// Describes how the stat will be displayed within grids and available Sort Options.
		/// </summary>
		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		/// <summary>
		/// Override this and make a copy of the current object with a new instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRaiseCallVsFlopCBet3BetPot();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseCallVsFlopCBet3BetPot()
		{
		}
	}
}
