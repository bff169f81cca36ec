using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Share of all-ins won, counting a split pot as half a win.
	/// </summary>
	public class StatRacesWon : StatBase
	{
		/// <summary>
		/// Counts all-ins won outright, despite the name.
		/// </summary>
		private int myTieAmountWon;
		/// <summary>
		/// Counts split pots; each later counts as half a win.
		/// </summary>
		private int myHalfTieAmountWon;
		private int myTotalCount;

		/// <summary>
		/// Take values from HM3PlayerHand to calculate the StatBase. This is called for every roll-up of ever session of every poker room in the set.
		/// </summary>
		/// <param name="playerhand">HM3PlayerHand's to be processed. Check the HM3PlayerHand page on the Wiki for all values available to this function. This is usually one HM3PlayerHand record, but can sometimes be more.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Skips hands with no all-in street or no recorded equity, so they never enter the
			// denominator.
			if (playerhand.StreetWentAllIn == default(StreetType) ||
			    playerhand.EquityPctWhenAllIn == -1000)
				return;

			Interlocked.Increment(ref myTotalCount);

			// A pot counts as split when there is no winner name, or when the player's net result
			// plus stake plus rake equals half the final pot, rounded to cents.
			if (playerhand.WinningPlayerName != "" && 
			    Decimal.Round(playerhand.NetAmountWon + playerhand.TotalAmountWagered + playerhand.RakeAmount, 2) != Decimal.Round(playerhand.PotSizeAfterRiver / 2, 2)) // isn't a tie
			{
				// A hand that is not split but not won with a profit adds only to the total, as a
				// loss.
				if (playerhand.NetAmountWon > 0)
					Interlocked.Increment(ref myTieAmountWon);
			}
			else // is a tie
				Interlocked.Increment(ref myHalfTieAmountWon);
		}

		/// <summary>
		/// The column header for the stat.
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278296);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278322);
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
				// Shows wins as a decimal so halves survive; for example 3 outright wins and 1
				// split show as 3.5.
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278348) +
					((Decimal)myTieAmountWon + (Decimal)myHalfTieAmountWon / 2).ToString() +
					tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93160) + myTotalCount;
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
				// For 3 wins, 1 split and 5 all-ins this gives 3.5 / 5 = 0.7; with no all-ins
				// Decimal.MinValue marks that there is no value.
				return myTotalCount > 0 ? ((Decimal)myTieAmountWon + (Decimal)myHalfTieAmountWon / 2) / ((Decimal)myTotalCount) : Decimal.MinValue;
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
				// Total all-ins is returned so averages across groups can be weighted by it.
				return myTotalCount;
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
				return StatCategories.AllInEquity;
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
		/// Search Terms so user can search the table for this stat.
		/// </summary>
		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(278374);
			}
		}

		/// <summary>
		/// Override this and make a copy of the current object with a new instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatRacesWon();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatRacesWon()
		{
		}
	}
}
