/*
 * Derives a flop aggression factor from each hand's flop action string by counting every 'B', 'R'
 * and 'C' character across all hands. Bets and raises together form the numerator, and calls form
 * the denominator. ProcessPlayerHand is the only writer of the three counters, and Value,
 * Denominator and MouseOverText read them.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
   public
      class StatFlopAgg
      : StatBase {
      private
         int
         _RB = 0;

      private
         int
         _Raised = 0;

      private
         int
         _Called = 0;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
         // Hands where the flop wasn't seen, or where no flop action is recorded, contribute
         // nothing.
         if ((!playerhand.SawFlop) || (playerhand.FlopActionsString.Length <= 0)) {
            return;
         }
         string fAS = playerhand.FlopActionsString;
         // Every character is examined, so one hand can add to several counters. "BRC" adds one to
         // each counter, and any other character is ignored.
         for (int i = 0; i < fAS.Length; i++) {
            switch (fAS[i]) {
               case 'B':
                  Interlocked.Increment(ref _RB);
                  break;
               case 'R':
                  Interlocked.Increment(ref _Raised);
                  break;
               case 'C':
                  Interlocked.Increment(ref _Called);
                  break;
               default:
                  break;
            }
         }
      }

      public override string Header {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "F_Ag"; }
      }

      public override string SearchTerms {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "flop aggression;flop aggressive"; }
      }

      public override string UserStatname {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Flop Aggression Factor"; }
      }
      public override StatCategories Category {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatCategories.Aggression; }
      }

      public override string NumericalSortKey1 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "normal04"; }
      }

      public override string HeaderMouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Larger numbers indicate more \"seat beltedness.\" Equals Bets + Raises divided by Calls"; }
      }

      public override string MouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            string ret = "";
            ret = ret + Environment.NewLine + "Bets: " + _RB.ToString();
            ret = ret + Environment.NewLine + "Raises: " + _Raised.ToString();
            ret = ret + Environment.NewLine + "Calls: " + _Called.ToString();
            return ret;
         }
      }
      public override object Value {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            // With no calls the ratio is undefined. The value then becomes twice the bets plus
            // raises, or 0 when there were none, so 3 bets and 1 raise give 8. This branch returns
            // an int, while the division below returns a double.
            if (_Called == 0) {
               return (_RB + _Raised) == 0 ? (int)0 : (_RB + _Raised) * 2;
            }
            // Normal case: (bets + raises) / calls as a double, so 4 aggressive actions over 2
            // calls give 2.0.
            return ((_RB + _Raised) * 1.0d) / _Called;
         }
      }

      public override object Denominator {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return _Called; }
      }

      public override StatAggregators Aggregator {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatAggregators.Average; }
      }
      public override StatDataTypes DataType {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatDataTypes.Decimal; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object Clone() {
         return new StatFlopAgg();
      }
   }
}
