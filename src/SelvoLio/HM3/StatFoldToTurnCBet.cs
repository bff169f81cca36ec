/*
 * Measures how often a player folds when facing a continuation bet on the turn. Each hand that
 * faces one adds an opportunity, and a fold to it also adds to didFold. Value reports didFold over
 * opportunitiesToFold, and MouseOverText shows both raw counts.
 */
using System;
using SelvoLio.HM3;
using System.Threading;


namespace SelvoLio.HM3
{
    public class StatFoldToTurnCBet : StatBase
    {
        /// <summary>
        /// Denominator of the stat, raised once per hand that faces a turn continuation bet.
        /// </summary>
        private Int32 opportunitiesToFold = 0;
        /// <summary>
        /// Numerator; always at most opportunitiesToFold because it is raised only after the
        /// opportunity count for the same hand.
        /// </summary>
        private Int32 didFold = 0;
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {

            // exit off conditions not valid for stat
            if (!playerhand.FacingTurnContinuationBet)
                return;


            // Interlocked makes the increment atomic, so parallel processing does not lose counts.
            Interlocked.Increment(ref this.opportunitiesToFold);

            // A hand that faced the bet but did not fold stays an opportunity only.
            if (!playerhand.FoldedToTurnContinuationBet)
                return;


            Interlocked.Increment(ref this.didFold);

        }



        public override string Header
        {
            get
            {
                return "Fold to T-CBet";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "cbet, continuation bet, c-bets rivered, IP cbet";
            }
        }

        public override string UserStatname
        {
            get
            {
                return "Folds to Opponent T-<u>C</u>bet";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsContinuationBet;   // Stats tab header
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "A-Fold to T-CBet";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "Fold to Opponent Pre/Flop Raiser T-CBet % ";
            }
        }

        public override string MouseOverText
        {
            get
            {
                // The first number shown comes from didFold and the second from
                // opportunitiesToFold.
                return "Folds / Opportunities<br/> Folds:  " + didFold.ToString() + "<br/>Opportunities: " + opportunitiesToFold.ToString();
            }
        }


        public override object Value
        {
            get
            {
                // Example: 4 folds over 10 opportunities returns 0.4. With no opportunities,
                // decimal.MinValue is returned instead of dividing by zero.
                if (opportunitiesToFold > 0)
                    return (decimal)((decimal)didFold * (decimal)1.0 / (decimal)opportunitiesToFold);
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            get { return this.opportunitiesToFold; }
        }

        // number type
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }

        /// <summary>
        /// New instance with both counters at zero; nothing from this object is copied.
        /// </summary>
        public override object Clone()
        {
            return new StatFoldToTurnCBet();
        }
    }
}
