/*
 * Measures how often a middle-position player's preflop raise into an unraised pot meets a 3-bet,
 * as a percentage stat. ProcessPlayerHand counts qualifying raises as opportunities, and those
 * that faced a 3-bet as times, using Interlocked. The filters and success test match
 * StatMPOverallRaise3Bet's. This class differs only in its header, its mouse-over text and its
 * search terms.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPRaise3Bet : StatBase
    {
        int opportunities;
        int numtimes;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // A hand is dropped unless the player was in middle position, the pot was unraised
            // before the player acted, and the player raised preflop.
            if (playerhand.Position != PositionType.MiddlePosition || !playerhand.FacingUnraisedPotPreflop
                || !playerhand.DidPFR)
            {
                return;
            }

            // Incremented for every qualifying raise, before the 3-bet test.
            Interlocked.Increment(ref opportunities);

            // The 3-bet is read from the hand's flag, so success depends on the opponents' action,
            // not the player's.
            if (!playerhand.FacingPreflopThreeBet)
            {
                return;
            }

            Interlocked.Increment(ref numtimes);
        }

        public override string Header { get { return "MP - PFR3B"; } }
        public override string HeaderMouseOverText { get { return "MP - Preflop Raise 3Bet"; } }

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
                // For example, 1 three-bet in 10 raises gives 0.1. With no opportunities,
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

        public override StatCategories Category { get { return StatCategories.FourBetPlus; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override string SearchTerms { get { return "PFR3B,FBPP"; } }

        public override object Clone()
        {
            // Returns a new instance with both counters at zero.
            return new StatMPRaise3Bet();
        }
    }
}
