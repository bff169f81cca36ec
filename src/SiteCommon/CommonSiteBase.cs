/*
 * Shared site parser built on the IPoker parser that, once a hand is parsed, reclassifies it by
 * table name and sets its seat type from the highest seat number. Six-player tables get the
 * six-max game type and stop there. Fast-fold tables get the fast-fold table type and a sort of
 * their actions. Speed detection is turned off, and the reported site defaults to Ignition unless
 * one is passed in.
 */
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using LeakBuster.Entities;
using IPokerParsing;
using IgnitionSites;
using SiteCommon;
using LeakBuster.Common.Extensions;
using LeakBuster;
using HandHistories.Parser.Utils;
using HandHistories.Parser;

namespace SiteCommon
{
    internal class CommonSiteBase : IPokerHandParser
    {
        private readonly EnumPokerSites _siteName;

        public override EnumPokerSites SiteName
        {
            get { return _siteName; }
        }

        public override bool IsSpeedDetectionEnabled()
        {
            return false;
        }

        public CommonSiteBase()
        {
            _siteName = EnumPokerSites.Ignition;
        }

        public CommonSiteBase(EnumPokerSites siteName)
        {
            _siteName = EnumPokerSites.Ignition;
            _siteName = siteName;
        }

        protected override void OnHandParsed(HandHistory hand)
        {
            // A six-player match ends processing here, so such tables never get the fast-fold
            // marking or the action sort.
            if (IsSixPlayerTable(hand.TableName))
            {
                hand.GameDescription.GameType = HandHistories.Objects.GameDescription.GameType.NoLimitHoldem6P;
                return;
            }

            if (!IsFastFoldTable(hand.TableName)) return;

            hand.GameDescription.TableType =
                TableType.FromTableTypeDescriptions(TableTypeDescription.FastFold);
            NormalizeHandActions(hand);
        }
        protected override void DetermineSeatType(HandHistory handHistory, TournamentDescriptor tournamentDescriptor)
        {
            // Seat type comes from the highest seat number, not the player count: players in seats
            // 1 and 7 give 7, which falls in the 7 to 9 band and yields nine-max. Players must not
            // be empty, because Max throws on an empty sequence.
            var seatsInHand = handHistory.Players.Max(x => x.SeatNumber);
            if (seatsInHand <= 2)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(2);
            }
            else if (seatsInHand <= 6)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(6);
            }
            else if (seatsInHand <= 9)
            {
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(9);
            }
            else
            {
                // Any seat number above 9 maps to ten-max.
                handHistory.GameDescription.SeatType = SeatType.FromMaxPlayers(10);
            }
        }
        /// <summary>
        /// Unlike the Ignition version, this adds no folds; it only sorts the actions, and only
        /// when both actions and players are present.
        /// </summary>
        protected virtual void NormalizeHandActions(HandHistory handHistory)
        {
            if (handHistory.HandActions == null || handHistory.HandActions.Count == 0 ||
                handHistory.Players == null || handHistory.Players.Count == 0)
                return;
            global::HandHistories.Parser.Utils.HandHistoryUtils.SortHandActions(handHistory);
        }
        protected virtual bool IsFastFoldTable(string tableName)
        {
            // Same markers as IgnitionSite: a case-insensitive match on either of two resource
            // strings, and false for a null name.
            return tableName != null && (tableName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(18868)) || tableName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(18892)));
        }
        protected virtual bool IsSixPlayerTable(string tableName)
        {
            return tableName != null && tableName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(18914));
        }
    }
}
