/*
 * Counts how often a player made a river continuation bet when one was possible in a pot where the
 * player either made a pre-flop three-bet or faced one. ProcessPlayerHand is called for each hand
 * and raises two counters with atomic increments. Value turns the counters into a fraction,
 * Denominator reports the sample size, and MouseOverText prints both counters. Clone returns an
 * empty counter rather than a copy, so each clone starts its own tally.
 */
using System.Threading;
namespace SelvoLio.HM3
{
  public class StatRiverCBet3BetPot : StatBase
  {
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Also used as the prefix of MouseOverText, so changing it changes that tooltip as
                // well.
                return "RCB3bP";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "RiverCBet3BetPot,RCB3bP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River CBet% 3-Bet Pot";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.ThreeBetPots;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "247";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "This stat shows your river CBet % when in a 3betpot.\n\nIt helps answer the question 'how often do I river CBet when I am the situation I am either 3-betting pre-flop- or I am facing a 3-bet'\n\nIncreasing the size of your sample reduces the impact of variance.";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Builds the text from the raw counters; for example, den 12 and num 3 produce
                // "RCB3bP: 12/3".
                return Header + ": " + den.ToString() + "/" + num.ToString();
            }
        }
        /// <summary>
        /// Counts hands where a river c-bet was possible and the pot was a three-bet pot from
        /// either side. Only ProcessPlayerHand changes it.
        /// </summary>
        private int den = 0;
        /// <summary>
        /// Counts qualifying hands in which the c-bet was made. It only grows inside the den
        /// branch, so it never exceeds den.
        /// </summary>
        private int num = 0;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand )
    {
      // Both parts must hold. The three-bet flags are joined by OR, so a hand where the player
      // both three-bet and faced a three-bet is still counted only once.
      if( playerhand.RiverContinuationBetPossible && ( playerhand.FacingPreFlopThreeBet || playerhand.DidThreeBet ) )
      {
        // Interlocked keeps the count exact when several threads feed hands into the same
        // instance, where a plain ++ could lose updates. Past int.MaxValue the counter wraps to a
        // negative value.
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
        // With no qualifying hands the ratio has no meaning, and decimal division by zero would
        // throw DivideByZeroException. The guard returns decimal.MinValue as a marker instead.
        if( den > 0 )
        {
          // Yields a fraction from 0 to 1, not a percentage: num 3 over den 12 gives 0.25. Casting
          // to decimal before dividing avoids integer division, which would give 0 here.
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
        // Returns the sample size boxed as an int, so callers can weigh the value by how many
        // hands it rests on.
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
      // The new instance starts with both counters at zero; this instance's tallies are not
      // copied.
      return new StatRiverCBet3BetPot();
    }
  }
}
