/*
 * Measures how often a player won the pot after going all in with a known equity, with a split pot
 * worth half a win. ProcessPlayerHand skips hands with no all-in street or an equity of -1000.
 * Every other hand counts in Denom and then as a split, a win, or neither. Value and MouseOverText
 * both use Cnt1 + Cnt2 / 2 over Denom. The counters change only through Interlocked increments.
 */
using SelvoLio.HM3;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using LeakBuster2NL.Common;

#pragma warning disable 1591
namespace SelvoLio.HM2
{
    public class StatRacesWon : StatBase
    {
        #region Declarations and Constructors
        /// <summary>
        /// Hands won outright.
        /// </summary>
        int Cnt1;
        /// <summary>
        /// Hands scored as split pots; each is worth half a win.
        /// </summary>
        int Cnt2;
        /// <summary>
        /// Every qualifying all-in hand, including losses, which add to neither Cnt1 nor Cnt2.
        /// </summary>
        int Denom;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatRacesWon() : base() { }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if ((playerhand.StreetWentAllIn == StreetType.NoStreetType) || (playerhand.EquityPCTWhenAllin == -1000))
            {
                return;
            }

            Interlocked.Increment(ref Denom);

            // no winning player, or the player got back half the pot: counted as a split pot
            if (((playerhand.WinningPlayerName == "") || (decimal.Round(playerhand.NetAmountWon + playerhand.TotalAmountWagered + playerhand.RakeAmount, 2)
                == decimal.Round(playerhand.PotSizeAfterRiver / 2, 2))))
            {
                // The split test runs before the win test, so a hand that matches it is never also
                // a win. Net won plus wagered plus rake, rounded to cents, is compared with half
                // the final pot. For example, pot 100, wagered 50, net 0 and rake 0 give 50 = 50,
                // a split.
                Interlocked.Increment(ref Cnt2);
            }
            else if (playerhand.NetAmountWon > 0) // a win
            {
                // This branch is reached only when the hand is not a split; a hand with
                // NetAmountWon of 0 or less is left as a loss.
                Interlocked.Increment(ref Cnt1);
            }
        }

        #region Header Related Properties
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "AI-Won";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "All-In Equity Won %: How often did the player equity won all in bet i.e. for heads up pots, won >50% of the time on the all-in ----- For Scoops equity won: Excludes fixed equity won scoop hands (eg, all-in once and won, or won on three streets when no more action is required.  Excludes hands where your opponent laid down  hand.   Includes hands where 2 or more players are all in and you won and went to showdown, or 2 or more players are all in,and  another player drew out makes the biggest starting hand."; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Races Won: " + ((Cnt1 + (Cnt2 / 2.0m)).ToString() + "/" + Denom.ToString()); }
        }
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Denom > 0) ? ((Cnt1 + (Cnt2 / 2.0m)) / (decimal)Denom) : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Denom; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.AllInEquity; }
        }
        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "AllInWon";
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // The new instance starts with all three counters at zero.
            return new StatRacesWon();
        }
    }
}
#pragma warning restore 1591
