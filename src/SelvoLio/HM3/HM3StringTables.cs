// Named strings the HM3 stat classes read. Display texts (headers, mouse-over texts, search terms,
// sort keys) are opaque tokens naming themselves, except Resources.StringTable, which hands on to the
// real texts in SelvoLio.Resources.StringTable (LB.Languages.StatsHm3 binds to LB.Languages directly).
// Members the stats compare hand actions with hold the action letters of HandActionConvert.
namespace SelvoLio.HM3
{
    public static class Constants
    {
        public static string AggregateRowName { get { return "#Constants.AggregateRowName"; } }
        public static string CHECK { get { return "R"; } }
        public static string C_PFR { get { return "#Constants.C_PFR"; } }
        public static string C_VPIP { get { return "#Constants.C_VPIP"; } }
        public static string CallActionString { get { return "C"; } }
        public static string CheckActionString { get { return "X"; } }
        public static string MDKG__06_6B_Preflop_raise_when_HJ_limps_CO_calls_also_6B_PFR_n { get { return "#Constants.MDKG__06_6B_Preflop_raise_when_HJ_limps_CO_calls_also_6B_PFR_n"; } }
        public static string MDKG__06_9_Preflop_Raise_when_2_or_more_players_limp_in_MIDDLE { get { return "#Constants.MDKG__06_9_Preflop_Raise_when_2_or_more_players_limp_in_MIDDLE"; } }
        public static string MDKG__101 { get { return "#Constants.MDKG__101"; } }
        public static string MDKG__102 { get { return "#Constants.MDKG__102"; } }
        public static string MDKG__103 { get { return "#Constants.MDKG__103"; } }
        public static string MDKG__104 { get { return "#Constants.MDKG__104"; } }
        public static string MDKG__105 { get { return "#Constants.MDKG__105"; } }
        public static string MDKG__106 { get { return "#Constants.MDKG__106"; } }
        public static string MDKG__11 { get { return "#Constants.MDKG__11"; } }
        public static string MDKG__11_1_Voluntarily_put_in_pot_when_1_player_limps_in_MIDDLE { get { return "#Constants.MDKG__11_1_Voluntarily_put_in_pot_when_1_player_limps_in_MIDDLE"; } }
        public static string MDKG__11_2 { get { return "#Constants.MDKG__11_2"; } }
        public static string MDKG__11_3_Voluntarily_put_in_pot_when_2_or_more_players_limp_in_MIDDLE { get { return "#Constants.MDKG__11_3_Voluntarily_put_in_pot_when_2_or_more_players_limp_in_MIDDLE"; } }
        public static string MDKG__11_4 { get { return "#Constants.MDKG__11_4"; } }
        public static string MDKG__11_5_Voluntarily_put_in_pot_when_HJ_limps_CO_calls_11_6B_VPIP_n { get { return "#Constants.MDKG__11_5_Voluntarily_put_in_pot_when_HJ_limps_CO_calls_11_6B_VPIP_n"; } }
        public static string MDKG__11_7 { get { return "#Constants.MDKG__11_7"; } }
        public static string MDKG__12 { get { return "#Constants.MDKG__12"; } }
        public static string MDKG__15 { get { return "#Constants.MDKG__15"; } }
        public static string MDKG__16 { get { return "#Constants.MDKG__16"; } }
        public static string MDKG__17 { get { return "#Constants.MDKG__17"; } }
        public static string MDKG__18 { get { return "#Constants.MDKG__18"; } }
        public static string MDKG__19 { get { return "#Constants.MDKG__19"; } }
        public static string MDKG__20 { get { return "#Constants.MDKG__20"; } }
        public static string MDKG__21 { get { return "#Constants.MDKG__21"; } }
        public static string PERCENTAGE_OF { get { return "#Constants.PERCENTAGE_OF"; } }
        public static string PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_ { get { return "#Constants.PERCENTAGE_OF_TIMES_YOU_DID_THE_THIS_"; } }
        public static string SortKeyForDown { get { return "#Constants.SortKeyForDown"; } }
        public static string SortKeyForUp { get { return "#Constants.SortKeyForUp"; } }
        public static string _06_7_Preflop_Raise_when_1_player_limps_in_MIDDLE { get { return "#Constants._06_7_Preflop_Raise_when_1_player_limps_in_MIDDLE"; } }
    }

    public static class HM2019
    {
        public static string strStatFoldToFlopCBetIP0 { get { return "#HM2019.strStatFoldToFlopCBetIP0"; } }
        public static string strStatFoldToFlopCBetIP1 { get { return "#HM2019.strStatFoldToFlopCBetIP1"; } }
        public static string strStatFoldToFlopCBetIP2 { get { return "#HM2019.strStatFoldToFlopCBetIP2"; } }
        public static string strStatFoldToFlopCBetIP3 { get { return "#HM2019.strStatFoldToFlopCBetIP3"; } }
        public static string strStatFoldToFlopCBetIP4 { get { return "#HM2019.strStatFoldToFlopCBetIP4"; } }
        public static string strStatFoldToFlopCBetIP5 { get { return "#HM2019.strStatFoldToFlopCBetIP5"; } }
        public static string strStatFoldToFlopCBetIP6 { get { return "#HM2019.strStatFoldToFlopCBetIP6"; } }
        public static string strStatFoldToFlopCBetOOP0 { get { return "#HM2019.strStatFoldToFlopCBetOOP0"; } }
        public static string strStatFoldToFlopCBetOOP1 { get { return "#HM2019.strStatFoldToFlopCBetOOP1"; } }
        public static string strStatFoldToFlopCBetOOP2 { get { return "#HM2019.strStatFoldToFlopCBetOOP2"; } }
        public static string strStatFoldToFlopCBetOOP3 { get { return "#HM2019.strStatFoldToFlopCBetOOP3"; } }
        public static string strStatFoldToFlopCBetOOP4 { get { return "#HM2019.strStatFoldToFlopCBetOOP4"; } }
        public static string strStatFoldToFlopCBetOOP5 { get { return "#HM2019.strStatFoldToFlopCBetOOP5"; } }
        public static string strStatFoldToFlopCBetOOP6 { get { return "#HM2019.strStatFoldToFlopCBetOOP6"; } }
        public static string strStatFoldToFourBet0 { get { return "#HM2019.strStatFoldToFourBet0"; } }
        public static string strStatFoldToFourBet1 { get { return "#HM2019.strStatFoldToFourBet1"; } }
        public static string strStatFoldToFourBet2 { get { return "#HM2019.strStatFoldToFourBet2"; } }
        public static string strStatFoldToFourBet3 { get { return "#HM2019.strStatFoldToFourBet3"; } }
        public static string strStatFoldToFourBet4 { get { return "#HM2019.strStatFoldToFourBet4"; } }
        public static string strStatFoldToFourBet5 { get { return "#HM2019.strStatFoldToFourBet5"; } }
        public static string strStatFoldToFourBet6 { get { return "#HM2019.strStatFoldToFourBet6"; } }
        public static string strStatFoldToRiverCBet0 { get { return "#HM2019.strStatFoldToRiverCBet0"; } }
        public static string strStatFoldToRiverCBet1 { get { return "#HM2019.strStatFoldToRiverCBet1"; } }
        public static string strStatFoldToRiverCBet2 { get { return "#HM2019.strStatFoldToRiverCBet2"; } }
        public static string strStatFoldToRiverCBet3 { get { return "#HM2019.strStatFoldToRiverCBet3"; } }
        public static string strStatFoldToRiverCBet3BetPot0 { get { return "#HM2019.strStatFoldToRiverCBet3BetPot0"; } }
        public static string strStatFoldToRiverCBet3BetPot1 { get { return "#HM2019.strStatFoldToRiverCBet3BetPot1"; } }
        public static string strStatFoldToRiverCBet3BetPot2 { get { return "#HM2019.strStatFoldToRiverCBet3BetPot2"; } }
        public static string strStatFoldToRiverCBet3BetPot3 { get { return "#HM2019.strStatFoldToRiverCBet3BetPot3"; } }
        public static string strStatFoldToRiverCBet3BetPot4 { get { return "#HM2019.strStatFoldToRiverCBet3BetPot4"; } }
        public static string strStatFoldToRiverCBet3BetPot5 { get { return "#HM2019.strStatFoldToRiverCBet3BetPot5"; } }
        public static string strStatFoldToRiverCBet4 { get { return "#HM2019.strStatFoldToRiverCBet4"; } }
        public static string strStatFoldToRiverCBet5 { get { return "#HM2019.strStatFoldToRiverCBet5"; } }
        public static string strStatFoldToRiverCBet6 { get { return "#HM2019.strStatFoldToRiverCBet6"; } }
        public static string strStatFoldToRiverCBetIP0 { get { return "#HM2019.strStatFoldToRiverCBetIP0"; } }
        public static string strStatFoldToRiverCBetIP1 { get { return "#HM2019.strStatFoldToRiverCBetIP1"; } }
        public static string strStatFoldToRiverCBetIP2 { get { return "#HM2019.strStatFoldToRiverCBetIP2"; } }
        public static string strStatFoldToRiverCBetIP3 { get { return "#HM2019.strStatFoldToRiverCBetIP3"; } }
        public static string strStatFoldToRiverCBetIP4 { get { return "#HM2019.strStatFoldToRiverCBetIP4"; } }
        public static string strStatFoldToRiverCBetIP5 { get { return "#HM2019.strStatFoldToRiverCBetIP5"; } }
        public static string strStatFoldToRiverCBetIP6 { get { return "#HM2019.strStatFoldToRiverCBetIP6"; } }
    }

    public static class Language
    {
        public static class Strings
        {
            public static string StatOverThreeBettableHands { get { return "#Language.Strings.StatOverThreeBettableHands"; } }
            public static string StatRaisesFromEarlyPositionMouseOverText { get { return "#Language.Strings.StatRaisesFromEarlyPositionMouseOverText"; } }
            public static string StatThreeBetFromMPHeader { get { return "#Language.Strings.StatThreeBetFromMPHeader"; } }
            public static string StatThreeBetFromMPSearchTerms { get { return "#Language.Strings.StatThreeBetFromMPSearchTerms"; } }
            public static string StatThreeBetFromMPUserStatname { get { return "#Language.Strings.StatThreeBetFromMPUserStatname"; } }
            public static string StatThreeBetFromSBHeader { get { return "#Language.Strings.StatThreeBetFromSBHeader"; } }
            public static string StatThreeBetFromSBSearchTerms { get { return "#Language.Strings.StatThreeBetFromSBSearchTerms"; } }
            public static string StatThreeBetHeaderMouseOverText { get { return "#Language.Strings.StatThreeBetHeaderMouseOverText"; } }
            public static string StatThreeBetSortKey { get { return "#Language.Strings.StatThreeBetSortKey"; } }
            public static string StatThreeBetVsHeroHeader { get { return "#Language.Strings.StatThreeBetVsHeroHeader"; } }
            public static string StatThreeBetVsHeroHeaderMouseOverText { get { return "#Language.Strings.StatThreeBetVsHeroHeaderMouseOverText"; } }
            public static string StatThreeBetVsHeroSearchTerms { get { return "#Language.Strings.StatThreeBetVsHeroSearchTerms"; } }
            public static string StatThreeBetVsHeroUserStatname { get { return "#Language.Strings.StatThreeBetVsHeroUserStatname"; } }
            public static string StatVsHeroMouseOverText1 { get { return "#Language.Strings.StatVsHeroMouseOverText1"; } }
            public static string StatVsHeroMouseOverText2 { get { return "#Language.Strings.StatVsHeroMouseOverText2"; } }
            public static string StatVsHeroSortKey { get { return "#Language.Strings.StatVsHeroSortKey"; } }
        }
    }

    public static class StatsLanguage
    {
        public static string PfrCO { get { return "#StatsLanguage.PfrCO"; } }
        public static string PfrCOFullname { get { return "#StatsLanguage.PfrCOFullname"; } }
        public static string PfrEP { get { return "#StatsLanguage.PfrEP"; } }
        public static string PfrEPFullname { get { return "#StatsLanguage.PfrEPFullname"; } }
        public static string PfrMP { get { return "#StatsLanguage.PfrMP"; } }
        public static string PfrMPFullname { get { return "#StatsLanguage.PfrMPFullname"; } }
        public static string PfrMouseOver { get { return "#StatsLanguage.PfrMouseOver"; } }
        public static string PfrSB { get { return "#StatsLanguage.PfrSB"; } }
        public static string PfrSBFullname { get { return "#StatsLanguage.PfrSBFullname"; } }
        public static string PosCutoff { get { return "#StatsLanguage.PosCutoff"; } }
        public static string PosEP { get { return "#StatsLanguage.PosEP"; } }
        public static string PosMP { get { return "#StatsLanguage.PosMP"; } }
        public static string PosSB { get { return "#StatsLanguage.PosSB"; } }
        public static string StatName_General_PostflopBetting { get { return "#StatsLanguage.StatName_General_PostflopBetting"; } }
        public static string StatName_General_PostflopBettingMouseover { get { return "#StatsLanguage.StatName_General_PostflopBettingMouseover"; } }
        public static string StatName_Position { get { return "#StatsLanguage.StatName_Position"; } }
        public static string StatName_PositionMouseover { get { return "#StatsLanguage.StatName_PositionMouseover"; } }
        public static string Xsl_stats_PFR_key { get { return "#StatsLanguage.Xsl_stats_PFR_key"; } }
        public static string Xsl_stats_general_key { get { return "#StatsLanguage.Xsl_stats_general_key"; } }
        public static string Xsl_stats_postflop_overall_key { get { return "#StatsLanguage.Xsl_stats_postflop_overall_key"; } }
    }

    public static class StringConstants
    {
        public static class DrawStrengths
        {
            public static string FlushDraw { get { return "#StringConstants.DrawStrengths.FlushDraw"; } }
            public static string Header { get { return "#StringConstants.DrawStrengths.Header"; } }
            public static string Monsters { get { return "#StringConstants.DrawStrengths.Monsters"; } }
            public static string StraightDraw { get { return "#StringConstants.DrawStrengths.StraightDraw"; } }
            public static string Strong { get { return "#StringConstants.DrawStrengths.Strong"; } }
            public static string Unknown { get { return "#StringConstants.DrawStrengths.Unknown"; } }
            public static string Weak { get { return "#StringConstants.DrawStrengths.Weak"; } }
        }
        public static class FlopFoldToCheckRaise
        {
            public static string Header { get { return "#StringConstants.FlopFoldToCheckRaise.Header"; } }
            public static string UserStatname { get { return "#StringConstants.FlopFoldToCheckRaise.UserStatname"; } }
        }
        public static class FlopIPFold
        {
            public static string Header { get { return "#StringConstants.FlopIPFold.Header"; } }
            public static string UserStatname { get { return "#StringConstants.FlopIPFold.UserStatname"; } }
        }
        public static class HandStrengths
        {
            public static string OverPair { get { return "#StringConstants.HandStrengths.OverPair"; } }
            public static string Strong { get { return "#StringConstants.HandStrengths.Strong"; } }
            public static string TopPairGoodKicker { get { return "#StringConstants.HandStrengths.TopPairGoodKicker"; } }
            public static string Unknown { get { return "#StringConstants.HandStrengths.Unknown"; } }
            public static string Weak { get { return "#StringConstants.HandStrengths.Weak"; } }
        }
        public static class MadeHandStrengths
        {
            public static string Header { get { return "#StringConstants.MadeHandStrengths.Header"; } }
        }
    }

    public static class StatUtils
    {
        public static string NUMBER_Found { get { return "#StatUtils.NUMBER_Found"; } }
        public static string NUMBER_Hands { get { return "#StatUtils.NUMBER_Hands"; } }
    }

    public static class Mouseovertext
    {
        public static string PFRR1 { get { return "#Mouseovertext.PFRR1"; } }
        public static string PFRR2 { get { return "#Mouseovertext.PFRR2"; } }
    }

    public static class StatLibrary
    {
        public static class SortKeys
        {
            public static string B { get { return "#StatLibrary.SortKeys.B"; } }
            public static string C { get { return "#StatLibrary.SortKeys.C"; } }
            public static string S { get { return "#StatLibrary.SortKeys.S"; } }
        }
    }

    public static class Searchterms
    {
        public static string NoSearchTerms { get { return "#Searchterms.NoSearchTerms"; } }
        public static string Position1 { get { return "#Searchterms.Position1"; } }
    }

    public static class Resources
    {
        public static string StatTurnCheckRaiseAfterMissedCBetOOPSpecialHeaderMouseOver { get { return "#Resources.StatTurnCheckRaiseAfterMissedCBetOOPSpecialHeaderMouseOver"; } }
        public static string StatTurnCheckRaiseSpecialHeaderMouseOver { get { return "#Resources.StatTurnCheckRaiseSpecialHeaderMouseOver"; } }
        public static string StatTurnCheckThroughSpecialHeaderMouseOver { get { return "#Resources.StatTurnCheckThroughSpecialHeaderMouseOver"; } }
        public static string StatTurnFoldAfterMissedFlopCBetIPSpecialHeaderMouseOver { get { return "#Resources.StatTurnFoldAfterMissedFlopCBetIPSpecialHeaderMouseOver"; } }
        public static string StatTurnFoldInPositionSpecialHeaderMouseOver { get { return "#Resources.StatTurnFoldInPositionSpecialHeaderMouseOver"; } }
        public static string StatTurnFoldToCheckRaiseSpecialHeaderMouseOver { get { return "#Resources.StatTurnFoldToCheckRaiseSpecialHeaderMouseOver"; } }
        public static class LanguageHelper
        {
            // Not display text: the raise letter the action strings start with (HandActionConvert).
            public static string Raise { get { return "R"; } }
        }
        public static string StatFlopCBetThreeBetPotVsHeroHeader { get { return "#Resources.StatFlopCBetThreeBetPotVsHeroHeader"; } }
        public static string StatFlopCBetThreeBetPotVsHeroMouseOver { get { return "#Resources.StatFlopCBetThreeBetPotVsHeroMouseOver"; } }
        public static string StatFlopCBetThreeBetPotVsHeroMouseOverHeader { get { return "#Resources.StatFlopCBetThreeBetPotVsHeroMouseOverHeader"; } }
        public static string StatFlopCBetThreeBetPotVsHeroSearchTerms { get { return "#Resources.StatFlopCBetThreeBetPotVsHeroSearchTerms"; } }
        public static string StatFlopCBetThreeBetPotVsHeroUserStatname { get { return "#Resources.StatFlopCBetThreeBetPotVsHeroUserStatname"; } }
        public static string StatFlopCBetVsHeroHeader { get { return "#Resources.StatFlopCBetVsHeroHeader"; } }
        public static string StatFlopCBetVsHeroMouseOver { get { return "#Resources.StatFlopCBetVsHeroMouseOver"; } }
        public static string StatFlopCBetVsHeroMouseOverHeader { get { return "#Resources.StatFlopCBetVsHeroMouseOverHeader"; } }
        public static string StatFlopCBetVsHeroSearchTerms { get { return "#Resources.StatFlopCBetVsHeroSearchTerms"; } }
        public static string StatFlopCBetVsHeroUserStatname { get { return "#Resources.StatFlopCBetVsHeroUserStatname"; } }
        public static string StatFlopCheckCallAsPFRHeader { get { return "#Resources.StatFlopCheckCallAsPFRHeader"; } }
        public static string StatFlopCheckCallAsPFRMouseOverHeader { get { return "#Resources.StatFlopCheckCallAsPFRMouseOverHeader"; } }
        public static string StatFlopCheckCallAsPFRSearchTerms { get { return "#Resources.StatFlopCheckCallAsPFRSearchTerms"; } }
        public static string StatFlopCheckCallAsPFRUserStatname { get { return "#Resources.StatFlopCheckCallAsPFRUserStatname"; } }
        public static string StatFlopCheckCallHeader { get { return "#Resources.StatFlopCheckCallHeader"; } }
        public static string StatFlopCheckCallMouseOverHeader { get { return "#Resources.StatFlopCheckCallMouseOverHeader"; } }
        public static string StatFlopCheckCallMouseOverNumberTimesY { get { return "#Resources.StatFlopCheckCallMouseOverNumberTimesY"; } }
        public static string StatFlopCheckCallMouseOverZ { get { return "#Resources.StatFlopCheckCallMouseOverZ"; } }
        public static string StatFlopCheckCallSearchTerms { get { return "#Resources.StatFlopCheckCallSearchTerms"; } }
        public static string StatFlopCheckCallUserStatname { get { return "#Resources.StatFlopCheckCallUserStatname"; } }
        public static string StatFlopCheckFoldAsPFRHeader { get { return "#Resources.StatFlopCheckFoldAsPFRHeader"; } }
        public static string StatFlopCheckFoldAsPFRMouseOverHeader { get { return "#Resources.StatFlopCheckFoldAsPFRMouseOverHeader"; } }
        public static string StatFlopCheckFoldAsPFRSearchTerms { get { return "#Resources.StatFlopCheckFoldAsPFRSearchTerms"; } }
        public static string StatFlopCheckFoldAsPFRUserStatname { get { return "#Resources.StatFlopCheckFoldAsPFRUserStatname"; } }
        public static string StatFlopCheckFoldHeader { get { return "#Resources.StatFlopCheckFoldHeader"; } }
        public static string StatFlopCheckFoldMouseOverHeader { get { return "#Resources.StatFlopCheckFoldMouseOverHeader"; } }
        public static string StatFlopCheckFoldMouseOverZ { get { return "#Resources.StatFlopCheckFoldMouseOverZ"; } }
        public static string StatFlopCheckFoldSearchTerms { get { return "#Resources.StatFlopCheckFoldSearchTerms"; } }
        public static string StatFlopCheckFoldUserStatname { get { return "#Resources.StatFlopCheckFoldUserStatname"; } }
        public static string StatOver { get { return "#Resources.StatOver"; } }
        public static class StringTable
        {
            public static string StatsPage_BBRSCLPFR_Header => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLPFR_Header;
            public static string StatsPage_BBRSCLPFR_HeaderMouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLPFR_HeaderMouseOverText;
            public static string StatsPage_BBRSCLPFR_MouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLPFR_MouseOverText;
            public static string StatsPage_BBRSCLPFR_MouseOverText_denominator => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLPFR_MouseOverText_denominator;
            public static string StatsPage_BBRSCLPFR_SearchTerms => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLPFR_SearchTerms;
            public static string StatsPage_BBRSCLVPIP_Header => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLVPIP_Header;
            public static string StatsPage_BBRSCLVPIP_HeaderMouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLVPIP_HeaderMouseOverText;
            public static string StatsPage_BBRSCLVPIP_MouseOverText_denominator => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLVPIP_MouseOverText_denominator;
            public static string StatsPage_BBRSCLVPIP_SearchTerms => global::SelvoLio.Resources.StringTable.StatsPage_BBRSCLVPIP_SearchTerms;
            public static string StatsPage_BBRSRPFR_Header => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRPFR_Header;
            public static string StatsPage_BBRSRPFR_HeaderMouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRPFR_HeaderMouseOverText;
            public static string StatsPage_BBRSRPFR_MouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRPFR_MouseOverText;
            public static string StatsPage_BBRSRPFR_MouseOverText_denominator => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRPFR_MouseOverText_denominator;
            public static string StatsPage_BBRSRPFR_SearchTerms => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRPFR_SearchTerms;
            public static string StatsPage_BBRSRVPIP_Header => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRVPIP_Header;
            public static string StatsPage_BBRSRVPIP_HeaderMouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRVPIP_HeaderMouseOverText;
            public static string StatsPage_BBRSRVPIP_MouseOverText_denominator => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRVPIP_MouseOverText_denominator;
            public static string StatsPage_BBRSRVPIP_SearchTerms => global::SelvoLio.Resources.StringTable.StatsPage_BBRSRVPIP_SearchTerms;
            public static string StatsPage_BBSqzVsBTNRaiser_Header => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_Header;
            public static string StatsPage_BBSqzVsBTNRaiser_HeaderMouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_HeaderMouseOverText;
            public static string StatsPage_BBSqzVsBTNRaiser_MouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_MouseOverText;
            public static string StatsPage_BBSqzVsBTNRaiser_MouseOverText_denominator => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_MouseOverText_denominator;
            public static string StatsPage_BBSqzVsBTNRaiser_SearchTerms => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsBTNRaiser_SearchTerms;
            public static string StatsPage_BBSqzVsCORaiser_Header => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsCORaiser_Header;
            public static string StatsPage_BBSqzVsCORaiser_HeaderMouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsCORaiser_HeaderMouseOverText;
            public static string StatsPage_BBSqzVsCORaiser_MouseOverText => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsCORaiser_MouseOverText;
            public static string StatsPage_BBSqzVsCORaiser_MouseOverText_denominator => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsCORaiser_MouseOverText_denominator;
            public static string StatsPage_BBSqzVsCORaiser_SearchTerms => global::SelvoLio.Resources.StringTable.StatsPage_BBSqzVsCORaiser_SearchTerms;
        }
    }

    public static class HeroHandString
    {
        public static string ALLIN_CASH { get { return "R"; } }
        public static string ALLIN_REASON_CASH { get { return "C"; } }
        public static string CALLER_LIMPS { get { return "R"; } }
        public static string CUTOFF_RESQUEEZE_CALL { get { return "CR"; } }
        public static string CUTOFF_RESQUEEZE_RAISE { get { return "RR"; } }
    }

    public static class PokerStringType
    {
        public static string OnlyFoldStringLowerPn { get { return "R"; } }
    }

    public class LbTranslation
    {
        public static LbTranslation Instance { get; } = new LbTranslation();

        public string this[string key] { get { return "#" + key; } }
    }
}

namespace SelvoLio
{
    // The stat texts the HM3 classes read from the 004 Localization table (HiddenStrings.cs).
    public static partial class Localization
    {
        public static string StatMouseOverText(object first, object second) { return "#StatMouseOverText " + first + " " + second; }

        public static string statBB1LVPIPHeader { get { return "#Localization.statBB1LVPIPHeader"; } }
        public static string statBB1LVPIPMouseOverColumnHeader { get { return "#Localization.statBB1LVPIPMouseOverColumnHeader"; } }
        public static string statBB1LVPIPTerms { get { return "#Localization.statBB1LVPIPTerms"; } }
        public static string statBB1LVPIPUn { get { return "#Localization.statBB1LVPIPUn"; } }
        public static string statBB2LPFRHeader { get { return "#Localization.statBB2LPFRHeader"; } }
        public static string statBB2LPFRMouseOverColumnHeader { get { return "#Localization.statBB2LPFRMouseOverColumnHeader"; } }
        public static string statBB2LPFRTerms { get { return "#Localization.statBB2LPFRTerms"; } }
        public static string statBB2LPFRUn { get { return "#Localization.statBB2LPFRUn"; } }
        public static string statBB2LVPIPHeader { get { return "#Localization.statBB2LVPIPHeader"; } }
        public static string statBB2LVPIPMouseOverColumnHeader { get { return "#Localization.statBB2LVPIPMouseOverColumnHeader"; } }
        public static string statBB2LVPIPTerms { get { return "#Localization.statBB2LVPIPTerms"; } }
        public static string statBB2LVPIPUn { get { return "#Localization.statBB2LVPIPUn"; } }
        public static string statBBFoldAfterSqzVs4BetHeader { get { return "#Localization.statBBFoldAfterSqzVs4BetHeader"; } }
        public static string statBBFoldAfterSqzVs4BetHeaderMouseOver { get { return "#Localization.statBBFoldAfterSqzVs4BetHeaderMouseOver"; } }
        public static string statBBFoldAfterSqzVs4BetTerms { get { return "#Localization.statBBFoldAfterSqzVs4BetTerms"; } }
        public static string statBBFoldAfterSqzVs4BetUserName { get { return "#Localization.statBBFoldAfterSqzVs4BetUserName"; } }
        public static string statBBLPFRHeader { get { return "#Localization.statBBLPFRHeader"; } }
        public static string statBBLPFRMouseOverColumnHeader { get { return "#Localization.statBBLPFRMouseOverColumnHeader"; } }
        public static string statBBLPFRTerms { get { return "#Localization.statBBLPFRTerms"; } }
        public static string statBBLPFRUn { get { return "#Localization.statBBLPFRUn"; } }
        public static string statBBLVPIPHeader { get { return "#Localization.statBBLVPIPHeader"; } }
        public static string statBBLVPIPMouseOverColumnHeader { get { return "#Localization.statBBLVPIPMouseOverColumnHeader"; } }
        public static string statBBLVPIPTerms { get { return "#Localization.statBBLVPIPTerms"; } }
        public static string statBBLVPIPUn { get { return "#Localization.statBBLVPIPUn"; } }
    }
}
