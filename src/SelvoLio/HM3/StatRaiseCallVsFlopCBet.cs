using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Rate at which a player facing a flop continuation bet, and betting or raising on the flop
	/// without checking, has flop actions starting with a given prefix.
	/// </summary>
	public class StatRaiseCallVsFlopCBet : StatBase
	{
		/// <summary>
		/// Counts qualifying hands; the denominator of the rate.
		/// </summary>
		private int myTotalBetRaiseVsActor;
		/// <summary>
		/// Counts qualifying hands whose flop actions start with the prefix; the numerator.
		/// </summary>
		private int myTotalBetRaiseVsActorWins;

		/// <summary>
		/// Take values from HM3PlayerHand to calculate the StatBase. This is called for every roll-up of ever session of every poker room in the set.
		/// </summary>
		/// <param name="playerhand">HM3PlayerHand's to be processed. Check the HM3PlayerHand page on the Wiki for all values available to this function. This is usually one HM3PlayerHand record, but can sometimes be more.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Requires facing a flop continuation bet, a bet or raise on the flop and no flop
			// check, with at least two flop actions recorded.
			if (!playerhand.FacingFlopContinuationBet || 
			    !playerhand.BetOrRaisedFlop || playerhand.CheckFlop || 
			    playerhand.FlopActionsString.Length <= 1)
				return;

			// Counted before the prefix test so every qualifying hand enters the denominator.
			Interlocked.Increment(ref myTotalBetRaiseVsActor);

			// Hands without the prefix stay in the denominator only.
			if (!playerhand.FlopActionsString.StartsWith(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(110950)))
				return;

			Interlocked.Increment(ref myTotalBetRaiseVsActorWins);
		}

		/// <summary>
		/// The column header for the stat.
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278680);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278716);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278798);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(134196);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278798);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278798);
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
				// For 2 of 8 qualifying hands this gives 0.25; with none Decimal.MinValue marks
				// that there is no value.
				return myTotalBetRaiseVsActor > 0 ? (decimal)myTotalBetRaiseVsActorWins * 1.0M / (Decimal)myTotalBetRaiseVsActor : Decimal.MinValue;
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
				return myTotalBetRaiseVsActor;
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
			return new StatRaiseCallVsFlopCBet();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRaiseCallVsFlopCBet()
		{
		}
	}
}
