/*
 * Tracks how often a river continuation bet was made when it was possible and the player was in
 * position on the river. ProcessPlayerHand tests each hand, counting the qualifying ones in den
 * and the ones where the bet was made in num, using atomic increments. Value divides num by den,
 * with decimal.MinValue standing for no data. StatRiverCBetOOP uses the same test with the
 * position check negated.
 */
using System.Threading;
namespace SelvoLio.HM3
{
  public class StatRiverCBetIP : StatBase
  {
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // MouseOverText starts with this header, so the two stay in step.
                return "RCB IP%";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "RiverCBetIP,RCB IP%,RiverCBetInPosition";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River CBet% In Position";
            }
        }

        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.ContinuationBet;
            }
        }

        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "24C.1";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River cbet % in position. \n\nThis shows what proportion of your hands took the flop, had the option to cbet then in position, did then cbet.";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Shows the header and both counters; den 8 and num 6 produce "RCB IP%: 8/6".
                return Header + ": " + den.ToString() + "/" + num.ToString();
            }
        }
        /// <summary>
        /// Counts hands with a possible river c-bet where InPositionOnRiver was true. Only
        /// ProcessPlayerHand raises it.
        /// </summary>
        private int den = 0;
        /// <summary>
        /// Counts hands from den where the bet was made. It can only rise together with den, so it
        /// never passes it.
        /// </summary>
        private int num = 0;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand( HM3PlayerHand playerhand )
    {
      // A hand with a possible c-bet goes either here or to StatRiverCBetOOP, which tests the
      // negated flag, so the two denominators split those hands between them.
      if( playerhand.RiverContinuationBetPossible && playerhand.InPositionOnRiver )
      {
        // Interlocked.Increment makes each update atomic when hands are processed on several
        // threads. The int wraps to a negative value after int.MaxValue.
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
        // No hands yet means no ratio. Dividing a decimal by zero would throw
        // DivideByZeroException, so decimal.MinValue is returned as a sentinel.
        if( den > 0 )
        {
          // Returns a fraction, not a percentage: 6 bets out of 8 chances gives 0.75. The decimal
          // cast avoids integer division.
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
        // Exposes the count of chances as a boxed int, so the reliability of Value can be judged
        // from its sample.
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
      // The returned instance has zero counts; nothing from this instance is copied.
      return new StatRiverCBetIP();
    }
  }
}
