/*
 * Computes the fraction of a player's five-bets, among hands with known hole cards, whose hole
 * cards were AA, KK, QQ or began with AK. The counting mirrors the AA-only stat. The difference is
 * that it uses exact string equality for the pairs and a prefix test for AK, so the format of the
 * hole-card string decides what matches. The counters change only in ProcessPlayerHand, via
 * Interlocked, and are read by Value, Denominator and MouseOverText.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;


namespace SelvoLio.HM2
{
   public
      class StatFiveBetIsPremium
      : StatBase {
      private
         int
         _CouldFiveBet = 0;

      private
         int
         _DidFiveBet = 0;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
         // Trim runs before the emptiness check, so empty or whitespace-only hole-card strings are
         // excluded from both counters.
         if (string.IsNullOrEmpty(playerhand.HoleCardString.Trim())
            || (!playerhand.DidFiveBet)) {
            return;
         }
         Interlocked.Increment(ref _CouldFiveBet);
         // The pairs match only as the exact strings "AA", "KK" or "QQ", while any string starting
         // with "AK" matches. So "AKs" counts but "AAx" does not.
         if ((playerhand.HoleCardString != "AA")
            && (playerhand.HoleCardString != "KK")
            && (playerhand.HoleCardString != "QQ")
            && (!playerhand.HoleCardString.StartsWith("AK"))) {
            return;
         }
         Interlocked.Increment(ref _DidFiveBet);
      }

      public override string Header {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5bPrem%"; }
      }

      public override string SearchTerms {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5bet AA;5bet KK;5bet QQ;5bet AK;5bed aa;5bed kk;5bed qq;5bed ak;5 bet aa;5 bet kk;5 bet qq;5 bet ak;5 bed aa;5 bed kk;5 bed qq;5 bed ak;five bet aa;five bet kk;five bet qq;five bet ak;five bed aa;five bed kk;five bed qq;five bed ak;fivebet aa;fivebet kk;fivebet qq;fivebet ak;fivebed aa;fivebed kk;fivebed qq;fivebed ak;5b aa;5b kk;5b qq;5b ak"; }
      }

      public override string UserStatname {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Five-Bet %Premium"; }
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
         get { return "How often when the player makes a preflop four bet is the player four betting AA, KK, QQ, or AK? Only counted when player makes a five bet. Only counted for the player who made the preflop four bet."; }
      }

      public override string MouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            string ret = "";
            ret = ret + Environment.NewLine + "Did Five Bet: " + _CouldFiveBet.ToString();
            ret = ret + Environment.NewLine + "Did Five Bet with Premium Hand: " + _DidFiveBet.ToString();
            return ret;
         }
      }
      public override object Value {
         // Premium five-bets over all counted five-bets: 5 of 20 gives 0.25. With no qualifying
         // hands the result is decimal.MinValue.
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
         // Returns a fresh instance with both counters at zero.
         return new StatFiveBetIsPremium();
      }
   }
}
