/*
 * Builds a readable summary of one poker hand from a HandContext. The summary has a header with
 * the game type and big blind, one line per seat with the starting stack and optional tracked
 * stats, the hero's hole cards, action lines for preflop and each dealt street with a running pot,
 * the other players' shown cards, and the winners. The pot starts as the sum of the blinds and is
 * passed by ref through FormatActions, so the stack-to-pot line and each street header show the
 * pot as it stood before that street. Labels built in the seat loop are reused by the action,
 * shown-card and winner sections. The Raw source returns the stored text as it is, and PlainText
 * sends the result through StripMarkup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistoryState;
using SelvoLio;
using SelvoLio.DH;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Resources;
using LeakBuster.Models;
using LeakBuster.Common.Log;
using Model.Extensions;
using StatFormatting;
using GameType = HandHistories.Objects.GameDescription.GameType;

namespace HandHistoryReports
{
    /// <summary>
    /// Keeps no state between calls except the position table built in the static constructor and
    /// the delegates stored in FormatterCache. Each call builds its own StringBuilder and label
    /// map.
    /// </summary>
    internal static class HandSummaryFormatter
    {
        /// <summary>
        /// Keyed first by the number of distinct player names among the hand's actions, then by
        /// position. It is read only by GetPositionLabel, for positions its switch does not handle
        /// by name.
        /// </summary>
        private static Dictionary<int, Dictionary<EnumPosition, string>> positionLabels;

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string FormatHandSummary(HandContext context)
        {
            if (context == null || (object)context.GetCurrentHand() == null
                                || (object)((HandHistorySummary)context.GetCurrentHand()).GameDescription == null)
            {
                throw new LBInternalException(new NonLocalizableString(StringLookup.StringTable.Lookup(
                    19006)));
            }

            HandHistory hand = context.GetCurrentHand();

            // Raw returns before any formatting, so leak stats, labels and markup are never
            // consulted for that source.
            if (context.GetFilter() == HandHistoryFormats.HandHistorySource.Raw)
            {
                return ((HandHistorySummary)hand).FullHandHistoryText;
            }

            StringBuilder builder = new StringBuilder();

            Dictionary<string, string> playerLabels;

            try
            {
                // Maps a player name to the label used in every later section. If two seats share
                // a name, the first seat's label is kept, but both seats still get a seat line.
                playerLabels = new Dictionary<string, string>();

                builder.AppendLine(StringLookup.StringTable.Lookup(19066));
                builder.AppendLine();
                // The header takes the game type label and the big blind from
                // GameDescription.Limit.
                builder.AppendLine(string.Format(
                    StringLookup.StringTable.Lookup(19274),
                    GetGameTypeLabel(hand), ((HandHistorySummary)hand).GameDescription.Limit.BigBlind)
                );
                foreach (Player player in hand.Players)
                {
                    // A local copy of the loop variable, captured by the sawFlop delegate below.
                    Player current = player;
                    // The hero is matched by reference, so only the exact Hero instance gets the
                    // fixed hero label. Every other seat gets a position label.
                    string playerLabel = (object)hand.Hero != null
                                                    && (object)hand.Hero == (object)current
                        ? StringLookup.StringTable.Lookup(19330)
                        : GetPositionLabel(current.PlayerName, hand);
                    if (!playerLabels.ContainsKey(current.PlayerName))
                    {
                        playerLabels.Add(current.PlayerName, playerLabel);
                    }

                    // True when the player has any action on the flop street. This alone decides
                    // whether the seat line and the stats are wrapped in prefix and suffix
                    // markers.
                    bool sawFlop = hand.HandActions.Any(delegate(HandAction x)
                    {
                        return x.Street == Street.Flop && x.PlayerName == current.PlayerName;
                    });

                    string prefix = string.Empty;
                    string suffix = string.Empty;
                    if (sawFlop)
                    {
                        prefix = StringLookup.StringTable.Lookup(19342);
                        suffix = StringLookup.StringTable.Lookup(19376);
                    }

                    builder.Append(string.Format(
                        StringLookup.StringTable.Lookup(19404),
                        prefix,
                        playerLabel,
                        current.StartingStack,
                        suffix
                    ));

                    // The TryGetValue below writes straight into the Stats field. The struct is
                    // then passed by ref to GetStatValue, which reads the list through its first
                    // argument.
                    StatCollection playerStats = default(StatCollection);
                    // Stats are shown only when the feature is enabled, a stats dictionary exists
                    // and it holds an entry for this exact player name. Otherwise the seat line
                    // has only its stack part.
                    if (context.GetIsEnabled() && context.GetLeakStats() != null
                                               && context.GetLeakStats()
                                                   .TryGetValue(current.PlayerName, out playerStats.Stats))
                    {
                        if (sawFlop)
                        {
                            prefix = StringLookup.StringTable.Lookup(19440);
                            suffix = StringLookup.StringTable.Lookup(19450);
                        }

                        // Each lookup returns 0 when the stat is missing. A player with partial
                        // stats still gets all five columns, with zeros where values are absent.
                        decimal vpip = GetStatValue(playerStats.Stats, Stat.VPIP, ref playerStats);
                        decimal pfr = GetStatValue(playerStats.Stats, Stat.PFR, ref playerStats);
                        decimal flopAggPct = GetStatValue(playerStats.Stats, Stat.FlopAggPct, ref playerStats);
                        decimal threeBet = GetStatValue(playerStats.Stats, Stat.ThreeBet, ref playerStats);
                        decimal totalHands = GetStatValue(playerStats.Stats, Stat.TotalHands, ref playerStats);
                        builder.Append(string.Format(StringLookup.StringTable.Lookup(19462), prefix,
                            vpip, pfr, flopAggPct, threeBet, totalHands, suffix));
                    }

                    builder.Append(Environment.NewLine);
                }

                builder.AppendLine();

                // The hero's cards are printed here, which is why the shown-cards section later
                // leaves the hero out. Each card goes through FormatCardText by way of
                // Card.ToString.
                if ((object)hand.Hero != null && hand.Hero.hasHoleCards)
                {
                    builder.AppendLine(StringLookup.StringTable.Lookup(19638) + string.Join(
                        StringLookup.StringTable.Lookup(7558),
                        hand.Hero.HoleCards.Select(FormatterCache.CardFormatter ??
                                                   (FormatterCache.CardFormatter = FormatterCache
                                                       .Instance
                                                       .FormatCard))));
                    builder.AppendLine();
                }

                // The pot is seeded with the absolute amounts of every blind action in the hand,
                // because FormatActions never adds blinds or posts to the pot. For example, blinds
                // of 0.5 and 1 start the pot at 1.5.
                decimal pot = hand.HandActions.Where(FormatterCache.BlindFilter ??
                                                     (FormatterCache.BlindFilter = FormatterCache
                                                         .Instance.IsBlind)).Sum(FormatterCache
                    .AbsoluteAmountSelector ?? (FormatterCache.AbsoluteAmountSelector = FormatterCache.Instance.GetAbsoluteAmount));

                // The preflop line adds each non-blind amount to pot. Starting from 1.5, a raise
                // of 3 and a call of 2 leave pot at 6.5 for the flop section.
                builder.AppendLine(FormatActions(hand.PreFlop, hand, playerLabels,
                    ref pot));
                // The fixed order matters, because pot accumulates through the ref argument street
                // by street.
                Street[] streets = new Street[]
                {
                    Street.Flop,
                    Street.Turn,
                    Street.River
                };
                for (int i = 0; i < streets.Length; i++)
                {
                    // A fresh filter for each street, so the IsOnStreet delegate below matches
                    // only the street of this pass.
                    StreetFilter streetFilter = new StreetFilter();
                    streetFilter.Street = streets[i];
                    // A street whose board is not available is skipped entirely: no blank line,
                    // header or actions. That also halts the pot before any later street.
                    if (hand.CommunityCards.IsStreetAvailable(streetFilter.Street))
                    {
                        builder.AppendLine();
                        // The stack-to-pot line is written only once, before the flop header, and
                        // only when the hero has at least one flop action.
                        if (streetFilter.Street == Street.Flop
                            && (object)hand.Hero != null
                            && hand.Flop.Any(delegate(HandAction x)
                            {
                                return x.PlayerName == hand.Hero.PlayerName;
                            }))
                        {
                            builder.AppendLine(FormatStackToPotRatio(hand, pot));
                        }

                        // The header shows the pot before this street's actions, because
                        // FormatActions adds them only after this line.
                        builder.AppendLine(FormatStreetHeader(streetFilter.Street, pot, hand));
                        IEnumerable<HandAction> source =
                            hand.HandActions.Where(new Func<HandAction, bool>(streetFilter.IsOnStreet));
                        // A dealt street with no actions still gets its header, but no action
                        // line.
                        if (source.Any<HandAction>())
                        {
                            builder.AppendLine(FormatActions(source, hand, playerLabels, ref pot));
                        }
                    }
                }

                builder.AppendLine();
                string arg = context.GetFilter() == HandHistoryFormats.HandHistorySource.CardsChat
                    ? StringLookup.StringTable.Lookup(19700)
                    : StringLookup.StringTable.Lookup(19686);

                builder.AppendLine(StringLookup.StringTable.Lookup(19718) + arg +
                                   StringLookup.StringTable.Lookup(19724));
                bool shownCards = false;

                // Lists every non-hero player whose hole cards are known, in seat order. These
                // cards are formatted from CardStringValue rather than ToString.
                foreach (Player shownPlayer in hand.Players.Where(delegate(Player x)
                         {
                             return x.hasHoleCards && !((object)x == (object)hand.Hero);
                         }))
                {
                    // Records whether any shown-card line was written, so that the blank separator
                    // line is added only after a non-empty list.
                    if (!shownCards)
                    {
                        shownCards = true;
                    }

                    // The indexer finds every seated name, because the seat loop added each one. A
                    // missing name would throw KeyNotFoundException, which is logged and rethrown
                    // below.
                    builder.AppendLine(playerLabels[shownPlayer.PlayerName] +
                                       StringLookup.StringTable.Lookup(19730) + string.Join(
                                           StringLookup.StringTable.Lookup(7558),
                                           shownPlayer.HoleCards.Select(FormatterCache.CardValueFormatter ??
                                                                        (FormatterCache.CardValueFormatter = FormatterCache
                                                                            .Instance
                                                                            .GetCardValueText))));
                }

                if (shownCards)
                {
                    builder.AppendLine();
                }

                // One line for each winning action, with its label and amount. A winner whose name
                // was never seated throws here and goes to the catch block.
                foreach (HandAction winningAction in hand.WinningActions)
                {
                    builder.AppendLine(string.Format(StringLookup.StringTable.Lookup(19750),
                        playerLabels[winningAction.PlayerName], winningAction.Amount));
                }

                builder.AppendLine(StringLookup.StringTable.Lookup(19782) + arg +
                                   StringLookup.StringTable.Lookup(19724));
            }
            catch (Exception ex)
            {
                // The log message carries the hand id, site, source filter and enabled flag, so a
                // failing hand can be traced.
                LBLogExtensions.Error(LogProvider.Log, typeof(HandSummaryFormatter),
                    string.Format(StringLookup.StringTable.Lookup(19790), ((HandHistorySummary)hand).HandId,
                        ((HandHistorySummary)hand).GameDescription.Site, context.GetFilter(), context.GetIsEnabled()), ex);
                throw ex;
            }

            // Trimming removes the blank lines and other whitespace left at both ends by the
            // section separators.
            string summary = builder.ToString().Trim();
            // Only PlainText has its markers stripped. Every other non-Raw source keeps them.
            if (context.GetFilter() != HandHistoryFormats.HandHistorySource.PlainText)
            {
                return summary;
            }

            return StripMarkup(summary);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string GetGameTypeLabel(HandHistory hand)
        {
            GameType gameType = ((HandHistorySummary)hand).GameDescription.GameType;
            switch (gameType)
            {
                case GameType.SpinAndGoHyper:
                    return StringLookup.StringTable.Lookup(19914);
                case GameType.Zoom:
                    return StringLookup.StringTable.Lookup(19936);
                case GameType.Fast:
                    return StringLookup.StringTable.Lookup(19956);
                case GameType.SitAndGo:
                    return StringLookup.StringTable.Lookup(19986);
                case GameType.OmahaSitAndGo:
                    return StringLookup.StringTable.Lookup(20006);
                case GameType.Tournament:
                    return StringLookup.StringTable.Lookup(20036);
                case GameType.Cash:
                case GameType.Rebuy:
                case GameType.Knockout:
                    return StringLookup.StringTable.Lookup(20058);

                case GameType.Freeroll:
                case GameType.Satellite:
                    return StringLookup.StringTable.Lookup(20078);
            }

            return StringLookup.StringTable.Lookup(20108);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string WrapTag(string text, bool apply, string openTag, string closeTag = null)
        {
            return apply
                ? StringLookup.StringTable.Lookup(19718) + openTag + StringLookup.StringTable.Lookup(19724)
                  + text + StringLookup.StringTable.Lookup(19782) + (closeTag ?? openTag) +
                  StringLookup.StringTable.Lookup(19724)
                : text;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string FormatCardText(string card)
        {
            string suitLabel = (card[1] == 'h')
                ? StringLookup.StringTable.Lookup(20174)
                : ((card[1] == 's') ? StringLookup.StringTable.Lookup(20160) :
                    ((card[1] == 'd') ? StringLookup.StringTable.Lookup(20142) :
                        StringLookup.StringTable.Lookup(20130)));

            return card[0] + StringLookup.StringTable.Lookup(662) + suitLabel +
                   StringLookup.StringTable.Lookup(662);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string GetPositionLabel(string playerName, HandHistory hand)
        {
            EnumPosition position = hand.ToPosition(playerName);
            switch (position)
            {
                case EnumPosition.BB:
                    return StringLookup.StringTable.Lookup(18726);
                case EnumPosition.SB:
                    return StringLookup.StringTable.Lookup(18734);
                case EnumPosition.STRDL:
                    return StringLookup.StringTable.Lookup(18716);
                case EnumPosition.UTG:
                    return StringLookup.StringTable.Lookup(18742);
                case EnumPosition.STRDL3:
                    return StringLookup.StringTable.Lookup(18766);
                default:
                {
                    // The count covers distinct names in the action list, not seats. A seated
                    // player who never acted is not counted, so the row chosen can differ from the
                    // table size.
                    int playerCount = hand.HandActions.Select(FormatterCache.ActorNameSelector ??
                                                              (FormatterCache.ActorNameSelector = FormatterCache.Instance
                                                                  .GetPlayerName))
                        .Distinct<string>().Count<string>();
                    if (positionLabels.ContainsKey(playerCount) && positionLabels[playerCount].ContainsKey(position))
                    {
                        return positionLabels[playerCount][position];
                    }

                    return position.ToString();
                }
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static bool HasFolded(string playerName, IEnumerable<HandAction> actions)
        {
            return actions.Any(new Func<HandAction, bool>(delegate(HandAction x) { return x.PlayerName == playerName && x.IsFold; }));
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string FormatStackToPotRatio(HandHistory hand, decimal pot)
        {
            string[] foldedPlayers = hand.PreFlop.Where(FormatterCache.FoldFilter ?? (FormatterCache.FoldFilter = FormatterCache
                .Instance.IsFoldAction)).Select(FormatterCache.PreFlopActorSelector ?? (FormatterCache.PreFlopActorSelector = FormatterCache
                    .Instance.GetActingPlayerName)).ToArray<string>();
            Player shortestStack =
                hand.Players.Where(new Func<Player, bool>(delegate(Player x)
                {
                    return !foldedPlayers.Contains<string>(
                        x.PlayerName);
                })).OrderBy(FormatterCache.StartingStackSelector ?? (FormatterCache.StartingStackSelector = FormatterCache
                    .Instance.GetStartingStack)).FirstOrDefault<Player>();
            decimal stackToPotRatio = default(decimal);
            if (shortestStack != null)
            {
                // Amounts are summed first and the absolute value is taken of the total. This
                // differs from the pot sums, which take the absolute value of each action.
                decimal invested = Math.Abs(hand.PreFlop.Where(new Func<HandAction, bool>(
                    delegate(HandAction x) { return x.PlayerName == shortestStack.PlayerName; })).Sum(FormatterCache
                    .AmountSelector ?? (FormatterCache.AmountSelector = FormatterCache.Instance.GetAmount)));
                stackToPotRatio = ((pot != decimal.Zero) ? ((shortestStack.StartingStack - invested) / pot) : decimal.Zero);
            }

            return string.Format(StringLookup.StringTable.Lookup(20188), stackToPotRatio);
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string FormatActions(IEnumerable<HandAction> actions, HandHistory hand, Dictionary<string, string> playerLabels,
            ref decimal pot)
        {
            StringBuilder builder = new StringBuilder();
            // Holds each player's running sum of amounts on the current street, cleared when the
            // street changes. Raises are shown from this total, so a player whose amounts on the
            // street are -1 and -5 shows a raise of 6.
            Dictionary<string, decimal> streetTotals = new Dictionary<string, decimal>();
            Street? street = null;
            foreach (HandAction handAction in actions)
            {
                if (street != handAction.Street)
                {
                    streetTotals.Clear();
                    street = handAction.Street;
                }

                // Blinds and posts are added to the totals before the filter below, so a blind
                // counts toward a later raise on the same street.
                if (!streetTotals.ContainsKey(handAction.PlayerName))
                {
                    streetTotals.Add(handAction.PlayerName, handAction.Amount);
                }
                else
                {
                    streetTotals[handAction.PlayerName] += handAction.Amount;
                }

                // Blinds and posts get no entry and add nothing to pot here, because the caller
                // already seeded the pot with the blinds.
                if (!handAction.IsBlinds && handAction.HandActionType != HandActionType.POSTS)
                {
                    pot += Math.Abs(handAction.Amount);
                    string playerLabel;
                    // A name that has no seat entry gets a position label computed on the spot.
                    if (!playerLabels.TryGetValue(handAction.PlayerName, out playerLabel))
                    {
                        playerLabel = GetPositionLabel(handAction.PlayerName, hand);
                    }

                    string arg = FormatActionText(handAction, streetTotals[handAction.PlayerName]);

                    // The remaining-stack note is added only after preflop, and only for bets,
                    // raises and calls that are not all-in.
                    string remainingStackNote = handAction.Street != Street.Preflop &&
                                   (handAction.IsAggressiveAction || handAction.IsCall) &&
                                   !handAction.IsAllIn && !handAction.IsAllInAction
                        ? string.Format(StringLookup.StringTable.Lookup(20296),
                            GetRemainingStack(handAction.PlayerName, handAction, hand))
                        : string.Empty;

                    bool folded = HasFolded(handAction.PlayerName, actions);
                    // The inner wrap highlights entries that are neither folded nor a check. The
                    // note is then appended, and the outer wrap marks the whole entry when the
                    // player folds anywhere in this sequence.
                    bool highlight = !folded && !handAction.IsCheck;
                    builder.Append(WrapTag(
                                       WrapTag(
                                           playerLabel + StringLookup.StringTable.Lookup(7558) + arg, highlight,
                                           StringLookup.StringTable.Lookup(20336),
                                           StringLookup.StringTable.Lookup(20358)) + remainingStackNote,
                                       folded, StringLookup.StringTable.Lookup(20372), null) +
                                   StringLookup.StringTable.Lookup(20378));
                }
            }

            return builder.ToString().Trim(new char[] { ',', ' ' });
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string FormatActionText(HandAction action, decimal streetTotal)
        {
            String actionText = string.Empty;

            HandActionType actionType;
            AllInAction allInAction = action as AllInAction;
            actionType = allInAction != null ? allInAction.SourceActionType : action.HandActionType;
            switch (actionType)
            {

                case HandActionType.BIG_BLIND:
                    actionText = StringLookup.StringTable.Lookup(18726);
                    break;
                case HandActionType.SMALL_BLIND:
                    actionText = StringLookup.StringTable.Lookup(18734);
                    break;
                case HandActionType.FOLD:
                    return StringLookup.StringTable.Lookup(18824);

                case HandActionType.CHECK:
                    return StringLookup.StringTable.Lookup(18852);

                case HandActionType.CALL:
                    actionText = StringLookup.StringTable.Lookup(18838);
                    break;
                case HandActionType.BET:
                    actionText = StringLookup.StringTable.Lookup(20386);
                    break;
                case HandActionType.RAISE:
                    actionText = StringLookup.StringTable.Lookup(18884);
                    break;
                case HandActionType.UNCALLED_BET:
                    actionText = StringLookup.StringTable.Lookup(20408);
                    break;
            }
            // Raises show the player's street total from FormatActions, and every other action
            // shows its own amount, always as an absolute value.
            decimal amount = action.IsRaise() ? Math.Abs(streetTotal) : Math.Abs(action.Amount);

            // Whole amounts such as 3 use one format string and fractional amounts such as 2.5 use
            // another.
            string amountText = ((amount % decimal.One == decimal.Zero)) ? amount.ToString(StringLookup.StringTable.Lookup(20440))
                : amount.ToString(StringLookup.StringTable.Lookup(20432));

            actionText = actionText + StringLookup.StringTable.Lookup(20448) + amountText;

            // Either all-in flag adds the all-in suffix after the amount.
            if (action.IsAllInAction || action.IsAllIn)
            {
                return actionText + StringLookup.StringTable.Lookup(20456);
            }
            return actionText;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static decimal GetRemainingStack(string playerName, HandAction action, HandHistory hand)
        {
            IEnumerable<HandAction> source = hand.HandActions
                .Take(hand.HandActions.ToList<HandAction>().IndexOf(action) + 1)
                .Where(new Func<HandAction, bool>(delegate(HandAction x) { return x.PlayerName == playerName; }));
            Player player =
                hand.Players.FirstOrDefault(
                    new Func<Player, bool>(delegate(Player x) { return x.PlayerName == playerName; }));
            decimal startingStack = (player != null) ? player.StartingStack : decimal.Zero;
            if (startingStack != decimal.Zero)
            {
                return startingStack - source.Sum(FormatterCache.AbsoluteAmountOfAction ?? (FormatterCache.AbsoluteAmountOfAction = FormatterCache
                                                      .Instance.GetAbsoluteAmountValue));
            }

            return decimal.Zero;
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string FormatStreetHeader(Street street, decimal pot, HandHistory hand)
        {
            string arg = string.Join(StringLookup.StringTable.Lookup(7558),
                hand.CommunityCards.GetBoardOnStreet(street)
                    .Select(FormatterCache.CommunityCardFormatter ?? (FormatterCache.CommunityCardFormatter = FormatterCache.Instance
                        .GetCommunityCardText)).ToArray<string>());
            return string.Format(StringLookup.StringTable.Lookup(20476), street, pot, arg).Trim();
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static string StripMarkup(string text)
        {
            return text
                .Replace(StringLookup.StringTable.Lookup(20524), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20534), string.Empty)
                .Replace(StringLookup.StringTable.Lookup(19440), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(19450), string.Empty)
                .Replace(StringLookup.StringTable.Lookup(20546), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20556), string.Empty)
                .Replace(StringLookup.StringTable.Lookup(20568), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20594), string.Empty)
                .Replace(StringLookup.StringTable.Lookup(20622), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20642), StringLookup.StringTable.Lookup(20782))
                .Replace(StringLookup.StringTable.Lookup(20890), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20906) + Environment.NewLine, string.Empty)
                .Replace(Environment.NewLine + StringLookup.StringTable.Lookup(20924), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20944) + Environment.NewLine, string.Empty)
                .Replace(Environment.NewLine + StringLookup.StringTable.Lookup(20966), string.Empty).Replace(
                    StringLookup.StringTable.Lookup(20990), StringLookup.StringTable.Lookup(21012))
                .Replace(StringLookup.StringTable.Lookup(21018), StringLookup.StringTable.Lookup(21036))
                .Replace(StringLookup.StringTable.Lookup(21042), StringLookup.StringTable.Lookup(21058))
                .Replace(StringLookup.StringTable.Lookup(21064), StringLookup.StringTable.Lookup(21082));
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private static decimal GetStatValue(IList<ILeakBusterStat> stats, Stat stat, ref StatCollection collection
        )
        {
            // When several entries parse to the same stat, the first one in the list is used.
            ILeakBusterStat leakStat = stats.FirstOrDefault<ILeakBusterStat>(delegate(ILeakBusterStat x)
            {
                return StatNameFormatter.ParseStat(x.ClassName)
                       == stat;
            });
            if (leakStat == null || leakStat.Value == null || decimal.MinValue.Equals(leakStat.Value))
            {
                return decimal.Zero;
            }


            switch (leakStat.DataType)
            {
                case StatDataTypes.Percentage:
                    // A percentage stat is scaled by 100, so 0.235 is shown as 23.5. A missing
                    // stat, a null value, the trackers' no-sample value (decimal.MinValue) or an
                    // unlisted data type gives 0.
                    return Convert.ToDecimal(leakStat.Value) * new decimal(100);
                case StatDataTypes.Chips:
                case StatDataTypes.Count:
                case StatDataTypes.Decimal:
                case StatDataTypes.Currency:
                    // Chip, count, decimal and currency values are returned unscaled.
                    return Convert.ToDecimal(leakStat.Value);
            }

            return decimal.Zero;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static HandSummaryFormatter()
        {
            positionLabels = new Dictionary<int, Dictionary<EnumPosition, string>>
            {
                {
                    5,
                    new Dictionary<EnumPosition, string>
                    {
                        {
                            EnumPosition.CO,
                            StringLookup.StringTable.Lookup(21088)
                        }
                    }
                },
                {
                    6,
                    new Dictionary<EnumPosition, string>
                    {
                        {
                            EnumPosition.MP1,
                            StringLookup.StringTable.Lookup(21096)
                        },
                        {
                            EnumPosition.CO,
                            StringLookup.StringTable.Lookup(21088)
                        }
                    }
                },
                {
                    7,
                    new Dictionary<EnumPosition, string>
                    {
                        {
                            EnumPosition.MP3,
                            StringLookup.StringTable.Lookup(21096)
                        },
                        {
                            EnumPosition.CO,
                            StringLookup.StringTable.Lookup(18750)
                        },
                        {
                            EnumPosition.HJ,
                            StringLookup.StringTable.Lookup(21088)
                        }
                    }
                },
                {
                    8,
                    new Dictionary<EnumPosition, string>
                    {
                        {
                            EnumPosition.MP2,
                            StringLookup.StringTable.Lookup(21096)
                        },
                        {
                            EnumPosition.MP3,
                            StringLookup.StringTable.Lookup(18758)
                        },
                        {
                            EnumPosition.CO,
                            StringLookup.StringTable.Lookup(18750)
                        },
                        {
                            EnumPosition.HJ,
                            StringLookup.StringTable.Lookup(21088)
                        }
                    }
                },
                {
                    9,
                    new Dictionary<EnumPosition, string>
                    {
                        {
                            EnumPosition.MP1,
                            StringLookup.StringTable.Lookup(21096)
                        },
                        {
                            EnumPosition.MP2,
                            StringLookup.StringTable.Lookup(18758)
                        },
                        {
                            EnumPosition.MP3,
                            StringLookup.StringTable.Lookup(21106)
                        },
                        {
                            EnumPosition.CO,
                            StringLookup.StringTable.Lookup(21116)
                        },
                        {
                            EnumPosition.HJ,
                            StringLookup.StringTable.Lookup(21088)
                        }
                    }
                },
                {
                    10,
                    new Dictionary<EnumPosition, string>
                    {
                        {
                            EnumPosition.MP1,
                            StringLookup.StringTable.Lookup(21096)
                        },
                        {
                            EnumPosition.MP2,
                            StringLookup.StringTable.Lookup(21126)
                        },
                        {
                            EnumPosition.MP3,
                            StringLookup.StringTable.Lookup(21136)
                        },
                        {
                            EnumPosition.CO,
                            StringLookup.StringTable.Lookup(21106)
                        },
                        {
                            EnumPosition.HJ,
                            StringLookup.StringTable.Lookup(21116)
                        },
                        {
                            EnumPosition.MP4,
                            StringLookup.StringTable.Lookup(21088)
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Holds one street, so that IsOnStreet can be passed to Where as a Func that matches only
        /// that street.
        /// </summary>
        private sealed class StreetFilter
        {
            public Street Street;

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal bool IsOnStreet(HandAction x)
            {
                return x.Street == this.Street;
            }
        }

        [Serializable]
        private sealed class FormatterCache
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static FormatterCache()
            {
                FormatterCache.Instance = new FormatterCache();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal string FormatCard(Card x)
            {
                // Formats the hero's cards from ToString, while the shown-card and board methods
                // below use CardStringValue. Both pass through FormatCardText.
                return HandSummaryFormatter.FormatCardText(x.ToString());
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal bool IsBlind(HandAction x)
            {
                return x.IsBlinds;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal decimal GetAbsoluteAmount(HandAction x)
            {
                return Math.Abs(x.Amount);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal string GetCardValueText(Card x)
            {
                return HandSummaryFormatter.FormatCardText(x.CardStringValue);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal string GetPlayerName(HandAction x)
            {
                return x.PlayerName;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal bool IsFoldAction(HandAction x)
            {
                return x.IsFold;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal string GetActingPlayerName(HandAction x)
            {
                return x.PlayerName;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal decimal GetStartingStack(Player x)
            {
                return x.StartingStack;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal decimal GetAmount(HandAction x)
            {
                return x.Amount;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal decimal GetAbsoluteAmountValue(HandAction x)
            {
                return Math.Abs(x.Amount);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal string GetCommunityCardText(Card x)
            {
                return HandSummaryFormatter.FormatCardText(x.CardStringValue);
            }

            /// <summary>
            /// Set once by the static constructor before any of the delegate fields can be filled.
            /// </summary>
            public static readonly FormatterCache Instance;

            public static Func<Card, string> CardFormatter;

            public static Func<HandAction, bool> BlindFilter;

            public static Func<HandAction, decimal> AbsoluteAmountSelector;

            public static Func<Card, string> CardValueFormatter;

            public static Func<HandAction, string> ActorNameSelector;

            public static Func<HandAction, bool> FoldFilter;

            public static Func<HandAction, string> PreFlopActorSelector;

            public static Func<Player, decimal> StartingStackSelector;

            public static Func<HandAction, decimal> AmountSelector;

            public static Func<HandAction, decimal> AbsoluteAmountOfAction;

            public static Func<Card, string> CommunityCardFormatter;
        }

        [StructLayout(LayoutKind.Auto)]
        private struct StatCollection
        {
            public IList<ILeakBusterStat> Stats;
        }
    }
}
