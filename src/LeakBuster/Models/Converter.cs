/*
 * Turns parsed hand-history actions and player statistics into localized display labels and table
 * positions, using ResTranslate.Translate on resource keys for every label. The position methods
 * first check statistic flags. They then try up to three fallback steps, each turning an order
 * into an index: the player's first non-blind action counted past the blind posts, the player's
 * seat counted from the dealer button, and the player's ante order less the blind posts. Each
 * index reads from a static row picked by how many distinct names act in the hand. When no step
 * gives an in-range index, Undefined is returned.
 */
using HandHistories.Objects.Actions;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using LeakBuster.Common.Linq;
using SelvoLio.DH;
using ResTranslate = Localization.ConfigStore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LeakBuster.Models
{
    public static class Converter
    {
        /// <summary>
        /// The first check that matches wins, so a street marker returns the split label before any
        /// type test, and an action that is both a raise and a bet gets the raise label. An action
        /// that matches none of the checks returns an empty string.
        /// </summary>
        public static string ActionToString(HandAction action)
        {
            if (action is StreetAction)
            {
              return  ResTranslate.Translate(Properties.Resources.STRING_SPLIT);
               
            }
            if (action.IsRaise())
            {
                return ResTranslate.Translate(Properties.Resources.STRING_RAISE);
            }
            if (action.IsCall)
            {
                return ResTranslate.Translate(Properties.Resources.STRING_CALL);
            }
            if (action.IsBet())
            {
                return ResTranslate.Translate(Properties.Resources.STRING_BET);
            }
            if (action.HandActionType == HandActionType.CHECK)
            {
                return ResTranslate.Translate(Properties.Resources.STRING_CHECK);
            }
            if (action.HandActionType == HandActionType.FOLD)
            {
                return ResTranslate.Translate(Properties.Resources.STRING_FOLD);
            }
            return string.Empty;
        }

        /// <summary>
        /// Rows have 2 through 10 entries, ordered from the first player to act after the blinds
        /// and ending SB, BB. ToPosition picks the row whose length equals the number of distinct
        /// acting names; for example, with 4 names the row is HJ, BTN, SB, BB and index 0 is HJ.
        /// With fewer than 2 or more than 10 names, no row matches.
        /// </summary>
        static List<EnumPosition[]> _PositionMatrix = new List<EnumPosition[]>()
        {
            new EnumPosition[]{ EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.UTG_1,EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.UTG_1,EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.EP2,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.LJ,EnumPosition.HJ,EnumPosition.BTN,EnumPosition.SB, EnumPosition.BB}
        };
        /// <summary>
        /// Short-deck rows also have 2 through 10 entries, but they have no blind seats and end at
        /// BTN. ToPKShortDeckPosition uses them the same way ToPosition uses _PositionMatrix.
        /// </summary>
        static List<EnumPosition[]> _ShortDeckPositionMatrix = new List<EnumPosition[]>()
        {
            new EnumPosition[]{ EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.UTG_1,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.UTG_1,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.EP1,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.LJ,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.LJ,EnumPosition.HJ,EnumPosition.BTN},
            new EnumPosition[]{ EnumPosition.MP,EnumPosition.MP,EnumPosition.EP1,EnumPosition.EP2,EnumPosition.UTG,EnumPosition.UTG_1,EnumPosition.UTG_2,EnumPosition.LJ,EnumPosition.HJ,EnumPosition.BTN}
        };
        /// <summary>
        /// A null stat passes a null name and skips the flag shortcuts, leaving only the action-
        /// and seat-based steps.
        /// </summary>
        public static EnumPosition ToPosition(HandHistory hand, Playerstatistic stat)
        {
          return  ToPosition(hand, stat?.PlayerName, stat);
        }
        /// <summary>
        /// Extension form with no statistics, so the flag shortcuts never apply.
        /// </summary>
        public static EnumPosition ToPosition(this HandHistory hand, string playerName)
        {
            return ToPosition(hand, playerName, null);
        }
        public static EnumPosition ToPosition(HandHistory hand, string playerName, Playerstatistic stat = null)
        {
            // Flags are tested in this order, so a stat marked both dealer and small blind maps to
            // BTN.
            if (stat?.IsDealer == true) { return EnumPosition.BTN; }
            if (stat?.IsSmallBlind == true) { return EnumPosition.SB; }
            if (stat?.IsBigBlind == true) { return EnumPosition.BB; }
            if (stat?.IsStraddle == true) { return EnumPosition.STRDL; }


            //blindを解決
            int handlength = hand.HandActions.Select((x) => x.PlayerName).Distinct().Count();
            // The count includes blind posters and everyone else who acted. arr is null when no
            // row has that length, and then every step below fails its range check; only the
            // straddle return can still succeed.
            EnumPosition[] arr = _PositionMatrix.FirstOrDefault((x) => x.Count() == handlength);
            // Despite its name, this list holds every action except antes, in hand order.
            List<HandAction> anteArray = hand.HandActions.Where((x) => x.HandActionType != HandActionType.ANTE).ToList();
            // This is the player's first action that is not a blind post, such as a fold, call or
            // raise.
            HandAction anteFirst = anteArray.Where((x) => x.HandActionType != HandActionType.SMALL_BLIND
                                                       && x.HandActionType != HandActionType.BIG_BLIND
                                                       && x.HandActionType != HandActionType.SMALL_AND_BIG_BLINDS)
                                            .FirstOrDefault((x) => x.PlayerName == playerName);

            if (anteFirst != null)
            {
                // A straddle returns before any indexing, so it never reads a matrix row.
                if (anteFirst.HandActionType == HandActionType.STRADDLE) { return EnumPosition.STRDL; }
                // This counts the blind posts across the whole list so they can be taken off the
                // player's index.
                int countExtra = anteArray.Where((x) => x.HandActionType == HandActionType.SMALL_BLIND
                                                     || x.HandActionType == HandActionType.BIG_BLIND
                                                     || x.HandActionType == HandActionType.SMALL_AND_BIG_BLINDS).Count();

                // Example: the list is SB post, BB post, A raise, B call. For B, IndexOf gives 3,
                // and 3 minus 2 blinds gives 1. With 4 names the row is HJ, BTN, SB, BB, so B is
                // BTN.
                int index = anteArray.IndexOf(anteFirst) - countExtra;

                // An index outside the row, or a missing row, falls through to the seat-based step
                // rather than throwing.
                if (arr != null && index >= 0 && index < arr.Count())
                {
                    return arr[index];
                }
            }


            // Seats below DealerButtonPosition go to dealerFirst and the rest to dealerSecond.
            // Example: 6 players with DealerButtonPosition 3 give dealerFirst = seats 0–2 and
            // dealerSecond = seats 3–5. Concatenated, the order is 3, 4, 5, 0, 1, 2.
            List<Player> dealerFirst = new List<Player>();
            List<Player> dealerSecond = new List<Player>();
            for (int i = 0; i < hand.Players.Count; i++)
            {
                if (i <= hand.DealerButtonPosition - 1) { dealerFirst.Add(hand.Players[i]); }
                else { dealerSecond.Add(hand.Players[i]); }
            }

            // FindIndex returns the first match, so the player's place in dealerSecond followed by
            // dealerFirst, minus 2, indexes the row. If the player is third in that list, the index
            // is 0. A player not in it gets -1 - 2 = -3, which the range check rejects.
            int index2 = dealerSecond.Concat(dealerFirst).ToList().FindIndex((x) => x.PlayerName == playerName) - 2;
            // The same bounds check guards the seat-based index before the ante-based step is
            // tried.
            if (arr != null && index2 >= 0 && index2 < arr.Count())
            {
                return arr[index2];
            }

            //ポジションを探す
            List<HandAction> dealerArray = hand.HandActions.Where((x) => x.HandActionType == HandActionType.ANTE).ToList();

            // This finds the player's first ante, whose place in the ante order gives the last
            // fallback.
            HandAction dealerFirst2 = dealerArray.FirstOrDefault((x) => x.PlayerName == playerName);
            // Take(1).Count() is 0 or 1, so each blind type takes off at most one place however
            // many were posted. Example: antes posted in order SB, BB, A, B, and both blinds
            // appear, so B gives 3 − 1 − 1 = 1.
            int index3 = dealerArray.IndexOf(dealerFirst2)
                - anteArray.Where((x) => x.HandActionType == HandActionType.SMALL_BLIND).Take(1).Count()
                - anteArray.Where((x) => x.HandActionType == HandActionType.BIG_BLIND).Take(1).Count();

            if (arr != null && index3 >= 0 && index3 < arr.Count())
            {
                return arr[index3];
            }

            // All three steps failed, either through no matching row or through indexes out of
            // range.
            return EnumPosition.Undefined;


        }
        /// <summary>
        /// Same three-step lookup as ToPosition, but against _ShortDeckPositionMatrix. Only the dealer and
        /// straddle flags take priority here.
        /// </summary>
        public static EnumPosition ToPKShortDeckPosition(HandHistory hand, string playerName, Playerstatistic stat = null)
        {
            // Small- and big-blind flags are not checked here, so those players are placed by the
            // steps below.
            if (stat?.IsDealer == true) { return EnumPosition.BTN; }
            if (stat?.IsStraddle == true) { return EnumPosition.STRDL; }


            //blindを解決
            int handlength = hand.HandActions.Select((x) => x.PlayerName).Distinct().Count();
            // The row length again equals the distinct acting names, but is matched against the
            // short-deck rows.
            EnumPosition[] arr = _ShortDeckPositionMatrix.FirstOrDefault((x) => x.Count() == handlength);
            List<HandAction> anteArray = hand.HandActions.Where((x) => x.HandActionType != HandActionType.ANTE).ToList();
            HandAction anteFirst = anteArray.Where((x) => x.HandActionType != HandActionType.SMALL_BLIND
                                                       && x.HandActionType != HandActionType.BIG_BLIND
                                                       && x.HandActionType != HandActionType.SMALL_AND_BIG_BLINDS)
                                            .FirstOrDefault((x) => x.PlayerName == playerName);

            if (anteFirst != null)
            {
                if (anteFirst.HandActionType == HandActionType.STRADDLE) { return EnumPosition.STRDL; }
                int countExtra = anteArray.Where((x) => x.HandActionType == HandActionType.SMALL_BLIND
                                                     || x.HandActionType == HandActionType.BIG_BLIND
                                                     || x.HandActionType == HandActionType.SMALL_AND_BIG_BLINDS).Count();

                int index = anteArray.IndexOf(anteFirst) - countExtra;

                if (arr != null && index >= 0 && index < arr.Count())
                {
                    return arr[index];
                }
            }


            List<Player> dealerFirst = new List<Player>();
            List<Player> dealerSecond = new List<Player>();
            for (int i = 0; i < hand.Players.Count; i++)
            {
                if (i <= hand.DealerButtonPosition - 1) { dealerFirst.Add(hand.Players[i]); }
                else { dealerSecond.Add(hand.Players[i]); }
            }

            // This subtracts 1, not 2, so the second player in the order starting at seat
            // DealerButtonPosition gets index 0. A player not found gets −2 and is rejected.
            int index2 = dealerSecond.Concat(dealerFirst).ToList().FindIndex((x) => x.PlayerName == playerName) - 1;
            if (arr != null && index2 >= 0 && index2 < arr.Count())
            {
                return arr[index2];
            }

            //ポジションを探す
            List<HandAction> dealerArray = hand.HandActions.Where((x) => x.HandActionType == HandActionType.ANTE).ToList();

            HandAction dealerFirst2 = dealerArray.FirstOrDefault((x) => x.PlayerName == playerName);
            // Only one place is taken off, for a big blind if any was posted; small blinds are not
            // counted here.
            int index3 = dealerArray.IndexOf(dealerFirst2)
                - anteArray.Where((x) => x.HandActionType == HandActionType.BIG_BLIND).Take(1).Count();

            if (arr != null && index3 >= 0 && index3 < arr.Count())
            {
                return arr[index3];
            }

            return EnumPosition.Undefined;


        }

        /// <summary>
        /// Several positions share a label: UTG, UTG_1, UTG_2 and LJ give the UTG label, and CO,
        /// MP, EP1 and EP2 give the low-position label. Undefined and any other value get the other
        /// label.
        /// </summary>
        public static string ToPositionString(EnumPosition position)
        {
            switch (position)
            {
                case EnumPosition.BTN: return ResTranslate.Translate(Properties.Resources.STRING_BUTTON);
                case EnumPosition.SB: return ResTranslate.Translate(Properties.Resources.STRING_SMALLBLIND);
                case EnumPosition.BB: return ResTranslate.Translate(Properties.Resources.STRING_BIGBLIND);
                case EnumPosition.HJ: return ResTranslate.Translate(Properties.Resources.STRING_HIGHJACK);
                case EnumPosition.UTG:
                case EnumPosition.UTG_1:
                case EnumPosition.UTG_2:
                case EnumPosition.LJ: return ResTranslate.Translate(Properties.Resources.STRING_UTG);
                case EnumPosition.CO:
                case EnumPosition.MP:
                case EnumPosition.EP1:
                case EnumPosition.EP2: return ResTranslate.Translate(Properties.Resources.STRING_LOWPOSITION);

                case EnumPosition.STRDL: return ResTranslate.Translate(Properties.Resources.STRING_STRADDLE);
                default: return ResTranslate.Translate(Properties.Resources.STRING_OTHER);
            }
        }
        /// <summary>
        /// VPIP is tested first, so a stat counted for both VPIP and PFR gets the VPIP label. A
        /// stat with neither count above zero gets an empty string.
        /// </summary>
        public static string ToAction(Playerstatistic stat)
        {
            if (stat.Vpiphands > 0) { return ResTranslate.Translate(Properties.Resources.STRING_VPIP); }
            if (stat.Pfrhands > 0) { return ResTranslate.Translate(Properties.Resources.STRING_PFR); }
            return string.Empty;

        }



        /// <summary>
        /// This uses the "_2" resource variants, and the four CHECK-combined types share one label.
        /// Any type not listed, ANTE among them, returns null rather than the empty string that the
        /// HandAction overload returns.
        /// </summary>
        public static string ActionToString(HandActionType type)
        {
            switch (type)
            {
                case HandActionType.CHECK: return ResTranslate.Translate(Properties.Resources.STRING_CHECK_2);
                case HandActionType.CALL: return ResTranslate.Translate(Properties.Resources.STRING_CALL_2);
                case HandActionType.FOLD: return ResTranslate.Translate(Properties.Resources.STRING_FOLD_2);
                case HandActionType.ALLIN: return ResTranslate.Translate(Properties.Resources.STRING_ALLIN_2);
                case HandActionType.ALL_IN_ACTION: return ResTranslate.Translate(Properties.Resources.STRING_ALLIN_ACTION);
                case HandActionType.SMALL_BLIND: return ResTranslate.Translate(Properties.Resources.STRING_SMALLBLIND);
                case HandActionType.BIG_BLIND: return ResTranslate.Translate(Properties.Resources.STRING_BIGBLIND);
                case HandActionType.RETURN_UNCALLED_BET: return ResTranslate.Translate(Properties.Resources.STRING_UNCALLED);
                case HandActionType.SMALL_AND_BIG_BLINDS: return ResTranslate.Translate(Properties.Resources.STRING_IN);
                case HandActionType.STRADDLE: return ResTranslate.Translate(Properties.Resources.STRING_STRADDLE_2);
                case HandActionType.CHECKCALL:
                case HandActionType.CHECKCASHOUT:
                case HandActionType.CHECKRAISE:
                case HandActionType.CHECKRELOADANDBUY: return ResTranslate.Translate(Properties.Resources.STRING_CHECKCALL);
                default: return null;
            }
        }
    }
}
