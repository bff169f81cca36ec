using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Measures turn continuation bet success in hands where four or more players saw the turn.
    /// Qualifying hands raise an opportunity counter, and successful bets also raise a success
    /// counter. Value divides the two, Denominator reports the opportunities, and MouseOverText
    /// shows both raw counts. Clone produces an instance with empty counters.
    /// </summary>
    public class StatTurnCBetSuccess3 : StatBase
    {
        /// <summary>
        /// Turn c-bet hands with at least four players on the turn.
        /// </summary>
        int cbet3wayopps;
        /// <summary>
        /// Successful bets within those hands; never larger than the opportunity count.
        /// </summary>
        int cbet3waysuccess;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Any count of four or more qualifies, unlike the exact matches in the two- and
            // three-player stats.
            if (!playerhand.TurnContinuationBetMade || playerhand.NumberOfPlayersSawTurn < 4)
            {
                return;
            }

            // Atomic increment so hands processed on several threads are all counted.
            Interlocked.Increment(ref cbet3wayopps);

            if (!playerhand.TurnContinuationBetSuccess)
            {
                return;
            }

            Interlocked.Increment(ref cbet3waysuccess);
        }

        public override string Header
        {
            get
            {
                return "Turn C-bet 3-way %";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "Turn 3-way CBet %";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "MultiWay Tn Cont. Bet %";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.CBetSuccess;
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "10";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Turn Multiway Continuation Bet (4-handed only)";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "4 handed or more CBets:" + cbet3wayopps.ToString() + " CBetsSucceeded:" + cbet3waysuccess.ToString();
            }
        }

        public override object Value
        {
            get
            {
                // E.g. 2 successes in 8 opportunities gives 0.25; with zero opportunities
                // decimal.MinValue is returned to avoid division by zero.
                return cbet3wayopps > 0 ? (decimal)cbet3waysuccess * 1.0M / (decimal)cbet3wayopps : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get
            {
                return cbet3wayopps;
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

        public override object Clone()
        {
            return new StatTurnCBetSuccess3();
        }
    }
}
