/*
 * Tracks how often a river continuation bet was made when it was possible and the player was not
 * in position on the river. This is the counterpart of StatRiverCBetIP, which tests the same
 * position flag without the negation. ProcessPlayerHand feeds the den and num counters atomically.
 * Value reports num over den, and Denominator and MouseOverText expose the raw counts. Clone
 * starts a fresh, empty tally.
 */
using System.Threading;
namespace SelvoLio.HM3
{
  public class StatRiverCBetOOP : StatBase
  {
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // MouseOverText uses this value as its prefix.
                return "RCB OOP";
            }
        }

        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "RiverCBetOOP,RCB OOP";
            }
        }

        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River CBet% Out of Position";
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
                return "24C.3";
            }
        }

        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "River cbet % out of position";
            }
        }

        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With den 10 and num 4 this returns "RCB OOP: 10/4".
                return Header + ": " + den.ToString() + "/" + num.ToString();
            }
        }
        /// <summary>
        /// Counts hands with a possible river c-bet where InPositionOnRiver was false. Only
        /// ProcessPlayerHand changes it.
        /// </summary>
        private int den = 0;
        /// <summary>
        /// Counts hands from den where the c-bet was made. It is raised only inside the den branch,
        /// so it cannot exceed den.
        /// </summary>
        private int num = 0;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      // The negation places every hand with a possible c-bet whose in-position flag is false here,
      // the complement of the in-position stat's test.
      if (playerhand.RiverContinuationBetPossible && !playerhand.InPositionOnRiver)
      {
        // The atomic increment lets one instance take hands from several threads without losing
        // counts. Passing int.MaxValue wraps the value negative.
        Interlocked.Increment(ref den);
        if (playerhand.RiverContinuationBetMade)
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
        // An empty sample cannot be divided without a DivideByZeroException, so decimal.MinValue
        // is returned to mark that no data exists.
        if (den > 0)
        {
          // Gives a value from 0 to 1; for example 4 of 10 gives 0.4. Without the decimal cast the
          // int division would truncate it to 0.
          return ((decimal)num) * 1.0M / den;
        }
        return decimal.MinValue;
      }
    }

    public override object Denominator
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Returns den boxed as an int.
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
      // The clone starts at 0 of 0 instead of inheriting this instance's counts.
      return new StatRiverCBetOOP();
    }
  }
}
