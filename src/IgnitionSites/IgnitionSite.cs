/*
 * Ignition-site parser that, after the base post-processing, reclassifies each full hand by its
 * table name. A six-player marker sets the game type to six-max No Limit Hold'em and stops there.
 * A fast-fold marker sets the fast-fold table type and then normalizes the actions. The three
 * checks and the normalization step are virtual, so subclasses such as FullTextSerializingSite can
 * inherit or replace each one. Only hand-history files are supported; tournaments and cash-game
 * import report false.
 */
using System.Linq;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser;
using HandHistories.Parser.Utils;
using LeakBuster;
using LeakBuster.Common.Extensions;
using LeakBuster.Entities;
using SiteParsing;

namespace IgnitionSites
{
    class IgnitionSite : SiteParserBase
    {
        /// <summary>
        /// Site value returned by SiteName, set once at construction.
        /// </summary>
        private readonly EnumPokerSites _siteName;

        public override EnumPokerSites SiteName
        {
            get { return _siteName; }
        }

        public IgnitionSite() { _siteName = EnumPokerSites.Ignition; }

        /// <summary>
        /// Lets a derived parser reuse the Ignition rules while reporting another site; the passed
        /// value replaces the Ignition default.
        /// </summary>
        public IgnitionSite(EnumPokerSites siteName)
        {
            _siteName = EnumPokerSites.Ignition;
            _siteName = siteName;
        }

        public override bool SupportsTournaments() { return false; }

        public override bool SupportsCashGameImport() { return false; }

        public override bool SupportsHandHistoryFiles() { return true; }

        protected override void PostProcessHand(string[] handlines, HandHistorySummary handSummary, string heroName)
        {
            base.PostProcessHand(handlines, handSummary, heroName);
            // Only a full HandHistory carries actions and table details, so a plain summary leaves
            // after base processing.
            HandHistory handHistory = handSummary as HandHistory;
            if (handHistory == null) return;
            if (handHistory.HandActions.Count == 0) return;
            
            // The six-player check comes first, so a table matching both markers is only marked
            // six-max and its actions are never normalized.
            if (IsSixPlayerTable(handHistory.TableName))
            {
                handHistory.GameDescription.GameType = HandHistories.Objects.GameDescription.GameType.NoLimitHoldem6P;
                return;
            }

            if (!IsFastFoldTable(handHistory.TableName)) return;

            handHistory.GameDescription.TableType =
                TableType.FromTableTypeDescriptions(TableTypeDescription.FastFold);
            NormalizeHandActions(handHistory);
        }

        /// <summary>
        /// When the hero folded preflop, a preflop fold is added for every listed player who has not
        /// acted yet (a posted blind is no action); the hero and players who acted get none.
        /// </summary>
        protected virtual void NormalizeHandActions(HandHistory handHistory)
        {
            if (handHistory.HandActions == null || handHistory.HandActions.Count == 0 ||
                handHistory.Players == null || handHistory.Players.Count == 0)
                return;
            var hasPreFlopAction = handHistory.HandActions.Any(x => x.Street == Street.Preflop && handHistory.HeroName == x.PlayerName && x.IsFold);
            if (hasPreFlopAction)
            {
                // Example: with six listed players, where the hero folds preflop and one other
                // player raised, the four players with no game action on any street each get a
                // zero-amount preflop fold, and the raiser and the hero get none.
                foreach (var player in handHistory.Players.Where(p => !handHistory.HandActions.Any(x => x.PlayerName == p.PlayerName && x.IsGameAction)))
                {
                    var action = new HandAction(player.PlayerName, HandActionType.FOLD, decimal.Zero, Street.Preflop);
                    handHistory.HandActions.Add(action);
                }
            }
            // Sorting runs whether or not folds were added, so folds appended at the end are
            // ordered along with the rest.
            global::HandHistories.Parser.Utils.HandHistoryUtils.SortHandActions(handHistory);
        }

        protected virtual bool IsFastFoldTable(string tableName)
        {
            // Case-insensitive substring match on either of two resource strings; a null name
            // never counts as fast fold.
            return tableName != null && (tableName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(18868)) || tableName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(18892)));
        }

        protected virtual bool IsSixPlayerTable(string tableName)
        {
            // Case-insensitive substring match on one resource string; a null name is never
            // six-player.
            return tableName != null && tableName.ContainsIgnoreCase(Resources.Lookup.vfhMRO3Vr2(18914));
        }
    }
}
