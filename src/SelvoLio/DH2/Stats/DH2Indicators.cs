namespace SelvoLio.DH2.Stats
{
    using System;

    /// <summary>
    /// Base of the DH2 report indicators: each hand that counts adds its amount (1 for a count) to
    /// the numerator; a percentage divides by the hands that could count. Counters are guarded by
    /// a lock, since Indicators feeds hands in parallel.
    /// </summary>
    public abstract class DHIndicatorStat : DHBaseStat
    {
        private readonly object sync = new object();
        private decimal numerator;
        private decimal denominator;

        public override object Value
        {
            get
            {
                lock (sync)
                {
                    if (DataType != StatDataType.Percentage)
                        return numerator;
                    return denominator > 0 ? numerator / denominator : 0m;
                }
            }
        }

        public override object Numerator => numerator;

        public override object Denominator => denominator;

        public override string ReportColumnResourceKey => "ReportColumn_" + Name;

        /// <summary>
        /// Whether the hand counts toward the denominator; every hand by default.
        /// </summary>
        protected virtual bool CouldOccur(DHPlayerHand hand) => true;

        /// <summary>
        /// What the hand adds to the numerator.
        /// </summary>
        protected abstract decimal Amount(DHPlayerHand hand);

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (!CouldOccur(playerHand))
                return false;
            decimal amount = Amount(playerHand);
            lock (sync)
            {
                denominator++;
                numerator += amount;
            }
            return true;
        }

        public override void Reset()
        {
            lock (sync)
            {
                numerator = 0;
                denominator = 0;
            }
        }

        public override DHBaseStat Clone()
        {
            var stat = (DHIndicatorStat)base.Clone();
            stat.numerator = numerator;
            stat.denominator = denominator;
            return stat;
        }

        protected static decimal One(bool value) => value ? 1m : 0m;

        protected static bool Starts(string actions, string letter) => actions != null && actions.StartsWith(letter, StringComparison.Ordinal);
    }

    /// <summary>Hands whose board was run more than once.</summary>
    [DHStat(nameof(DualBoardRuns))] public class DualBoardRuns : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.CommunityCardsMultipleRun?.Length > 1); }

    /// <summary>Money won over all hands.</summary>
    [DHStat(nameof(HandTotalProfitCollect))] public class HandTotalProfitCollect : DHIndicatorStat { public override StatDataType DataType => StatDataType.Currency; protected override decimal Amount(DHPlayerHand h) => h.NetWon; }

    /// <summary>River bluff spots where the player did not bet the river.</summary>
    [DHStat(nameof(MissedBluffsBet))] public class MissedBluffsBet : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.IsRiverBluff && !h.DidRiverBet); }

    /// <summary>Flop continuation bets possible but not made.</summary>
    [DHStat(nameof(MissedValueCollectFlopBet))] public class MissedValueCollectFlopBet : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.Flopcontinuationbetpossible && !h.Flopcontinuationbetmade); }

    /// <summary>Won hands that saw the flop without a bet or raise on it.</summary>
    [DHStat(nameof(MissedValueBetFlop))] public class MissedValueBetFlop : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.SawFlop && h.Wonhand && h.FlopTotalBetsAndRaises == 0); }

    /// <summary>Won 3-bet pots that saw the flop without a bet or raise on it.</summary>
    [DHStat(nameof(MissedValueBetFlopRaise3Bet))] public class MissedValueBetFlopRaise3Bet : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidThreeBet && h.SawFlop && h.Wonhand && h.FlopTotalBetsAndRaises == 0); }

    /// <summary>Unopened pots the player did not open.</summary>
    [DHStat(nameof(MissedOpenHandCollect))] public class MissedOpenHandCollect : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.PreflopFacingAction == EnumFacingPreflop.Unopened && !h.DidPFR); }

    /// <summary>Share of the hands that saw the flop and went to showdown.</summary>
    [DHStat(nameof(WentToShowDown))] public class WentToShowDown : DHIndicatorStat { public override StatDataType DataType => StatDataType.Percentage; protected override bool CouldOccur(DHPlayerHand h) => h.SawFlop; protected override decimal Amount(DHPlayerHand h) => One(h.Sawshowdown); }

    /// <summary>Share of the hands where the player put money in preflop voluntarily.</summary>
    [DHStat(nameof(GoingToPreFlopPoll))] public class GoingToPreFlopPoll : DHIndicatorStat { public override StatDataType DataType => StatDataType.Percentage; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP); }

    /// <summary>Money won in hands that reached showdown.</summary>
    [DHStat(nameof(ShowDownMoneyWon))] public class ShowDownMoneyWon : DHIndicatorStat { public override StatDataType DataType => StatDataType.Currency; protected override decimal Amount(DHPlayerHand h) => h.Sawshowdown ? h.NetWon : 0m; }

    /// <summary>Share of the hands won.</summary>
    [DHStat(nameof(HandRankValuePercentage))] public class HandRankValuePercentage : DHIndicatorStat { public override StatDataType DataType => StatDataType.Percentage; protected override decimal Amount(DHPlayerHand h) => One(h.Wonhand); }

    /// <summary>Money won in hands that ended before showdown.</summary>
    [DHStat(nameof(NoShowDownMoneyWon))] public class NoShowDownMoneyWon : DHIndicatorStat { public override StatDataType DataType => StatDataType.Currency; protected override decimal Amount(DHPlayerHand h) => h.Sawshowdown ? 0m : h.NetWon; }

    /// <summary>Share of all hands that reached showdown.</summary>
    [DHStat(nameof(GoingToShowDownPoll))] public class GoingToShowDownPoll : DHIndicatorStat { public override StatDataType DataType => StatDataType.Percentage; protected override decimal Amount(DHPlayerHand h) => One(h.Sawshowdown); }

    /// <summary>Hands dealt.</summary>
    [DHStat(nameof(IsPlayerInHand))] public class IsPlayerInHand : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => 1m; }

    /// <summary>Hands played voluntarily.</summary>
    [DHStat(nameof(HandPlayed))] public class HandPlayed : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP); }

    /// <summary>All-in money won above or below expectation.</summary>
    [DHStat(nameof(HandAmountDoubleLogging))] public class HandAmountDoubleLogging : DHIndicatorStat { public override StatDataType DataType => StatDataType.Currency; protected override decimal Amount(DHPlayerHand h) => h.EVDiff; }

    /// <summary>Hands won.</summary>
    [DHStat(nameof(HandWinHighLose))] public class HandWinHighLose : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.Wonhand); }

    /// <summary>Big blinds won in tournament hands.</summary>
    [DHStat(nameof(TournamentMoneyBb))] public class TournamentMoneyBb : DHIndicatorStat { public override StatDataType DataType => StatDataType.Currency; protected override decimal Amount(DHPlayerHand h) => h.IsTourney && h.BigBlind != 0 ? h.NetWon / h.BigBlind : 0m; }

    /// <summary>Voluntary hands whose flop line began with a call then a raise.</summary>
    [DHStat(nameof(HandMaxVpipCallRaise))] public class HandMaxVpipCallRaise : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "CR")); }

    /// <summary>Voluntary hands whose flop line began with two calls.</summary>
    [DHStat(nameof(HandMaxVpipCallCall))] public class HandMaxVpipCallCall : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "CC")); }

    /// <summary>Voluntary hands whose flop line began with a call then a fold.</summary>
    [DHStat(nameof(HandMaxVpipCallFold))] public class HandMaxVpipCallFold : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "CF")); }

    /// <summary>Voluntary hands whose flop line began with a call then a check.</summary>
    [DHStat(nameof(HandMaxVpipCallCheck))] public class HandMaxVpipCallCheck : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "CX")); }

    /// <summary>Voluntary hands whose flop line began with a bet then a raise.</summary>
    [DHStat(nameof(HandMaxVpipBetRaise))] public class HandMaxVpipBetRaise : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "BR")); }

    /// <summary>Voluntary hands whose flop line began with a bet then a call.</summary>
    [DHStat(nameof(HandMaxVpipBetCall))] public class HandMaxVpipBetCall : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "BC")); }

    /// <summary>Voluntary hands whose flop line began with a bet then a fold.</summary>
    [DHStat(nameof(HandMaxVpipBetFold))] public class HandMaxVpipBetFold : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "BF")); }

    /// <summary>Voluntary hands whose flop line began with a bet then a check.</summary>
    [DHStat(nameof(HandMaxVpipBetCheck))] public class HandMaxVpipBetCheck : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.FlopActions, "BX")); }

    /// <summary>Voluntary hands opened with a preflop raise.</summary>
    [DHStat(nameof(HandMaxVpipPreRaise))] public class HandMaxVpipPreRaise : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.PreflopActions, "R")); }

    /// <summary>Voluntary hands opened with a preflop call.</summary>
    [DHStat(nameof(HandMaxVpipPreCall))] public class HandMaxVpipPreCall : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && Starts(h.PreflopActions, "C")); }

    /// <summary>Voluntary hands that later folded preflop.</summary>
    [DHStat(nameof(HandMaxVpipPreFold))] public class HandMaxVpipPreFold : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && h.PreflopActions != null && h.PreflopActions.EndsWith("F", StringComparison.Ordinal)); }

    /// <summary>Voluntary hands that saw a board.</summary>
    [DHStat(nameof(HandMaxVpipBoard))] public class HandMaxVpipBoard : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && h.SawFlop); }

    /// <summary>Voluntary hands whose board was run more than once.</summary>
    [DHStat(nameof(HandMaxVpipRunAmountGroup))] public class HandMaxVpipRunAmountGroup : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && h.CommunityCardsMultipleRun?.Length > 1); }

    /// <summary>Voluntary hands that reached the river.</summary>
    [DHStat(nameof(HandMaxVpipRun))] public class HandMaxVpipRun : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && h.SawRiver); }

    /// <summary>Money lost in hands that reached showdown and were lost.</summary>
    [DHStat(nameof(HandMuckedAmount))] public class HandMuckedAmount : DHIndicatorStat { public override StatDataType DataType => StatDataType.Currency; protected override decimal Amount(DHPlayerHand h) => h.Sawshowdown && !h.Wonhand ? h.NetWon : 0m; }

    /// <summary>Hands folded preflop.</summary>
    [DHStat(nameof(HandPreFlopFold))] public class HandPreFlopFold : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(Starts(h.PreflopActions, "F")); }

    /// <summary>Hands with a preflop action of the player.</summary>
    [DHStat(nameof(HandPreFlopAction))] public class HandPreFlopAction : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(!string.IsNullOrEmpty(h.PreflopActions)); }

    /// <summary>Hands where the player 3-bet preflop.</summary>
    [DHStat(nameof(HandPreFlop3Bet))] public class HandPreFlop3Bet : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidThreeBet); }

    /// <summary>Hands where the player was away: a walk or no action of their own.</summary>
    [DHStat(nameof(HandOfflineStatus))] public class HandOfflineStatus : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.IsWalkHand || string.IsNullOrEmpty(h.PreflopActions)); }

    /// <summary>Voluntary hands that went all in.</summary>
    [DHStat(nameof(HandMaxVpipAll))] public class HandMaxVpipAll : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(h.DidVPIP && h.Allin >= HandHistories.Objects.Cards.Street.Preflop && h.Allin <= HandHistories.Objects.Cards.Street.River); }

    /// <summary>Hands called preflop.</summary>
    [DHStat(nameof(HandPreFlopCall))] public class HandPreFlopCall : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(Starts(h.PreflopActions, "C")); }

    /// <summary>Hands raised preflop.</summary>
    [DHStat(nameof(HandPreFlopBet))] public class HandPreFlopBet : DHIndicatorStat { public override StatDataType DataType => StatDataType.Count; protected override decimal Amount(DHPlayerHand h) => One(Starts(h.PreflopActions, "R")); }
}
