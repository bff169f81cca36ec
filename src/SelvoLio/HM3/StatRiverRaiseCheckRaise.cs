/*
 * Measures how often the player re-raises on the river after being check-raised. A hand counts
 * only when the player faces a raise, a check-raise occurred, and stack sizes still allow a second
 * raise; hands where the player re-raised also add to the numerator. Both counters are bumped with
 * Interlocked, so concurrent ProcessPlayerHand calls on one instance keep every increment, and
 * Clone returns a new instance with zeroed counts.
 */
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
	public class StatRiverRaiseCheckRaise : StatBase
	{
		private int _countCheckRiver = 0;
		private int _countBetRiver = 0;
		private int _countBetGotCheckRaised = 0;
		private int _countReRaise = 0;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			// All three conditions must hold. A hand where stacks leave no room for another raise
			// stays out of the denominator, so it cannot pull the ratio down.
			if (playerhand.RiverFacingRaise && playerhand.RiverCheckRaiseOccured && !playerhand.NoRiverSecondRaisePossibleDueToStackSizes)
			{
				Interlocked.Increment(ref _countBetGotCheckRaised);

				if (playerhand.RiverRaiseVsCheckRaise)
				{
					Interlocked.Increment(ref _countReRaise);
				}
			}
		}

		public override string Header
		{
			get
			{ 
				return LanguageMap.translateString(323192);/* River raise vs checkraise % */
			}
		}

		public override string SearchTerms
		{
			get
			{
				return LanguageMap.translateString(323246);/* `!roR&CR&PCBtF~`!roR&CR */
			}
		}
		public override string UserStatname
		{
			get
			{
				return LanguageMap.translateString(323492);/* River raise vs checkraise % */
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
				return LanguageMap.translateString(323540);/* 160.8 */
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return LanguageMap.translateString(323550);/* %Rr vs checkraised this hand */
			}
		}
		public override string MouseOverText { get { return ""; } }

		public override object Value
		{
			get 
			{
				if (_countBetGotCheckRaised > 0)
				{
					// Example: 3 re-raises out of 12 qualifying hands gives 0.25 as a double. With
					// no qualifying hands, double.MinValue is returned instead of dividing by
					// zero.
					return ((double)_countReRaise / (double)_countBetGotCheckRaised);
				}
				else
				{
					return double.MinValue;
				}
			}
		}

		public override object Denominator
		{
			get
			{
				return _countBetGotCheckRaised;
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
			return new StatRiverRaiseCheckRaise();
		}
	}
}
