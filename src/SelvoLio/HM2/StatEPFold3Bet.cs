/*
 * Counts the hands passed to ProcessPlayerHand in which a player in early position faces a preflop
 * 3-bet, and how many of those end in a fold to it. It then exposes the fold ratio along with
 * fixed labels, category and format settings. The two counters are the only state:
 * ProcessPlayerHand updates them, and Value, Denominator and MouseOverText read them, so a report
 * covers only the hands processed before it.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatEPFold3Bet : StatBase
    {
        private int attempts = 0;
        private int folds = 0;

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.EarlyPosition || !playerhand.FacingPreflopThreeBet)
                return;
            
            // Interlocked makes each increment atomic, so hands processed on several threads at
            // once do not lose counts.
            Interlocked.Increment(ref attempts);
            // The attempt is already counted when this test runs, so folds can never exceed
            // attempts.
            if (!playerhand.FoldedToPreflopThreeBet)
                return;
            Interlocked.Increment(ref folds);
        }

        public override string Header
        {
            get { return "Fold to 3B EP"; }
        }

        public override string SearchTerms
        {
            get { return "Fold to Preflop 3Bet in EP"; }
        }

        public override string UserStatname
        {
            get { return "EPFold3Bet"; }
        }

        public override StatCategories Category
        {
            get { return StatCategories.vsThreeBet; }
        }

        public override string NumericalSortKey1
        {
            get { return "0054"; }
        }

        public override string HeaderMouseOverText
        {
            get { return "Fold to 3Bet in Early Position.  Example: Villain is within 3-4 seats in front of you and raises to 3BB, then you raise to 9BB, and then Villain folds to this raise. Attempts= situations where facing a 3Bet. Percentage Calculation= Number of Folds to 3Bet/Number of Attempts "; }
        }

        public override string MouseOverText
        {
            get { return "Attempts: " + attempts.ToString() + "     Folds to 3Bet: " + folds.ToString(); }
        }

        public override object Value
        {
            // Gives a fraction: for example, 3 folds in 12 attempts gives 0.25m. With no attempts
            // it returns decimal.MinValue instead of dividing by zero.
            get { return (attempts > 0) ? ((decimal)folds * 1.0m / (decimal)attempts) : decimal.MinValue; }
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
            // Returns a fresh instance with both counters at zero; the counts are not carried
            // over.
            return (new StatEPFold3Bet());
        }
    }
}
