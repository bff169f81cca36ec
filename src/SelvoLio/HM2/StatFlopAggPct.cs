/*
 * Computes the fraction of seen flops, with at least one recorded action, on which the player bet
 * or raised at least once. Each qualifying hand adds one opportunity. It adds at most one
 * aggressive hand, however many B or R characters appear. Value divides the two counters and
 * returns decimal.MinValue before any opportunity has been seen.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
   public
      class StatFlopAggPct
      : StatBase {
      private
         int
         _RBorR = 0;

      private
         int
         _Opp = 0;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
         // Only flops the player saw, with a non-empty action string, count as opportunities.
         if ((!playerhand.SawFlop) || (playerhand.FlopActionsString.Length <= 0)) {
            return;
         }
         Interlocked.Increment(ref _Opp);
         // A flop action string of "CR" counts once in both counters, while "CC" counts only as an
         // opportunity.
         if ((!playerhand.FlopActionsString.Contains("R")) && (!playerhand.FlopActionsString.Contains("B"))) {
            return;
         }
         Interlocked.Increment(ref _RBorR);
      }

      public override string Header {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "F_Ag%"; }
      }

      public override string SearchTerms {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "flop aggression;flop aggressive"; }
      }

      public override string UserStatname {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Flop Aggression % (AF)"; }
      }
      public override StatCategories Category {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatCategories.Aggression; }
      }

      public override string NumericalSortKey1 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "energy07"; }
      }

      public override string HeaderMouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "How often a player bets or raises when he gets to see a flop. Includes times when he's closing the action on the flop. Higher numbers are more aggressive on the flop."; }
      }

      public override string MouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            string ret = "";
            ret = ret + Environment.NewLine + "Opps: " + _Opp.ToString();
            ret = ret + Environment.NewLine + "RB: " + _RBorR.ToString();
            return ret;
         }
      }
      public override object Value {
         // For example, 12 aggressive hands out of 30 opportunities give 0.4.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return _Opp > 0 ? ((decimal)(_RBorR) * 1.0M) / ((decimal)_Opp) : decimal.MinValue; }
      }

      public override object Denominator {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return _Opp; }
      }

      public override StatAggregators Aggregator {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatAggregators.Average; }
      }
      public override StatDataTypes DataType {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatDataTypes.Percentage; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object Clone() {
         return new StatFlopAggPct();
      }
   }
}
