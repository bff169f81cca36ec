/*
 * Measures how often the player raises a river bet, counting only hands where they did not check
 * the river and stacks still allow a first raise. ProcessPlayerHand filters each hand and bumps
 * two counters with Interlocked. Value, Denominator and MouseOverText read those counters back,
 * and Clone gives an empty instance for a new tally.
 */
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
	public class StatRiverRaiseInPosition : StatBase
	{
		private int _count = 0;
		private int _raiseCount = 0;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// Hands in which the player checked the river are skipped before any counting, so they
			// enter neither count.
			if (!playerhand.CheckRiver)
			{        
				// Spots where stack sizes rule out a raise are left out, so a short stack is not
				// counted as a declined raise.
				if (playerhand.RiverFacingBet && !playerhand.NoRiverFirstRaisePossibleDueToStackSizes)
				{
					Interlocked.Increment(ref _count);

					if (playerhand.RiverFacingBetRaise)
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
				return LanguageMap.translateString(323668);/* Rvr Raise IP % */
			}
		}

		public override string SearchTerms
		{
			get
			{
				return LanguageMap.translateString(323716);/* `!roR&IP`!RoR&IP */
			}
		}
		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(323882);/* River Raise % in position */
			}
		}
		public override StatCategories Category
		{
			get
			{
				return StatCategories.River;
			}
		}

		public override string NumericalSortKey1
		{
			get 
			{ 
				return LanguageMap.translateString(323914);/* 159.92 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(323924);/* %Rr when this hand we are on River & facing a bet in position */
			}
		}
		public override string MouseOverText
		{
			get
			{				
				// Puts the raw denominator and numerator beside the ratio; 2 raises in 40 spots
				// would show both 40 and 2.
				return LanguageMap.translateString(308282)/* Total count = */ + _count.ToString() + LanguageMap.translateString(324030)/* ; Count in RiverFacingBetRaise = */ + _raiseCount.ToString();
			}
		}

		public override object Value
		{
			get 
			{
				// Example: 2 raises in 40 spots gives 0.05. With no spots the result is decimal.MinValue.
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
			return new StatRiverRaiseInPosition();
		}
	}
}
