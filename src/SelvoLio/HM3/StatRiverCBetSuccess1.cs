/*
 * Measures the success rate of river continuation bets limited to hands where exactly two players
 * saw the river. ProcessPlayerHand counts each such bet in den and its successes in num, using
 * atomic increments. The test is StatRiverCBetSuccess's test plus the player-count check, so every
 * hand counted here is also counted there. Value divides num by den, with decimal.MinValue before
 * any data, and Denominator and MouseOverText expose the raw counts. Clone returns an empty
 * instance.
 */
using System;
using System.Threading;

namespace SelvoLio.HM3
{
  public class StatRiverCBetSuccess1 : StatBase
  {
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // MouseOverText begins with this header.
                return "RCB Single BU";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Holds four comma-separated names, including the header itself.
                return "RiverContinuationBetSuccessSingleBU,RiverCBetSuccessSingleBU,RCB Single BU,RCB Suc HU";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River CBet Success Single BU";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.CBetSuccess;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "24D";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "Heads-Up River Cbet Success \n\nNumerator: hands when river cbet was made and heads-up to showdown\nRatio: result was that opponent folded to the river cbet.";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // For den 15 and num 10 this yields "RCB Single BU: 15/10".
                return Header + ": " + den.ToString() + "/" + num.ToString();
            }
        }
        /// <summary>
        /// Counts river c-bets made with exactly two players on the river. Only ProcessPlayerHand
        /// raises it.
        /// </summary>
        private int den = 0;
        /// <summary>
        /// Counts hands from den where the c-bet succeeded. It is bounded by den because it is
        /// raised only in the same branch.
        /// </summary>
        private int num = 0;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
      // The equality test excludes rivers seen by three or more players, as well as any other
      // count.
      if( playerhand.RiverContinuationBetMade && ( playerhand.NumberOfPlayersSawRiver == 2 ) )
      {
        // An atomic increment keeps counts exact when several threads process hands for the same
        // instance. A value past int.MaxValue wraps negative.
        Interlocked.Increment( ref den );
        if( playerhand.RiverContinuationBetSuccess )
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
        // If no two-player river c-bet has been seen, decimal.MinValue is returned rather than
        // dividing by zero, which would throw DivideByZeroException.
        if( den > 0 )
        {
          // Yields a fraction from 0 to 1: 10 successes out of 15 bets gives about 0.667. The
          // decimal cast prevents int division, which would give 0.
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
        // Returns den boxed as an int, the sample the ratio rests on.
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
      // The clone holds no counts from this instance and starts at zero.
      return new StatRiverCBetSuccess1();
    }
  }
}
