// Stand-in for the HandHistories library's parser utilities (HandHistories.Parser.Utils and .FastParsing), not served
// by NuGet; written from the hand-history parsers (src/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;

namespace HandHistories.Parser.Utils
{
    /// <summary>Pot arithmetic over the parsed actions.</summary>
    public static class HandHistoryUtils
    {
        private static readonly HashSet<HandActionType> MoneyInTypes = new HashSet<HandActionType>
        {
            HandActionType.SMALL_BLIND, HandActionType.BIG_BLIND, HandActionType.ANTE, HandActionType.POSTS,
            HandActionType.STRADDLE, HandActionType.BLIND_OR_STRADDLE, HandActionType.BIG_BLIND_AND_STRADDLE,
            HandActionType.SMALL_AND_BIG_BLINDS, HandActionType.CALL, HandActionType.BET, HandActionType.RAISE,
            HandActionType.ALL_IN, HandActionType.ALLIN, HandActionType.ALL_IN_ACTION,
        };

        private static readonly HashSet<HandActionType> WinningTypes = new HashSet<HandActionType>
        {
            HandActionType.WINS, HandActionType.WIN, HandActionType.WINS_SIDE_POT, HandActionType.COLLECTED, HandActionType.COLLECT_FROM_POT,
        };

        private static bool IsUncalled(HandAction action)
        {
            return action.HandActionType == HandActionType.UNCALLED_BET || action.HandActionType == HandActionType.RETURN_UNCALLED_BET;
        }

        private static decimal Invested(HandHistory handHistory, string playerName)
        {
            return handHistory.HandActions.Where(a => a.PlayerName == playerName && MoneyInTypes.Contains(a.HandActionType)).Sum(a => Math.Abs(a.Amount))
                - handHistory.HandActions.Where(a => a.PlayerName == playerName && IsUncalled(a)).Sum(a => Math.Abs(a.Amount));
        }

        /// <summary>Each player's money put in (less what came back uncalled) and winnings.</summary>
        public static void CalculateBets(HandHistory handHistory)
        {
            foreach (var player in handHistory.Players)
            {
                player.Bet = Invested(handHistory, player.PlayerName);
                player.Win = handHistory.HandActions.Where(a => a.PlayerName == player.PlayerName && WinningTypes.Contains(a.HandActionType)).Sum(a => Math.Abs(a.Amount));
            }
        }

        /// <summary>
        /// When no uncalled bet is recorded, the part of the largest investment that no other player
        /// matched goes back to its player: taken off his Bet where the bets were set
        /// (CalculateBets) and, with addAction, recorded as an UNCALLED_BET action on the street of
        /// the last action.
        /// </summary>
        public static void CalculateUncalledBets(HandHistory handHistory, bool addAction = true)
        {
            string playerName;
            decimal uncalled = UnrecordedUncalled(handHistory, out playerName);
            if (uncalled <= 0m)
                return;
            var player = handHistory.Players[playerName];
            if (player != null && player.Bet > 0m)
                player.Bet -= uncalled;
            if (addAction)
                handHistory.HandActions.Add(new HandAction(playerName, HandActionType.UNCALLED_BET, uncalled, handHistory.HandActions.Last().Street));
        }

        /// <summary>The pot: all money put in less what came back (or goes back) uncalled.</summary>
        public static void CalculateTotalPot(HandHistory handHistory)
        {
            string playerName;
            handHistory.TotalPot = handHistory.HandActions.Select(a => a.PlayerName).Distinct().Sum(name => Invested(handHistory, name))
                - UnrecordedUncalled(handHistory, out playerName);
        }

        private static decimal UnrecordedUncalled(HandHistory handHistory, out string playerName)
        {
            playerName = null;
            if (handHistory.HandActions.Count == 0 || handHistory.HandActions.Any(IsUncalled))
                return 0m;
            var invested = handHistory.HandActions.Select(a => a.PlayerName).Distinct()
                .Select(name => new { Name = name, Amount = Invested(handHistory, name) })
                .OrderByDescending(x => x.Amount).ToList();
            if (invested.Count < 2 || invested[0].Amount <= invested[1].Amount)
                return 0m;
            playerName = invested[0].Name;
            return invested[0].Amount - invested[1].Amount;
        }

        /// <summary>The rake: the pot (worked out from the actions where not set) less everything won from it.</summary>
        public static void CalculateRake(HandHistory handHistory)
        {
            if (handHistory.TotalPot == null)
                CalculateTotalPot(handHistory);
            decimal won = handHistory.HandActions.Where(a => WinningTypes.Contains(a.HandActionType)).Sum(a => Math.Abs(a.Amount));
            decimal pot = handHistory.TotalPot ?? 0m;
            handHistory.Rake = won > 0m && pot > won ? pot - won : 0m;
        }

        /// <summary>Drops the players who sit out: marked so, or with no action and no cards in the hand.</summary>
        public static void RemoveSittingOutPlayers(HandHistory handHistory)
        {
            handHistory.Players.RemoveAll(p => p.IsSittingOut
                || (!handHistory.HandActions.Any(a => a.PlayerName == p.PlayerName) && !p.hasHoleCards));
        }

        /// <summary>Orders the actions by street, keeping the order within a street.</summary>
        public static void SortHandActions(HandHistory handHistory)
        {
            var sorted = handHistory.HandActions.Select((a, i) => new { a, i }).OrderBy(x => x.a.Street).ThenBy(x => x.i).Select(x => x.a).ToList();
            handHistory.HandActions.Clear();
            handHistory.HandActions.AddRange(sorted);
        }
    }
}
