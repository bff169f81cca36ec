/*
 * Measures how often the button voluntarily enters a pot that was unopened when action reached it,
 * as a fraction of all such button hands. ProcessPlayerHand updates two counters with atomic
 * increments, and the property getters read them. The other members return fixed display labels
 * and classification.
 */
using SelvoLio.HM3;
using HandHistories.Objects.Hand;

using HandHistories.Objects.Cards;
namespace SelvoLio.HM2
{
	public class StatBTUOVPIP : StatBase
	{
		private int _denominator;
		private int _numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// No stack-size exclusion applies here, so every unopened button hand enters the
			// denominator.
			if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened)
            {
                System.Threading.Interlocked.Increment(ref _denominator);

                if (playerhand.DidVPIP)
                {
                    System.Threading.Interlocked.Increment(ref _numerator);
                }
			}
		}

		public override string Header
		{
			get
			{
				return "BTUOpen-VPIP";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
                return "BTUOpen-VPIP: btn Raising from folded Unopened pot";
			}
		}

		public override string MouseOverText
		{
			get
			{
                return "BTN vs UTG+2 Folded vpip if opener. " + _denominator.ToString() + " Occurrences.  " + _numerator.ToString(); ;
			}
		}
		public override object Value
		{
			get
			{
				// Returns the raw fraction, not scaled by 100: 5 VPIP hands out of 20 give 0.25m.
				// Zero hands yield the decimal.MinValue sentinel.
				return _denominator > 0 ? ((decimal)_numerator * 1.0m / (decimal)_denominator) : decimal.MinValue;
			}
		}
		public override object Denominator
		{
			get
			{
				return _denominator;
			}
		}
		public override StatCategories Category
		{
            get
            {
                return StatCategories.General;
            }
		}
		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}
		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		public override string SearchTerms
		{
			get
			{
                return "BTN vs UTG+2 Min Raise -@- Flop";
			}
		}

		public override object Clone()
		{
			return new StatBTUOVPIP();
		}
	}
}
