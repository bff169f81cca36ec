/*
 * Measures how often a middle-position player who raised preflop into an unraised pot then faced a
 * 3-bet, as a percentage stat. Its filters and success test are the same as StatMPRaise3Bet's.
 * Only the header, the mouse-over text and the search terms differ. Counters are bumped with
 * Interlocked, so concurrent calls do not lose increments.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatMPOverallRaise3Bet : StatBase
    {
        int opportunities;
        int numtimes;
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three must hold: the pot was unraised when the player acted, the player raised
            // preflop, and the player was in middle position.
            if (!playerhand.FacingUnraisedPotPreflop || !playerhand.DidPFR || playerhand.Position != PositionType.MiddlePosition)
            {
                return;
            }

            // Every such open-raise counts, whether or not a 3-bet followed.
            Interlocked.Increment(ref opportunities);

            // Success is being faced with a 3-bet, which is an event by other players, not an
            // action by this player.
            if (!playerhand.FacingPreflopThreeBet)
            {
                return;
            }

            Interlocked.Increment(ref numtimes);
        }

        public override string Header { get { return "MP - OPR3B"; } }
        public override string HeaderMouseOverText { get { return "MP - Overall Preflop Raise 3Bet"; } }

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
                // For example, 4 three-bets against 20 open-raises gives 0.2. Zero opportunities
                // yields decimal.MinValue instead of a division by zero.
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

        public override string SearchTerms { get { return "OPR3B,FBxxP"; } }

        public override object Clone()
        {
            // Returns a new instance whose counters start at zero.
            return new StatMPOverallRaise3Bet();
        }
    }
}
