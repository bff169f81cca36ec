/*
 * Counts hands flagged IsHandPlayable and reports that raw count as the value. It is not a ratio
 * like the other stats: it has a null denominator, is combined by summing and is marked as a
 * count.
 */
namespace SelvoLio.HM3
{
	public class StatTotalPlayableHands : StatBase
	{
		private int StatTotalPlayableHandsCount;
		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if (playerhand.IsHandPlayable)
			{
				// The atomic increment makes each concurrent ProcessPlayerHand call add exactly
				// one.
				System.Threading.Interlocked.Increment(ref StatTotalPlayableHandsCount);
			}
		}

		public override string Header
		{
			get
			{
				return StringTable.Get(357648);
			}
		}
		public override string SearchTerms
		{
			get
			{
				return StringTable.Get(357680);
			}
		}
		public override string UserStatname
		{
			get
			{
				return StringTable.Get(357766);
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
				return StringTable.Get(357798);
			}
		}
		public override string HeaderMouseOverText
		{
			get
			{
				return StringTable.Get(357810);
			}
		}
		public override string MouseOverText
		{
			get
			{
				return "";
			}
		}
		public override object Value
		{
			get
			{
				// The int is returned boxed as an object, with no division and no empty-case
				// marker, so zero playable hands simply gives 0.
				return StatTotalPlayableHandsCount;
			}
		}
		public override object Denominator
		{
			get
			{
				return null;
			}
		}
		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Sum;
			}
		}
		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Count;
			}
		}
		public override object Clone()
		{
			// Returns a new instance that starts counting from zero.
			return new StatTotalPlayableHands();
		}
		public StatTotalPlayableHands()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
		}
	}
}
