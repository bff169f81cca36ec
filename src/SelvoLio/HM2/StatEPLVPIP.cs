/*
 * Measures how often a player in early position voluntarily puts money in the pot when facing one
 * or more limpers. Each hand that passes the position and limper filter in ProcessPlayerHand adds
 * an attempt, and a hand flagged DidVPIP also adds to vpips. Value, Denominator and MouseOverText
 * report from these two counters.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPLVPIP : StatBase
    {
        private int attempts = 0;
        private int vpips = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.EarlyPosition || (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
                return;
            // The increment is atomic, so concurrent hand processing loses no counts.
            Interlocked.Increment(ref attempts);
            // Unlike StatEPLPFR, no stack-size filter applies here, and the hand's DidVPIP flag
            // decides the count rather than the action string.
            if (!playerhand.DidVPIP)
                return;
            Interlocked.Increment(ref vpips);
        }

        public override string Header
        {
            get { return "vLVPIP EP"; }
        }

        public override string SearchTerms
        {
            get { return "vLVPIP EP"; }
        }

        public override string UserStatname
        {
            get { return "EPLVPIP"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsLimpers; }
        }

        public override string NumericalSortKey1
        {
            get { return "0114"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Voluntarily put money in Pot Vs. Limpers in Early Position. Example: villain in EP limps first in, you just call. Attempts= 1 or more limps in front. Percentage Calculation= Number of Voluntary Calls / Number of Attempts."; }
        }

        public override string MouseOverText
        {
            get { return "Attempts: " + attempts.ToString() + "     VPIP: " + vpips.ToString(); }
        }

        public override object Value
        {
            // For example, 8 vpips out of 16 attempts gives 0.5m, and zero attempts gives
            // decimal.MinValue.
            get { return (attempts > 0) ? ((decimal)vpips * 1.0m / (decimal)attempts) : decimal.MinValue; }
        }

        public override object Denominator
        {
            get { return attempts; }
        }

        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // Creates a new instance starting from zero counts.
            return (new StatEPLVPIP());
        }
    }
}
