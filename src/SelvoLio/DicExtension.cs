/*
 * Reads typed values out of one poker hand's row, held as a Dictionary<string, object> whose keys
 * are the names of the nested SQL_COLUMN_TYPE members. The private Get*Value helpers each do one
 * keyed lookup and one System.Convert call. The public methods build on them: some pass raw values
 * through, and others derive enums, flags, scaled integers and card strings. Methods in the Hand
 * extensions region take an ILeakBusterHand instead and reach the same dictionary by casting its
 * OriginalHand on every call. Only readonly lookup tables are shared, so the methods can be called
 * in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelvoLio
{
    /// <summary>
    /// These methods are extension methods: GetGameTypeId, the private typed getters, DicText and
    /// everything in the Hand extensions region. The other public methods take the dictionary as an
    /// ordinary argument.
    /// </summary>
    internal static class DicExtension
    {
        /// <summary>
        /// The as-cast gives null when OriginalHand is not a Dictionary&lt;string, object&gt;. The
        /// next indexer call on the result then throws NullReferenceException.
        /// </summary>
        private static Dictionary<string, object> DicText(this ILeakBusterHand hand)
        {
            return hand.OriginalHand as Dictionary<string, object>;
        }

        /// <summary>
        /// The key is the enum member's name, "id_gametype". A missing key throws
        /// KeyNotFoundException, and a DBNull value makes Convert.ToInt32 throw
        /// InvalidCastException. A null value converts to 0.
        /// </summary>
        public static int GetGameTypeId(this Dictionary<string, object> dic)
        {
            return Convert.ToInt32(dic[SQL_COLUMN_TYPE.id_gametype.ToString()]);
        }

        /// <summary>
        /// Convert.ToBoolean accepts a bool, a number (any non-zero number gives true) or the
        /// strings "True"/"False" in any case. A null value gives false, while DBNull throws.
        /// </summary>
        private static bool GetFlg(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToBoolean(dic[key.ToString()]);
        }

        /// <summary>
        /// Narrowing to short throws OverflowException for a stored number outside -32768..32767.
        /// </summary>
        private static short GetShortValue(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToInt16(dic[key.ToString()]);
        }

        private static int GetIntValue(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToInt32(dic[key.ToString()]);
        }

        private static Int64 GetInt64Value(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToInt64(dic[key.ToString()]);
        }

        private static double GetDoubleValue(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToDouble(dic[key.ToString()]);
        }

        private static decimal GetDecimalValue(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToDecimal(dic[key.ToString()]);
        }

        /// <summary>
        /// Convert.ToString turns a null value into an empty string, not null. The string
        /// comparisons and switches further down therefore see "" for a null column and fall to
        /// their default branch.
        /// </summary>
        private static string GetStringValue(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToString(dic[key.ToString()]);
        }

        private static DateTime GetDateTimeValue(this Dictionary<string, object> dic, SQL_COLUMN_TYPE key)
        {
            return Convert.ToDateTime(dic[key.ToString()]);
        }

        /// <summary>
        /// The checks run in order. Holdem is tested before Omaha, and no-limit before pot-limit,
        /// so a row with both flg_nl and flg_pl set counts as no-limit. If neither flag is set, the
        /// row falls through to fixed limit. Example: id 2 with flg_nl false and flg_pl true gives
        /// OmahaPL. Any id other than 1 or 2 gives AllGames whatever the flags are.
        /// </summary>
        public static GameType GetGameType(Dictionary<string, object> dic)
        {
            int gameTypeId = dic.GetGameTypeId();
            bool isHoldem = gameTypeId == 1;
            bool isOmaha = gameTypeId == 2;
            bool isNoLimit = dic.GetFlg(SQL_COLUMN_TYPE.flg_nl);
            bool isPotLimit = dic.GetFlg(SQL_COLUMN_TYPE.flg_pl);

            if (isHoldem && isNoLimit) return GameType.HoldemNL;
            if (isHoldem && isPotLimit) return GameType.HoldemPL;
            if (isHoldem) return GameType.HoldemFL;

            if (isOmaha && isNoLimit) return GameType.OmahaNL;
            if (isOmaha && isPotLimit) return GameType.OmahaPL;
            if (isOmaha) return GameType.OmahaFL;

            return GameType.AllGames;
        }

        public static int GetLimitId(Dictionary<string, object> dic)
        {
            return dic.GetIntValue(SQL_COLUMN_TYPE.id_limit);
        }

        public static string GetHandNumber(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.hand_no);
        }

        public static short GetSiteId(Dictionary<string, object> dic)
        {
            return dic.GetShortValue(SQL_COLUMN_TYPE.id_site);
        }

        public static DateTime GetDatePlayed(Dictionary<string, object> dic)
        {
            return dic.GetDateTimeValue(SQL_COLUMN_TYPE.date_played);
        }

        public static int GetPlayerCount(Dictionary<string, object> dic)
        {
            return dic.GetIntValue(SQL_COLUMN_TYPE.cnt_players);
        }

        public static int GetFlopPlayerCount(Dictionary<string, object> dic)
        {
            return dic.GetIntValue(SQL_COLUMN_TYPE.cnt_players_f);
        }

        public static string GetLimitName(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.limit_name);
        }

        public static double GetAmountAnte(Dictionary<string, object> dic)
        {
            return dic.GetDoubleValue(SQL_COLUMN_TYPE.amt_ante);
        }

        public static double GetAmountSmallBlind(Dictionary<string, object> dic)
        {
            return dic.GetDoubleValue(SQL_COLUMN_TYPE.amt_sb);
        }

        public static double GetAmountBigBlind(Dictionary<string, object> dic)
        {
            return dic.GetDoubleValue(SQL_COLUMN_TYPE.amt_bb);
        }

        /// <summary>
        /// Maps the limit_currency text to a code string, with "" for any other value.
        /// ParseCurrencyType uses the same three cases for the enum, so a new currency has to be
        /// added to both switches.
        /// </summary>
        private static string GetCurrencyString(Dictionary<string, object> dic)
        {
            string currencyString = dic.GetStringValue(SQL_COLUMN_TYPE.limit_currency);

            switch (currencyString)
            {
                case "1":
                    return "USD";
                case "2":
                    return "GBP";
                case "3":
                    return "EUR";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same mapping as GetCurrencyString but returns CurrencyType, with None as the
        /// fallback.
        /// </summary>
        private static CurrencyType ParseCurrencyType(Dictionary<string, object> dic)
        {
            string currencyString = dic.GetStringValue(SQL_COLUMN_TYPE.limit_currency);

            switch (currencyString)
            {
                case "1":
                    return CurrencyType.USD;
                case "2":
                    return CurrencyType.GBP;
                case "3":
                    return CurrencyType.EUR;
                default:
                    return CurrencyType.None;
            }
        }

        /// <summary>
        /// Returns "SPIN &amp; GO" when the upper-cased limit name contains that text and "CASH
        /// GAME" otherwise. An empty or null limit name therefore gives "CASH GAME".
        /// </summary>
        public static string GetCurrency(Dictionary<string, object> dic)
        {
            if (!GetLimitName(dic).ToUpper().Contains("SPIN & GO"))
                return "CASH GAME";

            return "SPIN & GO";
        }

        /// <summary>
        /// Builds the text from the currency code, the big blind in cents, the GameType enum name
        /// and the GetCurrency text. Example: limit_currency "1", amt_bb 0.5, id_gametype 1 with
        /// flg_nl set and a limit name containing "Spin &amp; Go" gives "USD50 HoldemNL SPIN &amp;
        /// GO".
        /// </summary>
        public static string GetTournamentBuyin(Dictionary<string, object> dic)
        {
            // Convert.ToInt32 rounds half to even, so a big blind of 0.125 gives 12.5 and then 12
            // cents.
            int centValues = Convert.ToInt32(GetAmountBigBlind(dic) * 100);
            string currency = GetCurrencyString(dic);
            GameType gameType = GetGameType(dic);

            return string.Format("{0}{1} {2} {3}", currency, centValues, gameType, GetCurrency(dic));
        }

        /// <summary>
        /// flg_fr is checked before flg_sh, so a row with both flags set gives 10. A row with
        /// neither flag set gives 2.
        /// </summary>
        public static int GetCardCount(Dictionary<string, object> dic)
        {
            if (dic.GetFlg(SQL_COLUMN_TYPE.flg_fr)) return 10;
            if (dic.GetFlg(SQL_COLUMN_TYPE.flg_sh)) return 6;
            return 2;
        }

        public static string GetHoleCards(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.hole_cards);
        }

        #region Convert Card Value

        /// <summary>
        /// This is the size of one block of stored card numbers. Both the remapping and the
        /// card-string code treat 1..52 as four blocks of 13.
        /// </summary>
        private static readonly int suitsIncrement = 13;

        /// <summary>
        /// Block i of the stored numbers moves to block suitsOrder[i]. The first two blocks swap
        /// places and the last two stay where they are.
        /// </summary>
        private static readonly short[] suitsOrder = { 1, 0, 2, 3 };

        /// <summary>
        /// Remaps a stored card number into another suit ordering. Zero or negative means no card
        /// and gives -1. Examples: 1 gives 1*13+1 = 14, 14 gives 0*13+1 = 1, and 52 becomes 51,
        /// then block 3, then 3*13+13 = 52. Only 1..52 keep the block index inside suitsOrder; 53 or more
        /// throws IndexOutOfRangeException.
        /// </summary>
        private static short GetBoovadaCardValue(int cardValue)
        {
            if (cardValue > 0)
            {
                int mod = cardValue % suitsIncrement;
                // A multiple of 13 would divide into the next block, so it is stepped back one to
                // stay in its own block. Mod then takes the last rank of the block.
                if (mod == 0)
                {
                    cardValue--;
                    mod = suitsIncrement;
                }

                return Convert.ToInt16(suitsOrder[cardValue / suitsIncrement] * suitsIncrement + mod);
            }

            return -1;
        }

        /// <summary>
        /// Returns one entry per key, in key order, with -1 for any empty slot (zero or negative).
        /// Each value goes through GetShortValue first, so it must fit in a short before it is
        /// remapped.
        /// </summary>
        private static short[] GetCardValues(Dictionary<string, object> dic, params SQL_COLUMN_TYPE[] keys)
        {
            return (from x in keys select GetBoovadaCardValue(dic.GetShortValue(x))).ToArray();
        }

        public static short[] GetHoleCardValues(Dictionary<string, object> dic)
        {
            // The result always has two entries, even if one or both are -1.
            return GetCardValues(dic, SQL_COLUMN_TYPE.holecard_1, SQL_COLUMN_TYPE.holecard_2);
        }

        public static short[] GetBoardCards(Dictionary<string, object> dic)
        {
            return GetCardValues(dic, SQL_COLUMN_TYPE.card_1, SQL_COLUMN_TYPE.card_2, SQL_COLUMN_TYPE.card_3);
        }

        public static short GetFlopCards(Dictionary<string, object> dic)
        {
            return GetBoovadaCardValue(dic.GetShortValue(SQL_COLUMN_TYPE.card_4));
        }

        public static short GetRiverCards(Dictionary<string, object> dic)
        {
            return GetBoovadaCardValue(dic.GetShortValue(SQL_COLUMN_TYPE.card_5));
        }

        #endregion

        public static bool GetFlgVpip(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_vpip);
        }

        public static bool GetFlgColdCall(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_p_ccall);
        }

        /// <summary>
        /// Derived from the raise count instead of a flag column, so any raise count of 1 or more
        /// counts as raised.
        /// </summary>
        public static bool GetFlgPreFlopRaised(Dictionary<string, object> dic)
        {
            return dic.GetIntValue(SQL_COLUMN_TYPE.cnt_p_raise) > 0;
        }

        /// <summary>
        /// Computed from two columns: a cold call while facing a non-zero 2-bet amount.
        /// GetFlgSqueeze below reads the stored flg_p_squeeze flag instead, and the two results can
        /// differ for the same row.
        /// </summary>
        public static bool GetFlgSqueezed(Dictionary<string, object> dic)
        {
            bool pCCall = dic.GetFlg(SQL_COLUMN_TYPE.flg_p_ccall);
            decimal pRaiserAmount = dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_p_2bet_facing);
            return pCCall && pRaiserAmount > 0;
        }

        /// <summary>
        /// Streets are tested from the latest to the earliest, so the furthest street reached wins.
        /// Example: flg_t_saw and flg_f_saw both true with flg_r_saw false gives Turn. A row with
        /// no flags set gives Preflop.
        /// </summary>
        public static StreetType GetStreetHandLeft(Dictionary<string, object> dic)
        {
            if (dic.GetFlg(SQL_COLUMN_TYPE.flg_showdown)) return StreetType.Showdown;
            if (dic.GetFlg(SQL_COLUMN_TYPE.flg_r_saw)) return StreetType.River;
            if (dic.GetFlg(SQL_COLUMN_TYPE.flg_t_saw)) return StreetType.Turn;
            if (dic.GetFlg(SQL_COLUMN_TYPE.flg_f_saw)) return StreetType.Flop;
            return StreetType.Preflop;
        }

        public static bool GetFlgShowdown(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_showdown);
        }

        #region Actions strings

        public static string GetPreFlopActionString(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.str_actions_p);
        }

        public static string GetFlopActionString(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.str_actions_f);
        }

        public static string GetTurnActionString(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.str_actions_t);
        }

        public static string GetRiverActionString(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.str_actions_r);
        }

        #endregion

        #region Flop Action - CBet

        public static bool GetFlgFlopCBetOpportunity(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_f_cbet_opp);
        }

        public static bool GetFlgFlopCBet(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_f_cbet);
        }

        #endregion

        #region Turn Action - CBet

        public static bool GetFlgTurnCBetOpportunity(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_t_cbet_opp);
        }

        public static bool GetFlgTurnCBet(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_t_cbet);
        }

        #endregion

        #region River Action - CBet

        public static bool GetFlgRiverCBetOpportunity(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_r_cbet_opp);
        }

        public static bool GetFlgRiverCBet(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_r_cbet);
        }

        #endregion

        #region Preflop Action 3Bet, Squeeze, 4bet

        public static bool GetFlgFlopCBetDefenseOpportunity(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_f_cbet_def_opp);
        }

        public static bool GetFlgFlopCBetDefenseFold(Dictionary<string, object> dic)
        {
            // This is an exact, case-sensitive match. A null or empty action string makes both
            // this method and GetFlgFlopCBetDefenseCall return false.
            return dic.GetStringValue(SQL_COLUMN_TYPE.enum_f_cbet_action) == "F";
        }

        public static bool GetFlgFlopCBetDefenseCall(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.enum_f_cbet_action) == "C";
        }

        public static bool GetFlg3Bet(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_p_3bet);
        }

        public static bool GetFlgSqueeze(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_p_squeeze);
        }

        public static bool GetFlg4Bet(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_p_4bet);
        }

        /// <summary>
        /// True only when the player made the first raise and also had the 3-bet defense
        /// opportunity.
        /// </summary>
        public static bool GetFlgFirstRaiseDefenseOpportunity(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_p_first_raise) &&
                dic.GetFlg(SQL_COLUMN_TYPE.flg_p_3bet_def_opp);
        }

        /// <summary>
        /// Fold, call and raise each test the same enum_p_3bet_action column against one letter, so
        /// at most one of the three is true for a row.
        /// </summary>
        public static bool GetFlgPreFlop3BetFold(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.enum_p_3bet_action) == "F";
        }

        public static bool GetFlgPreFlop3BetCall(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.enum_p_3bet_action) == "C";
        }

        public static bool GetFlgPreFlop3BetRaise(Dictionary<string, object> dic)
        {
            return dic.GetStringValue(SQL_COLUMN_TYPE.enum_p_3bet_action) == "R";
        }

        public static bool GetFlg4BetDefenseOpportunity(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_p_4bet_def_opp);
        }

        #endregion

        /// <summary>
        /// The match is exact and case-sensitive. MP, MP1 and MP2 all collapse to MiddlePosition,
        /// and EP, EP1 and EP2 to EarlyPosition. Any other text, including "", gives
        /// NoPositionType.
        /// </summary>
        private static PositionType ConvertPositionString(string posString)
        {
            switch (posString)
            {
                case "BB":
                    return PositionType.BigBlind;
                case "SB":
                    return PositionType.SmallBlind;
                case "BU":
                    return PositionType.Button;
                case "CO":
                    return PositionType.Cutoff;
                case "MP":
                case "MP1":
                case "MP2":
                    return PositionType.MiddlePosition;
                case "EP":
                case "EP1":
                case "EP2":
                    return PositionType.EarlyPosition;
                default:
                    return PositionType.NoPositionType;
            }
        }

        public static PositionType GetFirst2BetPositionType(Dictionary<string, object> dic)
        {
            return ConvertPositionString(dic.GetStringValue(SQL_COLUMN_TYPE.str_first_2bet_pos));
        }

        /// <summary>
        /// Returns the PositionType's underlying number cast to short, not the enum itself, unlike
        /// GetFirst2BetPositionType.
        /// </summary>
        public static short GetFirst3BetPositionType(Dictionary<string, object> dic)
        {
            return (short)ConvertPositionString(dic.GetStringValue(SQL_COLUMN_TYPE.str_first_3bet_pos));
        }

        public static decimal GetBigBlindAmount(Dictionary<string, object> dic)
        {
            return dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_bb);
        }

        public static decimal GetWonAmount(Dictionary<string, object> dic)
        {
            return dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_won);
        }

        public static CurrencyType GetCurrencyType(Dictionary<string, object> dic)
        {
            return ParseCurrencyType(dic);
        }

        /// <summary>
        /// Codes 6 and 7 both map to TwoOrMoreRaisers. Every code outside 1..8, including 0 from a
        /// null value, also gives Unopened, so a caller cannot tell it apart from code 1.
        /// </summary>
        public static PreflopActionFacingPlayerType GetPreflopActionFacingPlayerType(Dictionary<string, object> dic)
        {
            int actionFacingType = dic.GetIntValue(SQL_COLUMN_TYPE.val_p_action_facing);

            switch (actionFacingType)
            {
                case 1: return PreflopActionFacingPlayerType.Unopened;
                case 2: return PreflopActionFacingPlayerType.OneLimper;
                case 3: return PreflopActionFacingPlayerType.TwoOrMoreLimpers;
                case 4: return PreflopActionFacingPlayerType.Raiser;
                case 5: return PreflopActionFacingPlayerType.RaiserPlusCallers;
                case 6:
                case 7: return PreflopActionFacingPlayerType.TwoOrMoreRaisers;
                case 8: return PreflopActionFacingPlayerType.FoldedToPlayerInBigBlind;
                default: return PreflopActionFacingPlayerType.Unopened;
            }
        }

        public static PositionType GetPositionType(Dictionary<string, object> dic)
        {
            return ConvertPositionString(dic.GetStringValue(SQL_COLUMN_TYPE.str_position));
        }

        public static bool GetFlgFlopHasPosition(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_f_has_position);
        }

        public static bool GetFlgFlopFaceARaise(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_f_face_raise);
        }

        public static bool GetFlgPreflopFoldToRaise(Dictionary<string, object> dic)
        {
            return dic.GetFlg(SQL_COLUMN_TYPE.flg_f_face_raise) &&
                dic.GetFlg(SQL_COLUMN_TYPE.flg_f_fold);
        }

        /// <summary>
        /// "Y" maps to Preflop and the street letters F, T and R map to their streets. Anything
        /// else, including "", gives NoStreetType.
        /// </summary>
        private static StreetType ConvertAllinString(string allinString)
        {
            switch (allinString)
            {
                case "Y":
                    return StreetType.Preflop;
                case "F":
                    return StreetType.Flop;
                case "T":
                    return StreetType.Turn;
                case "R":
                    return StreetType.River;
                default:
                    return StreetType.NoStreetType;
            }
        }

        public static StreetType GetAllinStreetType(Dictionary<string, object> dic)
        {
            return ConvertAllinString(dic.GetStringValue(SQL_COLUMN_TYPE.enum_allin));
        }

        /// <summary>
        /// Returns expected minus actual winnings, scaled to hundredths and rounded half to even.
        /// Example: amt_expected_won 1.50 and amt_won -2.25 give 3.75 × 100 = 375. A negative
        /// result means the player won more than expected.
        /// </summary>
        public static Int64 GetLuckAmount(Dictionary<string, object> dic)
        {
            return Convert.ToInt64(((decimal)100) * (dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_expected_won) - dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_won)));
        }

        /// <summary>
        /// Scales the equity by 1000 and rounds half to even. Example: 0.523 gives 523. A stored
        /// value above 32.767 makes the short conversion throw OverflowException.
        /// </summary>
        public static short GetEquityPercentage(Dictionary<string, object> dic)
        {
            return Convert.ToInt16(dic.GetDoubleValue(SQL_COLUMN_TYPE.val_equity) * 1000);
        }

        public static decimal GetAfterAmount(Dictionary<string, object> dic)
        {
            return dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_before);
        }

        /// <summary>
        /// Scales the stack to hundredths and rounds half to even. Example: 12.5 gives 1250.
        /// </summary>
        public static Int64 GetPlayerStackSize(Dictionary<string, object> dic)
        {
            return Convert.ToInt64(dic.GetDoubleValue(SQL_COLUMN_TYPE.amt_p_effective_stack) * 100);
        }

        /// <summary>
        /// Returns 100 × effective stack ÷ pot, rounded to a short. Example: stack 50 and pot 20
        /// give 250.
        /// </summary>
        public static short GetPlayerBigBlindEffectiveStackAmount(Dictionary<string, object> dic)
        {
            double potAmountKey = dic.GetDoubleValue(SQL_COLUMN_TYPE.amt_pot_r);
            // Written as !(x > 0.0) rather than x <= 0.0, so a NaN pot also returns -1 instead of
            // reaching the division.
            if (!(potAmountKey > 0.0))
                return -1;
            return Convert.ToInt16(100.0 * dic.GetDoubleValue(SQL_COLUMN_TYPE.amt_r_effective_stack) / potAmountKey);
        }

        /// <summary>
        /// Rounds the stored percentage half to even. Example: 66.5 gives 66. Values outside the
        /// short range throw OverflowException.
        /// </summary>
        public static short GetFlopBetOutSize(Dictionary<string, object> dic)
        {
            return Convert.ToInt16(dic.GetDoubleValue(SQL_COLUMN_TYPE.val_f_bet_made_pct));
        }

        public static short GetRiverBetOutSize(Dictionary<string, object> dic)
        {
            return Convert.ToInt16(dic.GetDoubleValue(SQL_COLUMN_TYPE.val_r_bet_made_pct));
        }

        #region Card Strings

        /// <summary>
        /// Indexes 0..12 give the ranks from ace down to two, and indexes 0..3 give the four suit
        /// letters.
        /// </summary>
        private static readonly string cardRankString = "AKQJT98765432";
        private static readonly string cardSuitString = "hdcs";

        /// <summary>
        /// Example: 1 gives index 0, which is rank "A" with suit "h", so "Ah". 14 gives index 13,
        /// which is block 1 with rank offset 0, so "Ad". 52 gives index 51, which is block 3 with
        /// offset 12, so "2s". Values outside 1..52 give "".
        /// </summary>
        private static string GetCardString(int cardValue)
        {
            if (cardValue >= 1 && cardValue <= 52)
            {
                // The decrement makes the numbers zero-based, so 13 stays in the first block (12 /
                // 13 = 0) instead of spilling into the second.
                cardValue--;
                int remainder = cardValue / cardRankString.Length;
                int mod = cardValue % cardRankString.Length;

                return cardRankString.Substring(mod, 1) + cardSuitString.Substring(remainder, 1);
            }

            return string.Empty;
        }

        /// <summary>
        /// Empty slots turn into "" and simply drop out of the join. Example: a three-card board
        /// gives a six-character string with no separators.
        /// </summary>
        private static string GetCardString(params int[] cards)
        {
            return string.Join(string.Empty, cards.Select(GetCardString));
        }

        /// <summary>
        /// Uses the stored numbers directly, without the GetBoovadaCardValue remapping that
        /// GetHoleCardValues applies.
        /// </summary>
        public static string GetHoleCardString(Dictionary<string, object> dic)
        {
            return GetCardString(
                dic.GetShortValue(SQL_COLUMN_TYPE.holecard_1),
                dic.GetShortValue(SQL_COLUMN_TYPE.holecard_2));
        }

        public static string GetBoardCardString(Dictionary<string, object> dic)
        {
            return GetCardString(
                dic.GetShortValue(SQL_COLUMN_TYPE.card_1),
                dic.GetShortValue(SQL_COLUMN_TYPE.card_2),
                dic.GetShortValue(SQL_COLUMN_TYPE.card_3),
                dic.GetShortValue(SQL_COLUMN_TYPE.card_4),
                dic.GetShortValue(SQL_COLUMN_TYPE.card_5));
        }

        #endregion

        #region Hand extensions

        /// <summary>
        /// Each method here casts OriginalHand again on every call and reads one column.
        /// </summary>
        public static bool GetFlg3BetOpportunity(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_p_3bet_opp);
        }

        public static bool GetFlg4BetOpportunity(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_p_4bet_opp);
        }

        public static bool GetFlgFirstRaise(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_p_first_raise);
        }

        public static bool GetFlgSqueezeOpportunity(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_p_squeeze_opp);
        }

        public static bool GetFlgFlopSaw(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_f_saw);
        }

        public static bool GetFlgTurnSaw(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_t_saw);
        }

        public static bool GetFlgRiverSaw(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_r_saw);
        }

        public static bool GetFlgWonHand(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_won_hand);
        }

        public static bool GetFlgFlopFold(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_f_fold);
        }

        public static int GetFlopCallCount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetIntValue(SQL_COLUMN_TYPE.cnt_f_call);
        }

        public static bool GetFlgFlopBet(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_f_bet);
        }

        public static int GetFlopRaiseCount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetIntValue(SQL_COLUMN_TYPE.cnt_f_raise);
        }

        public static bool GetFlgTurnFold(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_t_fold);
        }

        public static int GetTurnCallCount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetIntValue(SQL_COLUMN_TYPE.cnt_t_call);
        }

        public static bool GetFlgTurnBet(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_t_bet);
        }

        public static int GetTurnRaiseCount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetIntValue(SQL_COLUMN_TYPE.cnt_t_raise);
        }

        public static bool GetFlgRiverFold(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_r_fold);
        }

        public static int GetRiverCallCount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetIntValue(SQL_COLUMN_TYPE.cnt_r_call);
        }

        public static bool GetFlgRiverBet(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_r_bet);
        }

        public static int GetRiverRaiseCount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetIntValue(SQL_COLUMN_TYPE.cnt_r_raise);
        }

        public static bool GetFlgTurnCBetDefenseOpportunity(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_t_cbet_def_opp);
        }

        public static bool GetFlgTurnCBetDefenseFold(this ILeakBusterHand hand)
        {
            // Only the fold letter is checked. A null action string gives "", so the result is
            // false.
            return hand.DicText().GetStringValue(SQL_COLUMN_TYPE.enum_t_cbet_action) == "F";
        }

        public static decimal GetRiverBetMadeAmount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.amt_r_bet_made);
        }

        public static decimal GetRiverRaiseMadeAmount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.amt_r_raise_made);
        }

        public static decimal GetRiverBetAmount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.amt_bet_r);
        }

        public static decimal GetTotalBetAmount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.amt_bet_ttl);
        }

        public static decimal GetRakedTotalAmount(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.amt_rake);
        }

        public static bool GetFlgBlindDefenseOpportunity(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_blind_def_opp);
        }

        public static bool GetFlgSmallBlind(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_blind_s);
        }

        public static bool GetFlgBigBlind(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_blind_b);
        }

        public static bool GetFlgSmallBlindStealFold(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_sb_steal_fold);
        }

        public static bool GetFlgBigBlindStealFold(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_bb_steal_fold);
        }

        public static decimal GetTurnBetMadePercentage(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.val_t_bet_made_pct);
        }

        public static decimal GetRiverBetMadePercentage(this ILeakBusterHand hand)
        {
            return hand.DicText().GetDecimalValue(SQL_COLUMN_TYPE.val_r_bet_made_pct);
        }

        /// <summary>
        /// All three conditions must hold: a non-zero 2-bet amount faced, no blind posted, and no
        /// limp. Any of them failing gives false.
        /// </summary>
        public static bool GetFlgFacedOpenRaise(this ILeakBusterHand hand)
        {
            Dictionary<string, object> dic = hand.DicText();
            return dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_p_2bet_facing) > 0 &&
                dic.GetDecimalValue(SQL_COLUMN_TYPE.amt_blind) == 0 &&
                !dic.GetFlg(SQL_COLUMN_TYPE.flg_p_limp);
        }

        public static bool GetFlgFlopCheckRaise(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_f_check_raise);
        }

        /// <summary>
        /// Needs a flop check, followed by at least one raise, at least one call, or a fold on the
        /// flop. The || operator stops at the first true test. Each helper it calls casts
        /// OriginalHand again.
        /// </summary>
        public static bool GetFlgFlopCheckRaiseOpportunity(this ILeakBusterHand hand)
        {
            return hand.DicText().GetFlg(SQL_COLUMN_TYPE.flg_f_check) &&
                (hand.GetFlopRaiseCount() > 0 || hand.GetFlopCallCount() > 0 || hand.GetFlgFlopFold());
        }

        #endregion

        /// <summary>
        /// The member names themselves are the dictionary keys, through ToString(). Renaming a
        /// member therefore changes which key is looked up and leads to KeyNotFoundException when
        /// no such key exists. Reordering the members has no effect on the lookups.
        /// </summary>
        private enum SQL_COLUMN_TYPE
        {
            date_played,
            cnt_players,
            holecard_1,
            holecard_2,
            holecard_3,
            holecard_4,
            flg_vpip,
            cnt_p_raise,
            flg_p_first_raise,
            flg_p_ccall,
            flg_f_saw,
            flg_t_saw,
            flg_r_saw,
            flg_showdown,
            flg_won_hand,
            flg_f_cbet,
            flg_f_cbet_opp,
            flg_t_cbet,
            flg_t_cbet_opp,
            flg_r_cbet,
            flg_r_cbet_opp,
            flg_f_cbet_def_opp,
            enum_f_cbet_action,
            flg_t_cbet_def_opp,
            enum_t_cbet_action,
            flg_p_3bet,
            flg_p_3bet_opp,
            flg_p_squeeze,
            flg_p_squeeze_opp,
            flg_p_4bet,
            flg_p_4bet_opp,
            flg_p_3bet_def_opp,
            enum_p_3bet_action,
            flg_p_4bet_def_opp,
            str_position,
            str_first_2bet_pos,
            str_first_3bet_pos,
            amt_expected_won,
            amt_won,
            val_p_action_facing,
            flg_f_has_position,
            flg_f_face_raise,
            amt_ante,
            enum_allin,
            val_equity,
            amt_before,
            amt_p_effective_stack,
            amt_r_effective_stack,
            amt_pot_r,
            val_f_bet_made_pct,
            val_t_bet_made_pct,
            val_r_bet_made_pct,
            flg_f_fold,
            cnt_f_call,
            flg_f_bet,
            cnt_f_raise,
            flg_t_fold,
            cnt_t_call,
            flg_t_bet,
            cnt_t_raise,
            flg_r_fold,
            cnt_r_call,
            flg_r_bet,
            cnt_r_raise,
            amt_r_bet_made,
            amt_r_raise_made,
            amt_bet_r,
            amt_bet_ttl,
            flg_sb_steal_fold,
            flg_bb_steal_fold,
            flg_blind_def_opp,
            flg_blind_s,
            flg_blind_b,
            amt_p_2bet_facing,
            amt_blind,
            flg_p_limp,
            flg_f_check,
            flg_f_check_raise,
            id_gametype,
            id_limit,
            limit_name,
            limit_currency,
            amt_sb,
            amt_bb,
            flg_nl,
            flg_pl,
            flg_lo,
            flg_fr,
            flg_sh,
            flg_hu,
            hand_no,
            id_site,
            cnt_players_f,
            card_1,
            card_2,
            card_3,
            card_4,
            card_5,
            amt_rake,
            hole_cards,
            str_actions_p,
            str_actions_f,
            str_actions_t,
            str_actions_r
        }
    }
}
