/*
 * Each class accumulates one player statistic: ProcessHand looks at a DHPlayerHand, returns false
 * when the hand does not apply, and otherwise bumps counters that Value turns into a ratio or
 * count. Counters change through Interlocked calls, so several threads can feed the same instance.
 * Clone copies the counters onto the base clone, so a snapshot stops following the live instance,
 * and Reset zeroes them. The classes built on DHPercentageStat supply only CouldOccur and Occured
 * and leave the counting to that base.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    #region RaiseStealSB
    [DHStat("RaiseStealSB")]
    public class RaiseStealSBStat : DHBaseStat
    {
        #region Public methods

        public override StatDataType DataType { get { return StatDataType.Percentage; } }
        public override string ReportColumnResourceKey { get { return "ReportColumn_RaiseStealSBOccurred"; } }
        /// <summary>
        /// Raises are inferred as hands that were neither folds nor calls: with total 10, fold 6
        /// and call 1, Value is 3/10 = 0.3. It is 0.0 when no hand qualified.
        /// </summary>
        public override object Value { get { return _total > 0 ? (1.0 * (_total - _foldToStealInSB - _callStealInSB)) / _total : 0.0; } }
        public override object Numerator { get { return _total - _foldToStealInSB - _callStealInSB; } }
        public override object Denominator { get { return _total; } }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Only hands where the small blind faced a steal count; any other hand leaves all
            // counters untouched.
            if (!playerHand.FacedStealInSB)
                return false;

            Interlocked.Increment(ref _total);
            // The fold and call flags are tested independently, so a hand with both set is
            // subtracted twice in Value.
            if (playerHand.FoldToStealInSB)
                Interlocked.Increment(ref _foldToStealInSB);
            if (playerHand.CalledStealInSB)
                Interlocked.Increment(ref _callStealInSB);

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref _total, 0);
            Interlocked.Exchange(ref _foldToStealInSB, 0);
            Interlocked.Exchange(ref _callStealInSB, 0);
        }

        public override DHBaseStat Clone()
        {
            RaiseStealSBStat stat = (RaiseStealSBStat)base.Clone();
            stat._total = _total;
            stat._foldToStealInSB = _foldToStealInSB;
            stat._callStealInSB = _callStealInSB;
            return stat;
        }

        #endregion

        #region Implementation

        private int _total;
        private int _foldToStealInSB;
        private int _callStealInSB;

        #endregion
    }
    #endregion

    #region RiverAggPct
    [DHStat("RiverAggPct")]
    public class RiverAggPctStat : DHBaseStat
    {
        #region Public methods

        public override StatDataType DataType { get { return StatDataType.Percentage; } }
        public override string ReportColumnResourceKey { get { return "ReportColumn_RiverAggOccurred"; } }
        /// <summary>
        /// The numerator sums bets and raises rather than counting hands, so Value can exceed 1: 4
        /// eligible hands with 6 river bets and raises give 1.5.
        /// </summary>
        public override object Value { get { return _denominator > 0 ? 1.0D * _numerator / _denominator : 0.0D; } }
        public override object Numerator { get { return _numerator; } }
        public override object Denominator { get { return _denominator; } }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (!playerHand.RiverAggPossible)
                return false;

            // The denominator moves before the numerator, so a concurrent read of Value can
            // briefly see the new hand without its bets.
            Interlocked.Increment(ref _denominator);
            int oldValue, newValue;
            // Interlocked.Increment only adds 1, so adding an arbitrary amount uses a
            // compare-exchange loop: if another thread changed _numerator between the read and the
            // exchange, the loop re-reads and tries again.
            do
            {
                oldValue = _numerator;
                newValue = oldValue + playerHand.RiverTotalBetsAndRaises;
            }
            while (oldValue != Interlocked.CompareExchange(ref _numerator, newValue, oldValue));

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref _numerator, 0);
            Interlocked.Exchange(ref _denominator, 0);
        }

        public override DHBaseStat Clone()
        {
            RiverAggPctStat stat = (RiverAggPctStat)base.Clone();
            stat._numerator = _numerator;
            stat._denominator = _denominator;
            return stat;
        }

        #endregion

        #region Implementation

        private int _numerator;
        private int _denominator;

        #endregion
    }
    #endregion

    #region RiverBetSizeOverbet
    [DHStat("RiverBetSizeOverbet")]
    public class RiverBetSizeOverbetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey { get { return "ReportColumn_OverbetRate"; } }
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            // Only hands with a river bet form the base, so the rate is overbets among river bets,
            // not among all hands.
            return playerHand.DidRiverBet;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.RiverBetSizeMoreThanOne;
        }
    }
    #endregion

    #region RiverCallEff
    [DHStat("RiverCallEff")]
    public class RiverCallEffStat : DHBaseStat
    {
        #region Public methods

        public override bool HeatMapAvailability { get { return false; } }
        public override StatDataType DataType { get { return StatDataType.Decimal; } }
        /// <summary>
        /// Value is amount won per amount called: 100 called in total and 250 won gives 2.5. It is
        /// 0.0 while nothing has been called, and Numerator and Denominator are null, so only the
        /// ratio is exposed.
        /// </summary>
        public override object Value { get { return _ItCost != 0 ? (double)_AmountWon / _ItCost : 0.0D; } }
        public override object Numerator { get { return null; } }
        public override object Denominator { get { return null; } }
        public override string ReportColumnResourceKey { get { return "ReportColumn_RiverCallEff"; } }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Hands without a river call are skipped entirely, so only calling hands add to the
            // cost.
            if (playerHand.TotalCallAmountOnRiver == 0)
                return false;

            // The totals are long and use the same compare-exchange retry as the integer counters.
            long oldValue, newValue;
            do
            {
                oldValue = _ItCost;
                newValue = oldValue + playerHand.TotalCallAmountOnRiver;
            }
            while (oldValue != Interlocked.CompareExchange(ref _ItCost, newValue, oldValue));

            // A call that won nothing still counts toward the cost and returns true. The second
            // loop only runs when something was won.
            if (playerHand.TotalWonAmountOnRiverCall == 0)
                return true;
            do
            {
                oldValue = _AmountWon;
                newValue = oldValue + playerHand.TotalWonAmountOnRiverCall;
            }
            while (oldValue != Interlocked.CompareExchange(ref _AmountWon, newValue, oldValue));

            return true;
        }

        public override void Reset()
        {
            _AmountWon = 0;
            _ItCost = 0;
        }

        public override DHBaseStat Clone()
        {
            // The new object receives the current totals, so later hands processed by this
            // instance do not change the copy.
            RiverCallEffStat stat = (RiverCallEffStat)base.Clone();
            stat._AmountWon = _AmountWon;
            stat._ItCost = _ItCost;
            return stat;
        }

        #endregion

        #region Implementation

        private long _AmountWon;
        private long _ItCost;

        #endregion
    }
    #endregion

    #region SBUOPFR
    [DHStat("SBUOPFR")]
    public class SBUOPFRStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey { get { return "ReportColumn_SBUOPFR"; } }
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            // The base is unopened small-blind hands that are not walks and where raising was
            // possible.
            return !playerHand.IsWalkHand && !playerHand.NoRaisePossible && playerHand.IsUnopened && playerHand.Position.IsSB();
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            // The unopened and small-blind tests are repeated here, so a preflop raise outside
            // that spot is not counted.
            return playerHand.DidPFR && playerHand.IsUnopened && playerHand.Position.IsSB();
        }
    }
    #endregion

    #region Squeeze
    [DHStat("Squeeze")]
    public class SqueezeStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey { get { return "ReportColumn_Squeeze"; } }
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            // Squeeze, steal and three-bet rates below all divide hands where the action was made
            // by hands where the player flag said it was possible.
            return playerHand.Couldsqueeze;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidSqueeze;
        }
    }
    #endregion

    #region StealPct
    [DHStat("StealPct")]
    public class StealPctStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey { get { return "ReportColumn_StealPct"; } }
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.StealPossible;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.StealMade;
        }
    }
    #endregion

    #region ThreeBet
    [DHStat("ThreeBet")]
    public class ThreeBetStat : DHPercentageStat
    {
        public override string ReportColumnResourceKey { get { return "ReportColumn_ThreeBet"; } }
        protected override bool CouldOccur(DHPlayerHand playerHand)
        {
            return playerHand.CouldThreeBet;
        }

        protected override bool Occured(DHPlayerHand playerHand)
        {
            return playerHand.DidThreeBet;
        }
    }
    #endregion

    #region TotalHands
    [DHStat("TotalHands")]
    public class TotalHandsStat : DHBaseStat
    {
        #region Public methods

        public override StatDataType DataType { get { return StatDataType.Count; } }
        public override string ReportColumnResourceKey
        {
            get { return "ReportColumn_TotalHands"; }
        }

        public override object Value
        {
            // Value is the raw hand count as a boxed int, and Numerator and Denominator stay null
            // because there is no ratio.
            get { return _total; }
        }

        public override object Numerator
        {
            get { return null; }
        }

        public override object Denominator
        {
            get { return null; }
        }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // No filter is applied, so every processed hand counts and the method always returns
            // true.
            Interlocked.Increment(ref _total);
            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref _total, 0);
        }

        public override DHBaseStat Clone()
        {
            TotalHandsStat stat = (TotalHandsStat)base.Clone();
            // Only the single counter needs copying. Everything else comes from the base clone.
            stat._total = _total;
            return stat;
        }

        #endregion

        #region Implementation

        private int _total;

        #endregion
    }
    #endregion
}
