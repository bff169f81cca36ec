using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

using Microsoft.Practices.ServiceLocation;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Counts small-blind hands where a steal was possible and made; the numerator keeps only those
    /// whose preflop actions are exactly "RC".
    /// </summary>
    public class StatCallFromSBvsResteal : StatBase
    {
        private int _nenner;
        private int _zaehler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            // A preflop action string of zero or one character cannot hold the two actions tested
            // below, so such hands are skipped before they reach the denominator.
            if (playerhand.PreflopActionsString.Length <= 1)
                return;

            if (playerhand.StealSituation != StealSituationType.StealPossibleAndMade)
                return;

            // Wenn es soweit gekommen ist, dann ist das auch schon der Nenner
            Interlocked.Increment(ref _nenner);

            // Only an exact match counts; "RCC" or "RR" stay in the denominator only.
            if (playerhand.PreflopActionsString != "RC")
                return;

            // Wenn es soweit gekommen ist, dann ist auch der Zähler um 1 erhöht worden
            Interlocked.Increment(ref _zaehler);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "C.Call o.St.";  }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Check-Call vs. other steals";  }
        }

        public override string MouseOverText 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                    return "From SB, vs steal/resteal to SB in non bounty \n" +
                    "tournaments. " + _nenner.ToString() +  " SB opportunities (SB faced stealing steal)\n" +
                   "where " + _zaehler.ToString();
            }
            
        }


        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
                {
                    // With no opportunities the value is decimal.MinValue rather than zero, so an
                    // empty stat stays apart from a real 0%. Example: 3 of 12 gives 0.25.
                    return _nenner > 0 ? (decimal)_zaehler * 1.0m / (decimal)_nenner : decimal.MinValue; 
                }
        }
            

        public override object Denominator 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nenner; }
        }

        public override StatCategories Category 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.Steal; }
        }
        public override StatAggregators Aggregator 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        public override string SearchTerms 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a fresh instance with both counters at zero; counts are not copied.
            return new StatCallFromSBvsResteal();
        }
    }

}
