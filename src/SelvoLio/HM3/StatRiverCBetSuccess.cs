/*
 * Measures how often a river continuation bet the player made succeeded. Every hand with a river
 * c-bet counts toward den, and num counts those where RiverContinuationBetSuccess is set. Unlike
 * the frequency stats, the entry test is the bet itself, so chances where the bet was not made are
 * not considered. StatRiverCBetSuccess1 applies the same test limited to two players on the river.
 * Value, Denominator and MouseOverText read the two counters, and Clone returns an empty stat.
 */
using System.Threading;

namespace SelvoLio.HM3
{
  public class StatRiverCBetSuccess : StatBase
  {
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // MouseOverText prefixes its text with this header.
                return "RCB Success";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "RiverContinuationBetSuccess,RCB Success";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River CBet Success";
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
                return "24C";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River cbet to succeed (i.e. every player but one folds to a river cbet).";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With den 20 and num 9 this gives "RCB Success: 20/9".
                return Header + ": " + den.ToString() + "/" + num.ToString();
            }
        }
        /// <summary>
        /// Counts hands in which the player made a river continuation bet. It does not depend on
        /// the number of players or the pot type.
        /// </summary>
        private int den = 0;
        /// <summary>
        /// Counts hands from den that ended in success. It is raised only inside the den branch, so
        /// it stays at or below den.
        /// </summary>
        private int num = 0;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // The entry test is that the bet was made. The success flag is read only for those
            // hands, so a success flag on a hand without a bet is never counted.
            if (playerhand.RiverContinuationBetMade)
            {
                // Uses atomic increments so that parallel calls on one instance keep exact counts.
                // The int wraps past int.MaxValue.
                Interlocked.Increment(ref den);
                if (playerhand.RiverContinuationBetSuccess)
                {
                    Interlocked.Increment(ref num);
                }
            }
        }

    public override object Value
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Before any c-bet is recorded, decimal.MinValue is returned instead of dividing by zero,
        // which would throw DivideByZeroException.
        if( den > 0 )
        {
          // Returns a fraction: 9 successes out of 20 bets gives 0.45. The decimal cast keeps the
          // part that int division would drop.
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
        // Returns the number of river c-bets seen, as a boxed int.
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
      // The new instance begins with empty counters; the current tallies are left behind.
      return new StatRiverCBetSuccess();
    }
  }
}
