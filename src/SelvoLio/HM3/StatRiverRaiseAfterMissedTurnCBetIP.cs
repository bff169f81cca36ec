using System;
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
	/// <summary>
	/// Counts river spots facing a bet after the player checked the turn when a turn continuation
	/// bet was possible, and the share of those spots the player opened with a raise.
	/// </summary>
	public class StatRiverRaiseAfterMissedTurnCBetIP : StatBase
	{
		private int _count = 0;
		private int _raiseCount = 0;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// A TurnActionsString of length 1 means the check was the player's only turn action,
			// so hands where the player checked and then acted again on the turn are left out.
			if (playerhand.TurnContinuationBetPossible && playerhand.CheckTurn && playerhand.TurnActionsString.Length == 1)
			{
				// Spots where stacks left no room for a first raise are left out of both counts,
				// so hands where raising was impossible do not pull the percentage down.
				if (playerhand.RiverFacingBet && !playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
				{
					Interlocked.Increment(ref _count);
				
					// Only the first river action decides here; a raise later in the action string
					// does not count.
					if (playerhand.RiverActionsString.StartsWith(LanguageMap.translateString(4500))/* Raises */)
					{						
						Interlocked.Increment(ref _raiseCount);						
					}
				}
			}
		}

		public override string Header
		{
			get
			{ 
				return LanguageMap.translateString(322572);/* Rvr Raise vs missed Tn Cb IP */
			}
		}

		public override string SearchTerms
		{
			get
			{
				return LanguageMap.translateString(322624);/* `!roR&MblTrIP`!roT&MC`!RcB */
			}
		}

		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(322926);/* River raise% vs missed Turn Cbet IP */
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.General;
			}
		}

		public override string NumericalSortKey1
		{
			get 
			{ 
				return LanguageMap.translateString(323000);/* 160.03 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(323014);/* % of times River Raised (min 1 bet to respond to) when on River when VPIP & Missed Turn Cbet IP this Hand */
			}
		}
		public override string MouseOverText { get { return ""; } }

		public override object Value
		{
			get 
			{
				// Example: 3 raises in 12 spots gives 0.25. With no spots the result is decimal.MinValue,
				// the no-data marker.
				if (_count > 0)
				{
					return ((decimal)_raiseCount / (decimal)_count);
				}
				else
				{
					return decimal.MinValue;
				}
			}
		}

		public override object Denominator
		{
			get
			{
				return _count;
			}
		}


		public override StatAggregators Aggregator
		{
			get { return StatAggregators.Average; }
		}

		public override StatDataTypes DataType
		{
			get { return StatDataTypes.Percentage; }
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override object Clone()
		{
			// Clone returns a fresh instance with zero counts; no counts are carried over.
			return new StatRiverRaiseAfterMissedTurnCBetIP();
		}
	}
}
