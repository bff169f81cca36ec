/*
 * Tallies how many hands gave the player a chance to five-bet and how many of those the player
 * five-bet, and exposes that ratio as a percentage stat. ProcessPlayerHand is the only method that
 * writes the two counters. Value, Denominator and MouseOverText read them, and Clone hands back a
 * fresh instance with both counters at zero. The counters change through Interlocked, so several
 * threads can feed hands to one instance without losing counts.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
   public
      class StatFiveBet
      : StatBase {
      /// <summary>
      /// Numerator: hands where the player both could and did five-bet. It is only incremented
      /// after _CouldFiveBet, so it never exceeds it.
      /// </summary>
      private
         int
         _DidFiveBet = 0;

      private
         int
         _CouldFiveBet = 0;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
         // This is a two-stage filter. A hand without the opportunity is ignored entirely, so
         // DidFiveBet alone never counts. For example, 10 opportunities with 3 five-bets leave the
         // counters at 10 and 3.
         if (!playerhand.CouldFiveBet) {
            return;
         }
         Interlocked.Increment(ref _CouldFiveBet);
         if (!playerhand.DidFiveBet) {
            return;
         }
         Interlocked.Increment(ref _DidFiveBet);
      }

      public override string Header {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Fb%"; }
      }

      public override string SearchTerms {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5bet fold;5bed fold;5 bet fold;5 bed fold;five bet fold;five bed fold;fivebet fold;fivebed fold;5b fold"; }
      }

      public override string UserStatname {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Fold to Five Bets"; }
      }
      public override StatCategories Category {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatCategories.FourBetPlus; }
      }

      public override string NumericalSortKey1 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "energy01"; }
      }

      public override string HeaderMouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "How often does this player fold preflop when facing a five bet after a raise? Only counted when facing a five bet. Only counted for the player who made the preflop raise."; }
      }

      public override string MouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            string ret = "";
            ret = ret + Environment.NewLine + "Could Five Bet Fold: " + _CouldFiveBet.ToString();
            ret = ret + Environment.NewLine + "Did Five Bet Fold: " + _DidFiveBet.ToString();
            return ret;
         }
      }
      public override object Value {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return _CouldFiveBet > 0 ? ((decimal)(_DidFiveBet) * 1.0M) / ((decimal)(_CouldFiveBet)) : decimal.MinValue; }
      }

      public override object Denominator {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return _CouldFiveBet; }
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
         return new StatFiveBet();
      }
   }
}
