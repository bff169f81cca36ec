namespace SelvoLio.HM2
{
    // The HM2 stats' hidden string tables (their texts, headers and action codes are not in the
    // code). Like the program's other string tables each is opaque: it holds no text and answers
    // every name with a token naming it, so the stats run but show no hidden text.
    internal static class Strings
    {
        public const string And = "#And";
        public const string BTNRSCLPFR = "#BTNRSCLPFR";
        public const string BTNRSCLPFRHover = "#BTNRSCLPFRHover";
        public const string BTNRSCLVPIP = "#BTNRSCLVPIP";
        public const string BTNRSCLVPIPHover = "#BTNRSCLVPIPHover";
        public const string BTNSqueezerVsEPRaiser = "#BTNSqueezerVsEPRaiser";
        public const string BTNSqueezerVsMPRaiser = "#BTNSqueezerVsMPRaiser";
        public const string BTNSqzVSEP = "#BTNSqzVSEP";
        public const string BTNSqzVSEPHover = "#BTNSqzVSEPHover";
        public const string BTNSqzVSMPHover = "#BTNSqzVSMPHover";
        public const string BTNSteal = "#BTNSteal";
        public const string BTNStealHover = "#BTNStealHover";
        public const string BTNStealWon = "#BTNStealWon";
        public const string BTNStealWonHover = "#BTNStealWonHover";
        public const string CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_HEADER = "#CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_HEADER";
        public const string CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_HEADERMOUSEOVER = "#CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_HEADERMOUSEOVER";
        public const string CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_SEARCHTERMS = "#CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_SEARCHTERMS";
        public const string CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_USERSTATNAME = "#CHECKRAISE_VS_FLOP_CBET_FOURBETPOT_OOP_USERSTATNAME";
        public const string CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_HEADER = "#CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_HEADER";
        public const string CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_HEADERMOUSEOVER = "#CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_HEADERMOUSEOVER";
        public const string CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_SEARCHTERMS = "#CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_SEARCHTERMS";
        public const string CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_USERSTATNAME = "#CHECKRAISE_VS_FLOP_CBET_RAISEDPOT_OOP_USERSTATNAME";
        public const string CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_HEADER = "#CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_HEADER";
        public const string CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_HEADERMOUSEOVER = "#CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_HEADERMOUSEOVER";
        public const string CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_SEARCHTERMS = "#CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_SEARCHTERMS";
        public const string CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_USERSTATNAME = "#CHECKRAISE_VS_FLOP_CBET_THREEBETPOT_OOP_USERSTATNAME";
        public const string CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_HEADER = "#CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_HEADER";
        public const string CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_HEADERMOUSEOVER = "#CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_HEADERMOUSEOVER";
        public const string CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_SEARCHTERMS = "#CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_SEARCHTERMS";
        public const string CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_USERSTATNAME = "#CHECKRAISE_VS_RIVER_CBET_FOURBETPOT_OOP_USERSTATNAME";
        public const string CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_HEADER = "#CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_HEADER";
        public const string CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_HEADERMOUSEOVER = "#CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_HEADERMOUSEOVER";
        public const string CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_SEARCHTERMS = "#CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_SEARCHTERMS";
        public const string CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_USERSTATNAME = "#CHECKRAISE_VS_RIVER_CBET_RAISEDPOT_OOP_USERSTATNAME";
        public const string CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_HEADER = "#CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_HEADER";
        public const string CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_HEADERMOUSEOVER = "#CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_HEADERMOUSEOVER";
        public const string CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_SEARCHTERMS = "#CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_SEARCHTERMS";
        public const string CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_USERSTATNAME = "#CHECKRAISE_VS_RIVER_CBET_THREEBETPOT_OOP_USERSTATNAME";
        public const string HM2BTNRSCLPFR = "#HM2BTNRSCLPFR";
        public const string HM2BTNSqzVSMP = "#HM2BTNSqzVSMP";
        public const string MouseOverBTNRSCLPFR = "#MouseOverBTNRSCLPFR";
        public const string MouseOverBTNSqzVSEP = "#MouseOverBTNSqzVSEP";
        public const string MouseOverBTNSqzVSMP = "#MouseOverBTNSqzVSMP";
        public const string MouseOverBTNSteal = "#MouseOverBTNSteal";
        public const string MouseOverBTNStealWon = "#MouseOverBTNStealWon";
        public const string Squeeze = "#Squeeze";
        public const string Steal = "#Steal";
    }
    internal static class HMConstants
    {
        public const string CheckRaiseCall = "#CheckRaiseCall";
        public const string CheckRaiseFold = "#CheckRaiseFold";
        public const string CheckRaiseStart = "#CheckRaiseStart";
        public const string FlopCheckRaiseCallOOP = "#FlopCheckRaiseCallOOP";
        public const string FlopCheckRaiseFoldOOP = "#FlopCheckRaiseFoldOOP";
        public const string FlopCheckRaiseRaiseOOP = "#FlopCheckRaiseRaiseOOP";
        public const string FlopCheckThrough = "#FlopCheckThrough";
        public const string FlopDrawStrengthColorCombo = "#FlopDrawStrengthColorCombo";
        public const string FlopDrawStrengthDefault = "#FlopDrawStrengthDefault";
        public const string FlopDrawStrengthFlushDraw = "#FlopDrawStrengthFlushDraw";
        public const string FlopDrawStrengthGutshot = "#FlopDrawStrengthGutshot";
        public const string FlopFoldInPosition = "#FlopFoldInPosition";
        public const string HudCheckRaiseFoldOOP = "#HudCheckRaiseFoldOOP";
        public const string HudCheckRaiseRaiseOOP = "#HudCheckRaiseRaiseOOP";
        public const string HudFlopCheckRaiseCallOOP = "#HudFlopCheckRaiseCallOOP";
        public const string HudFlopCheckRaiseCallOOP2 = "#HudFlopCheckRaiseCallOOP2";
        public const string HudFlopCheckRaiseFoldOOP = "#HudFlopCheckRaiseFoldOOP";
        public const string HudFlopCheckRaiseRaiseOOP = "#HudFlopCheckRaiseRaiseOOP";
        public const string HudFlopCheckThrough = "#HudFlopCheckThrough";
        public const string HudFlopDrawStrength = "#HudFlopDrawStrength";
        public const string HudFlopFoldInPosition = "#HudFlopFoldInPosition";
        public const string HudInPositionOnFlopBetDenominator = "#HudInPositionOnFlopBetDenominator";
        public const string HudInPositionOnFlopCheckThrough = "#HudInPositionOnFlopCheckThrough";
        public const string HudInPositionOnFlopFoldToBet = "#HudInPositionOnFlopFoldToBet";
        public const string SearchTermsGeneralHudOrReports = "#SearchTermsGeneralHudOrReports";
        public const string SearchTermsHudOrReports = "#SearchTermsHudOrReports";
        public const string SearchTermsInPositionOnFlop = "#SearchTermsInPositionOnFlop";
        public const string SearchTermsInPositionOnFlopHudOrReports = "#SearchTermsInPositionOnFlopHudOrReports";
        public const string Spacewithandcomma = "#Spacewithandcomma";
        public const string Zero = "#Zero";
        public const string checkRaiseRaise = "#checkRaiseRaise";
        public const string flopDrawStrength = "#flopDrawStrength";
        public const string max1000 = "#max1000";
    }
    internal static class StringConsts20290
    {
        public const string str11133 = "#str11133";
        public const string str12678 = "#str12678";
        public const string str13062 = "#str13062";
        public const string str21964 = "#str21964";
        public const string str23360 = "#str23360";
        public const string str27423 = "#str27423";
        public const string str30470 = "#str30470";
        public const string str30708 = "#str30708";
        public const string str31261 = "#str31261";
        public const string str31425 = "#str31425";
        public const string str31504 = "#str31504";
        public const string str31687 = "#str31687";
        public const string str35435 = "#str35435";
        public const string str36311 = "#str36311";
        public const string str38944 = "#str38944";
        public const string str53335 = "#str53335";
        public const string str54270 = "#str54270";
        public const string str54271 = "#str54271";
        public const string str55129 = "#str55129";
        public const string str55356 = "#str55356";
        public const string str56202 = "#str56202";
        public const string str57084 = "#str57084";
        public const string str58444 = "#str58444";
        public const string str58445 = "#str58445";
        public const string str58625 = "#str58625";
        public const string str58626 = "#str58626";
        public const string str60080 = "#str60080";
        public const string str6014 = "#str6014";
        public const string str6046 = "#str6046";
        public const string str6338 = "#str6338";
        public const string str6433 = "#str6433";
        public const string str7986 = "#str7986";
        public const string str8211 = "#str8211";
        public const string str9017 = "#str9017";
        public const string str9856 = "#str9856";
    }
    internal static class StringConsts
    {
        public const string strC = "#strC";
    }
    internal static class cString
    {
        public const string z20 = "#z20";
    }
    internal static class HM2NLConstants
    {
        public const string PokerActionCheck = "#PokerActionCheck";
    }
    internal static class ActionTranslator
    {
        public const string Fold = "#Fold";
        public const string Raise = "#Raise";
    }
    internal static class GameActions
    {
        public const string CALLS = "#CALLS";
        public const string CHECK = "#CHECK";
        public const string RAISE = "#RAISE";
    }
    internal static class HandActions
    {
        public const string POSTFLOP_RAISE = "#POSTFLOP_RAISE";
        public const string PREFLOP_RAISE = "#PREFLOP_RAISE";
    }
    internal static class CommonConstants
    {
        public const string ALL_IN_FOLD_REGEX = "#ALL_IN_FOLD_REGEX";
    }
    internal static class CommonRegexConstants
    {
        public const string FOLD_REGEX = "#FOLD_REGEX";
    }
    internal static class US
    {
        public const string AllInOnPreflopNoActions = "#AllInOnPreflopNoActions";
    }
    internal static class LeakBusterStatBaseSortKey
    {
        public const string PositionOrder = "#PositionOrder";
        public const string SBvPFR = "#SBvPFR";
        public const string vssqz = "#vssqz";
    }
    internal static class Constants
    {
        public const string TurnFacingBetCallActionPrefix = "#TurnFacingBetCallActionPrefix";
        public const string TurnFacingBetFoldActionPrefix = "#TurnFacingBetFoldActionPrefix";
        public const string TurnFacingBetRaiseActionPrefix = "#TurnFacingBetRaiseActionPrefix";
    }
    internal static class Utils
    {
        public const string SampleSizeOverlay = "#SampleSizeOverlay";
    }
}

namespace SelvoLio.HM2
{
    /// <summary>
    /// The hidden string decryptor the HM2 stats call; opaque like the tables above.
    /// </summary>
    internal static class StaticHelperFunctions
    {
        internal sealed class Decryptor
        {
            public string Decrypt(string key, int id) { return "#" + id; }
        }

        private static readonly Decryptor decryptor = new Decryptor();

        public static Decryptor local() { return decryptor; }
    }
}
