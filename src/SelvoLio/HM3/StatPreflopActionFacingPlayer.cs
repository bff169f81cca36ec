using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Labels each hand with the preflop situation the player faced, shown as text and never
	/// aggregated.
	/// </summary>
	public class StatPreflopActionFacingPlayer : StatBase
	{
		/// <summary>
		/// Holds the label of the last hand processed; starts empty so a hand never processed shows
		/// no label.
		/// </summary>
		private string mValue;

		/// <summary>
		/// Take values from HM3PlayerHand to calculate the StatBase. This is called for every roll-up of ever session of every poker room in the set.
		/// </summary>
		/// <param name="playerhand">HM3PlayerHand's to be processed. Check the HM3PlayerHand page on the Wiki for all values available to this function. This is usually one HM3PlayerHand record, but can sometimes be more.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A situation with no case here leaves the label from the previous hand unchanged,
			// because nothing resets it before the switch.
			switch (playerhand.PreFlopActionFacingPlayer)
			{
				// Only the enum values listed get a label; each maps to exactly one fixed string.
				case PreflopActionFacingPlayerType.FoldedToPlayerInBigBlind:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276774);
					break;
				case PreflopActionFacingPlayerType.Unopened:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276808);
					break;
				case PreflopActionFacingPlayerType.OneLimper:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276834);
					break;
				case PreflopActionFacingPlayerType.TwoOrMoreLimpers:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276860);
					break;
				case PreflopActionFacingPlayerType.Raiser:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276890);
					break;
				case PreflopActionFacingPlayerType.RaiserPlusCallers:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276912);
					break;
				case PreflopActionFacingPlayerType.TwoOrMoreRaisers:
					mValue = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276958);
					break;
			}
		}

		/// <summary>
		/// The column header for the stat.
		/// </summary>
		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276988);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277032);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(276988);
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
				return StatCategories.General;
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468);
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
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(277136);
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
				// No per-cell pop-up for this stat, since the empty string suppresses it.
				return "";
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
				// Returns the text label directly; with DataType Text the grid sorts it as a
				// string, not a number.
				return mValue;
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
				// Null because a text label has no denominator to divide by.
				return null;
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
				// None, since labels from different hands cannot be averaged or summed.
				return StatAggregators.None;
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
				return StatDataTypes.Text;
			}
		}

		/// <summary>
		/// Override this and make a copy of the current object with a new instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// Returns a fresh instance with an empty label rather than copying state, so each
			// clone starts a new hand.
			return new StatPreflopActionFacingPlayer();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatPreflopActionFacingPlayer()
		{
			// Empty rather than null so Value shows a blank cell instead of no value.
			mValue = "";
		}
	}
}
