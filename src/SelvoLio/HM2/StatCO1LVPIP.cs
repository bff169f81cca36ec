/*
 * Tracks how often a player in the Cutoff who faced exactly one limper voluntarily put money in
 * the pot, as reported by DidVPIP. Every hand that passes the position and limper checks adds to
 * the denominator, and those with DidVPIP also add to the numerator. Hands where stack sizes
 * prevented a raise are not excluded here.
 */
using SelvoLio.HM3;
using System.Threading;

namespace SelvoLio.HM2
{

   /// <summary>
   /// Percentage of Times player has VPIP facing one limper when in Cutoff position
   /// </summary>
   public class StatCO1LVPIP : StatBase
   {
      private int Denominatorcounter;
      private int Numeratorcounter;

      public StatCO1LVPIP()
      {
      }

      public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
      {
         if (playerhand.Position != PositionType.Cutoff)
            return;

         if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper)
            return;

         // This is counted before the DidVPIP test, so every qualifying hand is an opportunity
         // whether the player folded, called or raised.
         Interlocked.Increment(ref this.Denominatorcounter);

         if (!playerhand.DidVPIP)
            return;

         Interlocked.Increment(ref this.Numeratorcounter);
      }

      public override string Header => "CO1LVPIP";
      public override string SearchTerms => "CO 1LVPIP";
      public override string UserStatname => "Cutoff Call Facing One Limper";
      public override StatCategories Category => StatCategories.vsOneLimper;
      public override string NumericalSortKey1 => "C";
      public override string HeaderMouseOverText => "Cutoff Call Facing One Limper";
      public override string MouseOverText =>
         "Cutoff Call Facing One Limper: " + this.Numeratorcounter + ", out of " + this.Denominatorcounter;

      /// <summary>
      /// For example, 5 VPIP hands out of 20 opportunities gives 0.25, and zero opportunities
      /// yields decimal.MinValue.
      /// </summary>
      public override object Value => (this.Denominatorcounter > 0) ? (decimal)this.Numeratorcounter * 1.0m / Denominatorcounter : decimal.MinValue;
      public override object Denominator => Denominatorcounter;
      public override StatAggregators Aggregator => StatAggregators.Average;
      public override StatDataTypes DataType => StatDataTypes.Percentage;

      public override object Clone()
      {
         // The clone starts empty rather than copying the current counts.
         return new StatCO1LVPIP();
      }

   }
}
