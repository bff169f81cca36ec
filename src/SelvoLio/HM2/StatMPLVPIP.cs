/*
 * Measures how often a middle-position player puts money in voluntarily with one or more limpers
 * ahead, as a percentage stat. ProcessPlayerHand filters each hand, counts an opportunity, and
 * counts a time when DidVPIP is set. Both counters are bumped with Interlocked. Unlike the
 * raise-versus-limpers stat, it has no stack-size exclusion, and success comes from DidVPIP rather
 * than from the action string.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPLVPIP : StatBase
    {
        int opportunities;
        int numtimes;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Only the position and the action facing the player filter hands here.
            if (playerhand.Position != PositionType.MiddlePosition ||
                (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper
                    && playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.TwoOrMoreLimpers))
            {
                return;
            }

            // Counted before DidVPIP is read, so limped pots the player folded still enter the
            // denominator.
            Interlocked.Increment(ref opportunities);

            if (!playerhand.DidVPIP)
            {
                return;
            }

            Interlocked.Increment(ref numtimes);
        }

        public override string Header { get { return "MP - LVPIP"; } }
        public override string SearchTerms { get { return "LVPIP"; } }
        public override string UserStatname { get { return "MP Limper % - Call"; } }
        public override StatCategories Category { get { return StatCategories.vsLimpers; } }
        /// <summary>
        /// This key, 060005, is the same as the one used by the raise-versus-limpers stat.
        /// </summary>
        public override string NumericalSortKey1 { get { return "060005"; } }
        public override string HeaderMouseOverText { get { return "MP - Limper % - Call"; } }

        public override string MouseOverText
        {
            get
            {
                return "Opportunities: " + this.opportunities + "\nTimes: " + this.numtimes;
            }
        }

        public override object Value
        {
            get
            {
                // For example, 5 VPIP hands in 10 opportunities gives 0.5. With no opportunities,
                // decimal.MinValue is returned.
                return this.opportunities > 0 ? ((decimal)this.numtimes * 1.0m) / this.opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return this.opportunities;
            }
        }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns a fresh instance with both counters at zero.
            return new StatMPLVPIP();
        }
    }
}
