/*
 * Sums the ICM winnings difference of tournament hands into one double and reports it as a
 * currency total. A hand is skipped unless it is a tournament hand with tournament data and at
 * most ten seats. The addition uses a compare-and-swap loop, so concurrent calls to
 * ProcessPlayerHand on one instance do not lose updates.
 */
using System.Threading;
using SelvoLio;

namespace SelvoLio.HM3
{
    public class StatICMWinningsDifference : StatBase
    {
        private  double icmDifference;

        public override StatCashTourneyFilter CashTourneyFilter { get { return StatCashTourneyFilter.TourneyOnly; } }

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.IsTournament) { return; }
            if (playerhand.TournamentData == null) { return; }
            // A tournament with 10 seats is counted; one with 11 returns without adding anything.
            if (10 < playerhand.TournamentData.TournamentSeats) { return; }

            double oldvalue, newvalue;
            // CompareExchange writes newvalue only if icmDifference still equals oldvalue. If
            // another thread changed it in between, the loop rereads the total and adds again, so
            // each hand contributes exactly once.
            do
            {
                oldvalue = icmDifference;
                newvalue = oldvalue + (double)playerhand.IcmDifference;
            } while (oldvalue != Interlocked.CompareExchange(ref icmDifference, newvalue, oldvalue));

            return;
        }

        public override string Header
        {
            get { return StringTable.Get(247732); }
        }
        public override string SearchTerms
        {
            get { return StringTable.Get(247754); }
        }

        public override string UserStatname
        {
            get { return StringTable.Get(247944); }
        }

        public override StatCategories Category
        {
            get { return StatCategories.Tournament; }
        }
        public override string NumericalSortKey1
        {
            get { return StringTable.Get(247982); }
        }
        public override string HeaderMouseOverText
        {
            get { return StringTable.Get(247998); }
        }
        public override string MouseOverText
        {
            get { return ""; }
        }
        public override object Value
        {
            get { return icmDifference; }
        }
        public override object Denominator
        {
            get { return null; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Sum; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Currency; }
        }

        public override object Clone()
        {
            return new StatICMWinningsDifference();
        }

        /// <summary>
        /// The field starts at its default of 0, so the total begins at zero.
        /// </summary>
        public StatICMWinningsDifference()
        {

        }
    }
}
