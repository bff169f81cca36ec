/*
 * Records, as text, the table position the player held in the most recently processed hand. Each
 * ProcessPlayerHand call overwrites the single stored label, so the order in which hands arrive
 * decides the result, and nothing accumulates across hands. The getters expose that label as a
 * text value with no denominator or aggregation, and select the position sort comparer.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM3
{
    /// <summary>
    /// Stat class
    /// </summary>
    public class StatPosition : StatBase
	{
		#region Local Fields (1) 

		/// <summary>
		/// Label for the last processed hand's position; it is empty until a hand is processed.
		/// </summary>
		private string _myPosition;

		#endregion Local Fields 
        #region Constructors (1) 

        public StatPosition()
        {
		    this._myPosition =  String.Empty;
        }

        #endregion Constructors 
        #region Instance Methods (1) 

        /// <summary>
        /// Maps each listed PositionType to its HM3Constants label; any position not listed here
        /// resets the label to empty rather than keeping the previous hand's value.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
			// StatPosition
			if (playerhand.Position == PositionType.BigBlind)
			{
				this._myPosition = HM3Constants.BB;
			}
			else if (playerhand.Position == PositionType.SmallBlind)
			{
				this._myPosition = HM3Constants.SB;
			}
			else if (playerhand.Position == PositionType.EarlyPosition)
			{
				// EarlyPosition is reported with the UTG label.
				this._myPosition = HM3Constants.UTG;
			}
			else if (playerhand.Position == PositionType.MiddlePosition)
			{
				this._myPosition = HM3Constants.MP;
			}
			else if (playerhand.Position == PositionType.Cutoff)
			{
				this._myPosition = HM3Constants.CO;
			}
			else if (playerhand.Position == PositionType.Button)
			{
				this._myPosition = HM3Constants.BU;
			}
			else
			{
				this._myPosition = string.Empty;
			}
        }

        #endregion Instance Methods 

		#region Instance Properties (12) 

		public override string Header
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatsLanguage.StatName_Position; }
		}
		public override string SearchTerms
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return Searchterms.Position1; }
		}

		public override string UserStatname
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatsLanguage.StatName_Position; }
		}
		public override StatCategories Category
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.General; }
		}
		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.Xsl_stats_general_key; }
		}
		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatsLanguage.StatName_PositionMouseover; }
		}
		public override string MouseOverText
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return string.Empty; }
		}
		/// <summary>
		/// Returns the stored label string, not a number, matching the Text data type below.
		/// </summary>
		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this._myPosition; }
		}
		/// <summary>
		/// A null denominator, since a single label has no sample count.
		/// </summary>
		public override object Denominator
		{
	    	[MethodImpl(MethodImplOptions.NoInlining)]
	    	get { return null; }
		}
		/// <summary>
		/// A position label cannot be averaged, so no aggregator is declared.
		/// </summary>
		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StatAggregators.None; }
		}
		public override StatDataTypes DataType
		{
    		[MethodImpl(MethodImplOptions.NoInlining)]
    		get { return StatDataTypes.Text; }
		}
		public override StatSortComparers SortComparer
		{
    		[MethodImpl(MethodImplOptions.NoInlining)]
    		get { return StatSortComparers.Position; }
		}

		#endregion Instance Properties 
		#region Public Methods (1) 

		/// <summary>
		/// The new instance starts with an empty label rather than the current one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatPosition();
		}

		#endregion Public Methods 
    }
}
