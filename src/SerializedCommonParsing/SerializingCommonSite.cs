/*
 * Common-site parser that, once base hand processing is done, stores a serialized copy of the
 * parsed hand object in its FullHandHistoryText.
 */
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using LeakBuster.Entities;
using SiteCommon;

namespace SerializedCommonParsing
{
    class SerializingCommonSite : CommonSiteBase
    {
        public SerializingCommonSite(EnumPokerSites siteName) : base(siteName) { }

        protected override void OnHandParsed(HandHistory hand)
        {
            base.OnHandParsed(hand);

            // Runs after base.OnHandParsed, so the serialized copy includes the game and table
            // type changes made there.
            hand.FullHandHistoryText = LeakBuster.Common.Extensions.SerializationHelper.SerializeObject(hand, false);
        }
    }
}
