namespace SelvoLio.Extensions
{
    using System.Linq;

    /// <summary>
    /// What the PT4 stats read from a hand. Street action strings hold one letter per action: X
    /// check, B bet, R raise, C call, F fold. The hand holds no per-street amounts, so the amounts
    /// asked for the river calls and the turn bet size read 0.
    /// </summary>
    public static class PokerHandExtensions
    {
        public static bool SawFlop(this ILeakBusterHand h) => h.MaxStreetSeen >= StreetType.Flop;
        public static bool SawTurn(this ILeakBusterHand h) => h.MaxStreetSeen >= StreetType.Turn;
        public static bool SawRiver(this ILeakBusterHand h) => h.MaxStreetSeen >= StreetType.River;
        public static bool FlopSeen(this ILeakBusterHand h) => SawFlop(h);

        public static bool HasSawFlopAction(this ILeakBusterHand h) => !string.IsNullOrEmpty(h.FlopActionsString);
        public static bool HasSawTurnAction(this ILeakBusterHand h) => !string.IsNullOrEmpty(h.TurnActionsString);
        public static bool HasSawRiverAction(this ILeakBusterHand h) => !string.IsNullOrEmpty(h.RiverActionsString);

        public static bool BetOnFlop(this ILeakBusterHand h) => Count(h.FlopActionsString, 'B') > 0;
        public static bool BetOnTurn(this ILeakBusterHand h) => Count(h.TurnActionsString, 'B') > 0;
        public static bool BetOnRiver(this ILeakBusterHand h) => Count(h.RiverActionsString, 'B') > 0;
        public static bool IDidBetRiver(this ILeakBusterHand h) => BetOnRiver(h);

        public static int FlopRaiseCount(this ILeakBusterHand h) => Count(h.FlopActionsString, 'R');
        public static int TurnRaiseCount(this ILeakBusterHand h) => Count(h.TurnActionsString, 'R');
        public static int RiverRaiseCount(this ILeakBusterHand h) => Count(h.RiverActionsString, 'R');
        public static int IRaisedRiverCount(this ILeakBusterHand h) => RiverRaiseCount(h);
        public static int FlopCallCount(this ILeakBusterHand h) => Count(h.FlopActionsString, 'C');
        public static int TurnCallCount(this ILeakBusterHand h) => Count(h.TurnActionsString, 'C');
        public static int RiverCallCount(this ILeakBusterHand h) => Count(h.RiverActionsString, 'C');
        public static int CheckedRiverActionCount(this ILeakBusterHand h) => Count(h.RiverActionsString, 'X');

        public static bool ThreeBetOpportunity(this ILeakBusterHand h) => h.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser || h.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers;
        public static bool SqueezeOpportunity(this ILeakBusterHand h) => h.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers;
        public static bool WasThreeBet(this ILeakBusterHand h) => h.FacingPreflopThreeBet;

        /// <summary>
        /// A 3-bet can be answered with a 4-bet unless the player was already all in preflop.
        /// </summary>
        public static bool CanFourBet(this ILeakBusterHand h) => h.FacingPreflopThreeBet && h.StreetWentAllIn != StreetType.Preflop;
        public static bool WonAtShowdown(this ILeakBusterHand h) => h.SawShowdown && h.NetAmountWon > 0;
        public static bool HeroWon(this ILeakBusterHand h) => h.NetAmountWon > 0;
        public static bool IsInSmallBlind(this ILeakBusterHand h) => h.Position == PositionType.SmallBlind;
        public static bool IsInBigBlind(this ILeakBusterHand h) => h.Position == PositionType.BigBlind;

        /// <summary>
        /// A lone raise from the cutoff, button or small blind that the player can fold to.
        /// </summary>
        public static bool OppRaisedFoldableSteal(this ILeakBusterHand h) => h.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Raiser
            && (h.FirstRaiserPositionType == PositionType.Cutoff || h.FirstRaiserPositionType == PositionType.Button || h.FirstRaiserPositionType == PositionType.SmallBlind);
        public static bool IFoldedFoldableStealSB(this ILeakBusterHand h) => OppRaisedFoldableSteal(h) && IsInSmallBlind(h) && StartsWith(h.PreflopActionsString, 'F');
        public static bool IFoldedFoldableStealBB(this ILeakBusterHand h) => OppRaisedFoldableSteal(h) && IsInBigBlind(h) && StartsWith(h.PreflopActionsString, 'F');

        /// <summary>
        /// The player checked the flop and then faced a bet: a check-raise was possible.
        /// </summary>
        public static bool DidOppAggroFlopCheckRaise(this ILeakBusterHand h) => StartsWith(h.FlopActionsString, 'X') && h.FlopActionsString.Length > 1;
        public static bool DidFlopCheckRaise(this ILeakBusterHand h) => DidOppAggroFlopCheckRaise(h) && h.FlopActionsString[1] == 'R';
        public static bool DidWinTheGivenAmountFromRiverCall(this ILeakBusterHand h) => RiverCallCount(h) > 0 && h.NetAmountWon > 0;
        public static decimal RiveWinPlayerBetsizePotPercentage(this ILeakBusterHand h) => h.RiverMadeBetPctOfPot;
        public static decimal TurnBetSizePercentOfPot(this ILeakBusterHand h) => 0m;
        public static decimal CallRiverAmountSpent(this ILeakBusterHand h) => 0m;
        public static decimal WonAmountInRiverCall(this ILeakBusterHand h) => 0m;
        public static decimal AmountCollected(this ILeakBusterHand h) => 0m;

        private static int Count(string actions, char letter) => actions == null ? 0 : actions.Count(x => x == letter);

        private static bool StartsWith(string actions, char letter) => !string.IsNullOrEmpty(actions) && actions[0] == letter;
    }
}
