/*
 * Builds a compound stat from four nested counters. They count three-bet opportunities, three-bets
 * made, those three-bet hands that later faced a four-bet with a five-bet option, and the hands
 * where the player then raised. Each counter is incremented only after the previous condition
 * passed within the same hand, so each is at most the one before it. Value multiplies the
 * three-bet rate by the raise-when-able rate. Denominator exposes all four raw counts as a tuple.
 */
using SelvoLio.HM3;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
   public
      class StatFiveBetRange
      : StatBase {
      private
         int
         _CouldThreeBet = 0;

      private
         int
         _DidThreeBet = 0;

      /// <summary>
      /// Counts three-bet hands that then faced a preflop four-bet and could five-bet.
      /// </summary>
      private
         int
         _FacingFourBetThreeBetTheSameHand = 0;

      /// <summary>
      /// The innermost counter: hands from the previous count where RaisedPreflopFourBet is set.
      /// </summary>
      private
         int
         _FacingFourBetClickedFiveBetButtonToRaise = 0;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
         if (!playerhand.CouldThreeBet) {
            return;
         }
         Interlocked.Increment(ref _CouldThreeBet);
         if (!playerhand.DidThreeBet) {
            return;
         }
         Interlocked.Increment(ref _DidThreeBet);
         if ((!playerhand.FacingPreflopFourBet) || (!playerhand.CouldFiveBet)) {
            return;
         }
         Interlocked.Increment(ref _FacingFourBetThreeBetTheSameHand);
         if (!playerhand.RaisedPreflopFourBet) {
            return;
         }
         Interlocked.Increment(ref _FacingFourBetClickedFiveBetButtonToRaise);
      }

      public override string Header {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5b Range"; }
      }

      public override string HeaderMouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "Cross-hand equation showing how reliably the player's hands make it to the 5-no-cap button and how reliably the player actually raises when they are able to. (Analyzed hands remain the same)"; }
      }

      public override string MouseOverText {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            return "";
         }
      }
      public override object Value {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get {
            // The guard on _FacingFourBetThreeBetTheSameHand also protects the division by
            // _CouldThreeBet, which is always at least as large. Example: 40 opportunities, 10
            // three-bets, 4 facing a four-bet and 1 raise give 0.25 × 0.25 = 0.0625.
            return _FacingFourBetThreeBetTheSameHand > 0 ? ((decimal)(_DidThreeBet) * 1.0M) / ((decimal)(_CouldThreeBet)) * (((decimal)(_FacingFourBetClickedFiveBetButtonToRaise) * 1.0M) / ((decimal)(_FacingFourBetThreeBetTheSameHand))) : decimal.MinValue;
         }
      }

      public override object Denominator {
         // The tuple order is DidThreeBet, raises, CouldThreeBet, then the facing-four-bet count:
         // both numerators first, then their matching denominators.
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return new System.Tuple<decimal, decimal, decimal, decimal>((decimal)(_DidThreeBet) * 1.0M, (decimal)(_FacingFourBetClickedFiveBetButtonToRaise) * 1.0M, (decimal)(_CouldThreeBet) * 1.0M, (decimal)(_FacingFourBetThreeBetTheSameHand) * 1.0M); }
      }

      public override StatCategories Category {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatCategories.FourBetPlus; }
      }

      public override StatAggregators Aggregator {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatAggregators.Average; }
      }
      public override StatDataTypes DataType {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return StatDataTypes.Percentage; }
      }
      public override string SearchTerms {
         [MethodImpl(MethodImplOptions.NoInlining)]
         get { return "5b range"; }
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object Clone() {
         return new StatFiveBetRange();
      }
   }
}
