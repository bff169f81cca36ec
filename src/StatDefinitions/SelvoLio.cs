/*
 * Defines three cash-only statistics that the SelvoLio.HM3 stat framework feeds one player hand at
 * a time through ProcessPlayerHand and then reads through Value and MouseOverText. Each stat keeps
 * running totals in private fields and updates them with Interlocked operations, so hands may be
 * processed from several threads at once, while the getters read those fields without locking. The
 * two EV-adjusted stats split hands into all-in hands, which contribute their expected all-in
 * earnings, and all other hands, which contribute the actual net amount won, and then add the two
 * sums. The per-hand stats divide by a hand count, and the per-hour stat divides by the hours
 * between the earliest and latest hand seen.
 */
#pragma warning disable 612,618
#pragma warning disable 0414

using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace StatDefinitions {
/// <summary>
/// Average EV-adjusted winnings per hand: the net won on ordinary hands plus the expected earnings
/// on all-in hands, divided by every processed hand.
/// </summary>
internal class EvAdjustedWinningsPerHandStat : SelvoLio.HM3.StatBase
    {

        /// <summary>
        /// Counts every processed hand, all-in or not, and is the divisor in Value.
        /// </summary>
        private int _handsCounter;
        /// <summary>
        /// Sum of ExpectedAllInEarningsForHand over qualifying all-in hands only.
        /// </summary>
        private double _EVhandsNet;
        /// <summary>
        /// Sum of NetAmountWon over hands that did not qualify as all-in.
        /// </summary>
        private double _nonEVhandsNet;
        /// <summary>
        /// Accumulates the actual NetAmountWon of qualifying all-in hands; it appears only in
        /// MouseOverText and does not feed Value.
        /// </summary>
        private double _allInEquityPctSum;
        /// <summary>
        /// Number of qualifying all-in hands, shown only in MouseOverText.
        /// </summary>
        private int _numAllInHands;

        [MethodImpl(MethodImplOptions.NoInlining)]
public override void ProcessPlayerHand(SelvoLio.HM3.HM3PlayerHand playerHand)
        {

            // Incremented before the branch, so the divisor counts both all-in and ordinary hands.
            Interlocked.Increment(ref _handsCounter);

            // If this hand had an all-in that went to showdown, add this to the totals used for EV adjustment calculations
            if (playerHand.StreetWentAllIn != SelvoLio.StreetType.NoStreetType && playerHand.EquityPctWhenAllIn != -1000)
            {

                Interlocked.Increment(ref _numAllInHands);

                double origVal;
                double newVal;
                // Interlocked has no Add for double, so this loop reads the total, computes the
                // new sum and stores it only if no other thread changed the field in between,
                // retrying otherwise.
                do
                {
                    origVal = _EVhandsNet;
                    newVal = origVal + (double)playerHand.ExpectedAllInEarningsForHand;
                } while (origVal != Interlocked.CompareExchange(ref _EVhandsNet, newVal, origVal));

                // Same retry pattern, recording the real result alongside the expected one.
                do
                {
                    origVal = _allInEquityPctSum;
                    newVal = origVal + (double)playerHand.NetAmountWon;
                } while (origVal != Interlocked.CompareExchange(ref _allInEquityPctSum, newVal, origVal));
            }
            else
            {
                double origVal;
                double newVal;
                // A hand with no all-in street, or whose EquityPctWhenAllIn equals -1000, is
                // counted at its actual result.
                do
                {
                    origVal = _nonEVhandsNet;
                    newVal = origVal + (double)playerHand.NetAmountWon;
                } while (origVal != Interlocked.CompareExchange(ref _nonEVhandsNet, newVal, origVal));
            }

        }

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "EV Adj"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ev adj eyav adjust adjusted expected exptected value ajusted winnings waynnings hero hreo profit profitability winnigns winnigngs"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Adjusted Big Bets Won"; } }
        public override SelvoLio.HM3.StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatCategories.AllInEquity; } }
        /// <summary>
        /// As a string this sorts just before the per-hour variant's "9999".
        /// </summary>
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "9998"; } }
public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "EV Adjust Profit Per Hand"; } }
/// <summary>
/// The first figure is the ordinary-hand net and the second is the all-in expected earnings; their
/// sum is what Value divides by the hand count.
/// </summary>
public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "EV-adjusted winnings = " + _nonEVhandsNet.ToString("#,##0.00") + " + " + _EVhandsNet.ToString("#,##0.00") + " over " + _numAllInHands + " hands. All in equity = " + _allInEquityPctSum.ToString("#,##0.00") + " over " + _handsCounter; } }        
        /// <summary>
        /// Example: an ordinary-hand net of 10 and all-in expected earnings of 30 over 4 hands give
        /// (10 + 30) / 4 = 10. With no hands it returns 0 instead of dividing by zero, and the
        /// result is a boxed double.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _handsCounter > 0 ? (_nonEVhandsNet + _EVhandsNet) / _handsCounter : (double)0; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        public override SelvoLio.HM3.StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatAggregators.Average; } }
        public override SelvoLio.StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.StatDataTypes.Currency; } }
        public override SelvoLio.HM3.StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatCashTourneyFilter.CashOnly; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override object Clone()
        {
            // Returns a new instance with zeroed totals; no accumulated state carries over.
            return new EvAdjustedWinningsPerHandStat();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public EvAdjustedWinningsPerHandStat()
        {
        }

        /// <summary>
        /// The getter always reports Mixed, whatever is assigned; the setter only forwards the
        /// value to the base.
        /// </summary>
        public override SelvoLio.CurrencyType CurrencyType { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.CurrencyType.Mixed; } [MethodImpl(MethodImplOptions.NoInlining)] set { base.CurrencyType = value; } }
}
}

namespace StatDefinitions {
/// <summary>
/// EV-adjusted winnings per hour, using the span between the earliest and latest hand timestamps in
/// place of a hand count.
/// </summary>
internal class EvAdjustedWinningsPerHourStat : SelvoLio.HM3.StatBase
    {       
        /// <summary>
        /// Earliest hand time in ticks; it starts at DateTime.MaxValue so the first hand always
        /// lowers it.
        /// </summary>
        private long _firstHandTicks;
        /// <summary>
        /// Latest hand time in ticks; it starts at DateTime.MinValue so the first hand always
        /// raises it.
        /// </summary>
        private long _lastHandTicks;
        private int _numAllInHands;
        private double _sumOfNonEVwinnings;
        private double _sumOfAllInEVwinnings;
        /// <summary>
        /// Actual net of all-in hands, shown only in MouseOverText.
        /// </summary>
        private double _sumOfNetWinnings;

        [MethodImpl(MethodImplOptions.NoInlining)]
public override void ProcessPlayerHand(SelvoLio.HM3.HM3PlayerHand playerHand)
        {

            // Update first/last hand ticks for this player data
            // Use a compare-exchange loop just in case we're colliding with another thread
            if (playerHand.HandDateTime.Ticks < _firstHandTicks)
            {
                long initialTicks;
                long newTicks;
                // The unlocked test above is only a shortcut: Math.Min inside the loop keeps the
                // result correct if another thread stored an earlier time between the test and the
                // swap.
                do
                {
                    initialTicks = _firstHandTicks;
                    newTicks = Math.Min(initialTicks, playerHand.HandDateTime.Ticks);

                } while (initialTicks != Interlocked.CompareExchange(ref _firstHandTicks, newTicks, initialTicks));
            }

            if (playerHand.HandDateTime.Ticks > _lastHandTicks)
            {
                long initialTicks;
                long newTicks;
                do
                {

                    initialTicks = _lastHandTicks;
                    // Math.Max ensures that a concurrently stored later timestamp is never
                    // replaced by an earlier one.
                    newTicks = Math.Max(initialTicks, playerHand.HandDateTime.Ticks);

                } while (initialTicks != Interlocked.CompareExchange(ref _lastHandTicks, newTicks, initialTicks));
            }

            // If this hand had an all-in that went to showdown, add this to the totals used for EV adjustment calculations
            if (playerHand.StreetWentAllIn != SelvoLio.StreetType.NoStreetType && playerHand.EquityPctWhenAllIn != -1000)
            {
                Interlocked.Increment(ref _numAllInHands);

                double origVal;
                double newVal;
                do
                {
                    origVal = _sumOfAllInEVwinnings;
                    newVal = origVal + (double)playerHand.ExpectedAllInEarningsForHand;
                } while (origVal != Interlocked.CompareExchange(ref _sumOfAllInEVwinnings, newVal, origVal));

                do
                {
                    origVal = _sumOfNetWinnings;
                    newVal = origVal + (double)playerHand.NetAmountWon;
                } while (origVal != Interlocked.CompareExchange(ref _sumOfNetWinnings, newVal, origVal));
            }
            else
            {
                double origVal;
                double newVal;
                do
                {
                    origVal = _sumOfNonEVwinnings;
                    newVal = origVal + (double)playerHand.NetAmountWon;
                } while (origVal != Interlocked.CompareExchange(ref _sumOfNonEVwinnings, newVal, origVal));
            }

        }     
        
        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "EV Adjusted BB/Hour"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "expected exptected value ajusted w/e fucked bb beebee bbee bee hour winnings bbeeewww bbwww bbb we were fucked ace aces king kings pocket A/K overbet overset set over card card Q/A Q/K all in all-in allin ev-adj ev-adjust tournament cash edge beat better livehand lh net bb/hour live hand AKs aks AK ak pocket kings were ahead odds win rate win rates unrealized"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "EV Adjusted BB/Hour"; } }
        public override SelvoLio.HM3.StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatCategories.AllInEquity; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "9999"; } }
public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "EV-adjusted winnings per hour"; } }

public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The trailing figure is the span in hours, computed as minutes divided by 60 in
                // decimal; before any hand arrives it is negative because the sentinel timestamps
                // are still in place.
                return "EV-adjusted winnings = " + _sumOfNonEVwinnings.ToString("#,##0.00") + " + " + _sumOfAllInEVwinnings.ToString("#,##0.00") + " over " + _numAllInHands + " hands. All in equity = " + _sumOfNetWinnings.ToString("#,##0.00") + " over " + ((decimal)TimeSpan.FromTicks(_lastHandTicks - _firstHandTicks).TotalMinutes / 60).ToString();    
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
get
            {
                // Despite its name this holds minutes; the conversion to hours happens in the
                // return expression.
                double numHours = (TimeSpan.FromTicks(_lastHandTicks - _firstHandTicks).TotalMinutes);
                // Example: an ordinary-hand net of 30 and all-in expected earnings of 90 over a
                // 120-minute span give 120 / 60 = 2 hours and (90 + 30) / 2 = 60. With no hands
                // the span is negative, and with one hand it is zero, so the result is 0. Both
                // totals are converted to decimal before dividing.
                return numHours > 0 ? ((decimal)_sumOfAllInEVwinnings + (decimal)_sumOfNonEVwinnings) / ((decimal)numHours / 60) : (decimal)0;
            }
        }

        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        /// <summary>
        /// No aggregator, unlike the two per-hand stats, which declare Average.
        /// </summary>
        public override SelvoLio.HM3.StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatAggregators.None; } }
        public override SelvoLio.StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.StatDataTypes.Currency; } }
        public override SelvoLio.HM3.StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatCashTourneyFilter.CashOnly; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override object Clone()
        {
            // A new instance gets the sentinel timestamps from the constructor and zero totals.
            return new EvAdjustedWinningsPerHourStat();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public EvAdjustedWinningsPerHourStat()
        {
            // These sentinels keep the span negative until a hand arrives, which Value treats as
            // zero hours.
            _firstHandTicks = DateTime.MaxValue.Ticks;
            _lastHandTicks = DateTime.MinValue.Ticks;
        }
}
}

namespace StatDefinitions {
/// <summary>
/// Average net amount won per hand over every processed hand, with no all-in adjustment.
/// </summary>
internal class BigBlindsWonStat : SelvoLio.HM3.StatBase
    {

        private int _handsCounter;
        /// <summary>
        /// Running sum of NetAmountWon across all hands.
        /// </summary>
        private double _handsNet;

public override SelvoLio.HM3.StatCashTourneyFilter CashTourneyFilter { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatCashTourneyFilter.CashOnly; } }

[MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand (SelvoLio.HM3.HM3PlayerHand playerHand)  {           

            // Counted for every hand, because this method applies no filter.
            Interlocked.Increment(ref _handsCounter);            
            double initialVal;
            double newVal;
            // Same compare-exchange retry as in the EV stats, since Interlocked cannot add
            // doubles.
            do
            {
                initialVal = _handsNet;
                newVal = initialVal + (double)playerHand.NetAmountWon;
            } while (initialVal != Interlocked.CompareExchange(ref _handsNet, newVal, initialVal));          
        } 

        public override string Header { [MethodImpl(MethodImplOptions.NoInlining)] get { return "BB Won"; } }
        public override string SearchTerms { [MethodImpl(MethodImplOptions.NoInlining)] get { return "winning winnings net bb hour/metric bb/hour bb metric"; } }
        public override string UserStatname { [MethodImpl(MethodImplOptions.NoInlining)] get { return "BB Won"; } }
        public override SelvoLio.HM3.StatCategories Category { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatCategories.WinningsAndRake; } }
        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "0050"; } }
public override string HeaderMouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return "Average BB/hand"; } }
public override string MouseOverText { [MethodImpl(MethodImplOptions.NoInlining)] get { return ""; } }   
        /// <summary>
        /// Example: a net of 6 over 3 hands gives 2, and with no hands it returns 0. Unlike the EV
        /// per-hand stat, this one returns a decimal.
        /// </summary>
        public override object Value { [MethodImpl(MethodImplOptions.NoInlining)] get { return _handsCounter > 0 ? (decimal)_handsNet / _handsCounter : (decimal)0; } }
        public override object Denominator { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }    

        public override SelvoLio.HM3.StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.HM3.StatAggregators.Average; } }
        public override SelvoLio.StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.StatDataTypes.Currency; } }
        /// <summary>
        /// Declares that hands need not arrive in time order; a sum and a count come out the same
        /// in any order.
        /// </summary>
        public override bool RequiresTemporalOrder { [MethodImpl(MethodImplOptions.NoInlining)] get { return false; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
public override object Clone()
        {
            return new BigBlindsWonStat();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public BigBlindsWonStat()
        {
        }

        /// <summary>
        /// Same fixed Mixed getter and forwarding setter as the EV per-hand stat.
        /// </summary>
        public override SelvoLio.CurrencyType CurrencyType { [MethodImpl(MethodImplOptions.NoInlining)] get { return SelvoLio.CurrencyType.Mixed; } [MethodImpl(MethodImplOptions.NoInlining)] set { base.CurrencyType = value; } }
    }
}

#pragma warning restore 612,618
