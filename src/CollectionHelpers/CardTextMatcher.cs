using System;
using System.Collections.Generic;
using System.Linq;
using SelvoLio;

namespace CollectionHelpers
{
    /// <summary>
    /// Small readers the leak rules and filters call on a hand. Streets are numbered 1 flop,
    /// 2 turn, 3 river. A line of actions on a street reads as a two-digit code of its first two
    /// actions (X 1, B 2, C 3, R 4, F 5; a single action counts twice, so "X" is 11 and "XR" 14).
    /// </summary>
    internal static class CardTextMatcher
    {
        private const string ActionLetters = "XBCRF";
        private const string RankLetters = "23456789TJQKA";

        /// <summary>
        /// True when the value equals one of the options; enums and integers compare by number.
        /// </summary>
        public static bool IsOneOf(object value, params object[] options)
        {
            return options != null && options.Any(o => Same(value, o));
        }

        /// <summary>
        /// True when the hole cards are one of the hands of the range.
        /// </summary>
        public static bool Matches(string holeCards, IEnumerable<string> handRange)
        {
            return handRange != null && IsOneOf(holeCards, handRange.Cast<object>().ToArray());
        }

        private static bool Same(object a, object b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToInt64(a) == Convert.ToInt64(b);
            return a.Equals(b);
        }

        private static bool IsNumber(object o)
        {
            return o is Enum || o is int || o is short || o is long || o is byte;
        }

        public static int GetPositionIndex(ILeakBusterHand hand) => (int)hand.Position;

        public static int GetPositionGroup(ILeakBusterHand hand) => (int)hand.Position;

        /// <summary>
        /// The preflop action the player faced (PreflopActionFacingPlayerType: 1 unopened, 2 one
        /// limper, 3 limpers, 4 a raiser ...).
        /// </summary>
        public static int GetPreflopSituation(ILeakBusterHand hand) => (int)hand.PreflopActionFacingPlayer;

        public static int GetHandType(ILeakBusterHand hand) => (int)hand.PreflopActionFacingPlayer;

        public static int HandPlaying(ILeakBusterHand hand) => (int)hand.PreflopActionFacingPlayer;

        /// <summary>
        /// Rank of the higher hole card, 0 for a deuce to 12 for an ace.
        /// </summary>
        public static int GetHighHoleCardRank(ILeakBusterHand hand)
        {
            string cards = hand.HoleCardString ?? string.Empty;
            return Enumerable.Range(0, cards.Length).Select(i => RankLetters.IndexOf(char.ToUpperInvariant(cards[i]))).DefaultIfEmpty(-1).Max();
        }

        public static int GetStreetIndex(StreetType street) => (int)street - 1;

        private static string GetActions(ILeakBusterHand hand, int street)
        {
            switch (street)
            {
                case 0: return hand.PreflopActionsString;
                case 1: return hand.FlopActionsString;
                case 2: return hand.TurnActionsString;
                default: return hand.RiverActionsString;
            }
        }

        /// <summary>
        /// The two-digit code of the player's line on the street, 0 when the player did not act.
        /// </summary>
        public static int GetStreetAction(ILeakBusterHand hand, int street)
        {
            string actions = (GetActions(hand, street) ?? string.Empty).ToUpperInvariant();
            int[] digits = actions.Select(c => ActionLetters.IndexOf(c) + 1).Where(d => d > 0).Take(2).ToArray();
            if (digits.Length == 0)
                return 0;
            return digits[0] * 10 + (digits.Length > 1 ? digits[1] : digits[0]);
        }

        /// <summary>
        /// The made-hand value (MadeHandType) the player held on the street's board.
        /// </summary>
        public static int GetBoardValue(ILeakBusterHand hand, int street)
        {
            switch (street)
            {
                case 0:
                case 1: return hand.FlopMadeHandValueInt;
                case 2: return hand.TurnMadeHandValueInt;
                default: return hand.RiverMadeHandValueInt;
            }
        }

        public static int GetBoardValue(ILeakBusterHand hand) => GetBoardValue(hand, GetStreetIndex(hand.MaxStreetSeen));

        public static int GetBoardTexture(ILeakBusterHand hand, int street) => GetStreetAction(hand, street);

        public static int GetStreetBoardPattern(ILeakBusterHand hand, int street) => GetStreetAction(hand, street);

        public static int GetNumberOfStraightDraws(ILeakBusterHand hand, StraightType straightType)
        {
            return GetNumberOfStraightDrawsToBeatNuts(hand, straightType, hand.MaxStreetSeen);
        }

        /// <summary>
        /// How many card ranks, added to the board of the street, leave a straight of the kind one
        /// card away (open-ended: four in a row; gutshot: four of five) or make one on the board.
        /// </summary>
        public static int GetNumberOfStraightDrawsToBeatNuts(ILeakBusterHand hand, StraightType straightType, StreetType street)
        {
            var board = new List<int>((hand.FlopCardsAsIntArray ?? new short[0]).Select(c => (int)c));
            if (street >= StreetType.Turn && hand.TurnHappened) board.Add(hand.TurnCard);
            if (street >= StreetType.River && hand.RiverHappened) board.Add(hand.RiverCard);
            var ranks = new HashSet<int>(board.Where(c => c >= 0).Select(c => (c % 13 + 12) % 13));
            int count = 0;
            for (int rank = 0; rank < 13; rank++)
            {
                var withRank = new HashSet<int>(ranks) { rank };
                if (!ranks.Contains(rank) && StraightWindows().Any(w => Fits(w, withRank, straightType)))
                    count++;
            }
            return count;
        }

        private static IEnumerable<int[]> StraightWindows()
        {
            yield return new[] { 12, 0, 1, 2, 3 };
            for (int low = 0; low <= 8; low++)
                yield return Enumerable.Range(low, 5).ToArray();
        }

        private static bool Fits(int[] window, HashSet<int> ranks, StraightType straightType)
        {
            int held = window.Count(ranks.Contains);
            switch (straightType)
            {
                case StraightType.MadeStraight:
                case StraightType.NutStraight:
                    return held == 5;
                case StraightType.OpenEnded:
                    return held == 4 && (!ranks.Contains(window[0]) || !ranks.Contains(window[4]));
                default:
                    return held >= 4;
            }
        }
    }
}
