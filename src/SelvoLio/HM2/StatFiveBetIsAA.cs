/*
 * Measures the share of a player's five-bets, among hands with known hole cards, whose hole-card
 * string contains "AA". ProcessPlayerHand filters and counts, Value divides the two counters, and
 * Denominator and MouseOverText expose the raw counts. Here _CouldFiveBet counts five-bets
 * actually made, not opportunities, and _DidFiveBet counts the AA subset.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
   public
      class StatFiveBetIsAA
      : StatBase {
      /// <summary>
      /// Denominator: five-bet hands whose hole-card string is not blank.
      /// </summary>
      private
         int
         _CouldFiveBet = 0;

      /// <summary>
      /// Numerator: the subset of those hands whose hole-card string contains "AA" anywhere.
      /// </summary>
      private
         int
         _DidFiveBet = 0;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
         // Hands with blank hole cards are dropped before anything is counted, so unknown holdings
         // don't dilute the ratio. Trim runs first, so a whitespace-only string is also treated as
         // blank.
         if (string.IsNullOrEmpty(playerhand.HoleCardString.Trim())
            || (!playerhand.DidFiveBet)) {
            return;
         }
         Interlocked.Increment(ref _CouldFiveBet);
         // Contains is a substring test, so any string holding the characters AA in a row counts,
         // whatever surrounds them.
         if (!playerhand.HoleCardString.Contains("AA")) {
            return;
         }
         Interlocked.Increment(ref _DidFiveBet);
      }

      public override string Header {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5bAA%"; }
      }

      public override string SearchTerms {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5bet aa;5bed aa;5 bet aa;5 bed aa;five bet aa;five bed aa;fivebet aa;fivebed aa;5b aa"; }
      }

      public override string UserStatname {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Five-Bet %AA"; }
      }
      public override StatCategories Category {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatCategories.FourBetPlus; }
      }

      public override string NumericalSortKey1 {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "energy06"; }
      }

      public override string HeaderMouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "How often when the player makes a five bet does the player have AA? Only counted when player makes a five bet. Only counted for the player who made the preflop four bet."; }
      }

      public override string MouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            string ret = "";
            ret = ret + Environment.NewLine + "Did Five Bet: " + _CouldFiveBet.ToString();
            ret = ret + Environment.NewLine + "Did Five Bet with AA: " + _DidFiveBet.ToString();
            return ret;
         }
      }
      public override object Value {
         // For example, 8 counted five-bets with 2 containing AA give 0.25. The result is
         // decimal.MinValue while no hand has qualified.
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
         return new StatFiveBetIsAA();
      }
   }
}
