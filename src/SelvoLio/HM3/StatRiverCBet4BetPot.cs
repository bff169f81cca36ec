/*
 * Measures how often a player made a river continuation bet when one was possible in a pot where
 * the player four-bet pre-flop or faced a four-bet. Each call to ProcessPlayerHand may raise a
 * denominator and, for hands where the bet was made, a numerator, using atomic increments. Value
 * reports their ratio, or decimal.MinValue before any hand qualifies. Denominator and
 * MouseOverText expose the raw counts. Clone creates a new, empty stat of the same kind.
 */
using System.Threading;
namespace SelvoLio.HM3
{
  public class StatRiverCBet4BetPot : StatBase
  {
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // MouseOverText reads this property, so the tooltip prefix follows any change
                // here.
                return "RCB4bP";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "RiverCBet4BetPot,RCB4bP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River CBet% 4-Bet Pot";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.FourBetPlus;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "248";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "This stat shows your river CBet % when in a 4-betpot.\n\nIt helps answer the question 'how often do I river CBet when I am the situation I am either 4-betting pre-flop- or I am facing a 4-bet'\n\nIncreasing the size of your sample reduces the impact of variance.";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Concatenates the header with both counters; with den 5 and num 2 the text is
                // "RCB4bP: 5/2".
                return Header + ": " + den.ToString() + "/" + num.ToString();
            }
        }
        /// <summary>
        /// Counts hands that passed the entry test in ProcessPlayerHand. It is changed only through
        /// Interlocked.Increment and never decreases.
        /// </summary>
        private int den = 0;
        /// <summary>
        /// Counts hands from den where the river c-bet was made. It is raised only after den in the
        /// same call, so 0 &lt;= num &lt;= den holds while the counts stay below int.MaxValue.
        /// </summary>
        private int num = 0;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand )
    {
      // The four-bet flags are ORed, so a hand that matches both is counted once. A hand without
      // the river c-bet option is ignored entirely, even if it was a four-bet pot.
      if( playerhand.RiverContinuationBetPossible && ( playerhand.DidFourBet || playerhand.FacingPreFlopFourBet ) )
      {
        // The increment is atomic, so concurrent ProcessPlayerHand calls on one instance do not
        // drop counts. An int that passes int.MaxValue wraps to int.MinValue.
        Interlocked.Increment( ref den );
        if( playerhand.RiverContinuationBetMade )
        {
          Interlocked.Increment( ref num );
        }
      }
    }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Guards the division: an empty sample would make decimal division throw
        // DivideByZeroException, so decimal.MinValue is returned as a no-data marker.
        if( den > 0 )
        {
          // Produces a ratio from 0 to 1, for example 2 made out of 5 possible gives 0.4. The
          // decimal cast keeps the fraction that integer division would discard.
          return ( (decimal)num ) * 1.0M / den;
        }
        return decimal.MinValue;
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Returns the raw count of qualifying hands as a boxed int.
        return den;
      }
    }

    public override StatAggregators Aggregator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return StatAggregators.Average;
      }
    }

    public override StatDataTypes DataType
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return StatDataTypes.Percentage;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override object Clone()
    {
      // Clone does not carry the counters over; the result starts again at 0 of 0.
      return new StatRiverCBet4BetPot();
    }
  }
}
