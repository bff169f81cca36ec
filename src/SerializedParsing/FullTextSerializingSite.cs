/*
 * Ignition parser variant that parses a hand through the inherited path and then replaces its
 * FullHandHistoryText with a serialization of the parsed HandHistory object.
 */
using LeakBuster.Entities;
using LeakBuster;
using LeakBuster.Common.Extensions;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Utils;
using IgnitionSites;

namespace SerializedParsing
{
    class FullTextSerializingSite : IgnitionSite
    {
        public FullTextSerializingSite(EnumPokerSites siteName) : base(siteName){ }

        public override HandHistories.Objects.Hand.HandHistory ParseFullHandHistory(string handText, string heroName = null, bool useDefaultDateFormatForDate = false, bool ignoreFilter = false)
        {
            // The base parse, including the Ignition post-processing, finishes first, so the
            // serialized form reflects the adjusted game and table types.
            var handHistory = base.ParseFullHandHistory(handText, heroName, useDefaultDateFormatForDate, ignoreFilter);
            var fullHandHostoryText = LeakBuster.Common.Extensions.SerializationHelper.SerializeObject<HandHistories.Objects.Hand.HandHistory>(handHistory, false);
            // Assigned after serializing, so the stored text contains the hand's earlier
            // FullHandHistoryText value rather than itself.
            handHistory.FullHandHistoryText = fullHandHostoryText;
            return handHistory;
        }
    }
}
