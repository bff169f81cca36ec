/*
 * GameInfo holds one game's stakes in cents (big blind, small blind, ante), a currency id, a
 * numeric game type, the table size and a tournament flag, and turns them into text labels.
 * GameType casts PokerGameType_ID to the enum, and the Is* predicates test that value against
 * fixed sets of enum members. The description properties use those predicates to pick a family, a
 * limit and a rush/fast variant, and then format the stakes. GameTypeDescription caches its first
 * non-empty result, so stakes and type should be set before it, ToString or
 * LongGameTypeDescription is first read.
 */
using System;
using System.Text;

namespace SelvoLio.HM2 {
    public class GameInfo : IGameInfo {
        /// <summary>
        /// Cache behind GameTypeDescription. An empty string means nothing has been computed yet,
        /// which is why the constructor starts it empty.
        /// </summary>
        private string GameTypeDesc;

        /// <summary>
        /// Joins seven values with single spaces in a fixed order: big blind before small blind,
        /// then ante, currency id, game type id and table size, then the integer value of
        /// CashTournamentType for Tournament or Cash depending on IsTourney. The blinds and ante
        /// stay in cents.
        /// </summary>
        public string AllValues => string.Format("{0} {1} {2} {3} {4} {5} {6}"
                                                    , BigBlindInCents
                                                    , SmallBlindInCents
                                                    , AnteInCents
                                                    , CurrencyType_ID
                                                    , PokerGameType_ID
                                                    , TableSize
                                                    , IsTourney ? ((int)CashTournamentType.Tournament).ToString() : ((int)CashTournamentType.Cash).ToString());
        public int AnteInCents { get; set; }
        public int BigBlindInCents { get; set; }
        public short CurrencyType_ID { get; set; }
        /// <summary>
        /// Builds on ShortGameTypeDescription and appends the family name. Holdem is tested first,
        /// then Omaha, then Omaha Hi/Lo, so a type outside all three gets no family word.
        /// </summary>
        public string FullGameAndGameTypeDescription {
            get {
                var results = ShortGameTypeDescription;

                if (IsHoldem())
                    results += " Holdem";
                else if (IsOmaha())
                    results += " Omaha";
                else if (IsOmahaHiLo())
                    results += " Omaha Hi/Lo";

                // Rush types and Fast types both append the same " Rush" text. For Fast types this
                // is skipped if the text already contains lowercase "zoom", since string.Contains
                // here is case-sensitive.
                if (IsFTPRush())
                    results += " Rush";
                else if (IsStarsZoom() && !results.Contains("zoom"))
                    results += " Rush";

                return results;
            }
        }

        /// <summary>
        /// Any short value can be cast, including one with no matching enum member. In that case
        /// every Is* predicate is false and the description properties return empty strings.
        /// </summary>
        public GameType GameType => (GameType)PokerGameType_ID;
        public int GameType_ID { get; set; }
        
        /// <summary>
        /// Tournaments get the stakes-free code and cash games get the stakes text from
        /// _GameTypeDescription. An empty result is never stored, so unknown types are recomputed
        /// on every read. Once a value is cached, later changes to the stakes, the type or
        /// IsTourney do not change it.
        /// </summary>
        public string GameTypeDescription => !string.IsNullOrEmpty(GameTypeDesc) ? GameTypeDesc : (GameTypeDesc = IsTourney ? GameTypeDescriptionWithoutStakes : _GameTypeDescription());
        public string GameTypeDescriptionWithoutStakes {
            get {
                var desc = string.Empty;

                // IsRush already covers both Rush and Fast types. Any of them sets the trailing
                // "R" in the codes below.
                var isRush = IsRush() || IsStarsZoom() || IsFTPRush();
                // Each code is built from a family prefix (H, O, OH), a limit (NL, PL, FL) and an
                // optional R. The cap types fall into the plain branches: HoldemNLCAP gives "HNL"
                // and OmahaPLCAP gives "OPL". A type matching no branch leaves the code empty.
                if (!isRush && IsHoldem() && IsNoLimit())
                    desc = "HNL";
                else if (!isRush && IsHoldem() && IsPotLimit())
                    desc = "HPL";
                else if (!isRush && IsHoldem() && IsFixedLimit())
                    desc = "HFL";
                else if (isRush && IsHoldem() && IsNoLimit())
                    desc = "HNLR";
                else if (isRush && IsHoldem() && IsPotLimit())
                    desc = "HPLR";
                else if (isRush && IsHoldem() && IsFixedLimit())
                    desc = "HFLR";
                else if (!isRush && IsOmaha() && IsNoLimit())
                    desc = "ONL";
                else if (!isRush && IsOmaha() && IsPotLimit())
                    desc = "OPL";
                else if (!isRush && IsOmaha() && IsFixedLimit())
                    desc = "OFL";
                else if (!isRush && IsOmahaHiLo() && IsNoLimit())
                    desc = "OHNL";
                else if (!isRush && IsOmahaHiLo() && IsPotLimit())
                    desc = "OHPL";
                else if (!isRush && IsOmahaHiLo() && IsFixedLimit())
                    desc = "OHFL";
                else if (isRush && IsOmaha() && IsNoLimit())
                    desc = "ONLR";
                else if (isRush && IsOmaha() && IsPotLimit())
                    desc = "OPLR";
                else if (isRush && IsOmaha() && IsFixedLimit())
                    desc = "OFLR";
                else if (isRush && IsOmahaHiLo() && IsNoLimit())
                    desc = "OHNLR";
                else if (isRush && IsOmahaHiLo() && IsPotLimit())
                    desc = "OHPLR";
                else if (isRush && IsOmahaHiLo() && IsFixedLimit())
                    desc = "OHFLR";

                return desc;
            }
        }

        public bool IsTourney { get; set; }

        /// <summary>
        /// Appends the table size and "_max" to GameTypeDescription, plus the ante when it is
        /// positive. The ante follows "_max" directly with no separator and is formatted in cents,
        /// not divided by 100.
        /// </summary>
        public string LongGameTypeDescription {
            get {
                var string_builder = new StringBuilder();

                string_builder.Append(GameTypeDescription);
                string_builder.Append(" ");
                string_builder.Append(TableSize);
                string_builder.Append("_max");

                // Tournaments keep N0, so the ante prints as a whole number.
                string numberFormat = "N0";

                if (!IsTourney) {
                    // For cash games, currency ids 0, 1 and 3 use N2 and every other id uses the
                    // empty (general) format. For example, an ante of 25 at currency 0 gives
                    // "25.00_ante" in a culture that uses "." as the decimal separator.
                    numberFormat = CurrencyType_ID != 0 ? CurrencyType_ID != 1 ? CurrencyType_ID != 3 ? "" : "N2" : "N2" : "N2";
                }

                if (AnteInCents > 0) {
                    string_builder.Append(AnteInCents.ToString(numberFormat));
                    string_builder.Append("_ante");
                }
                
                return string_builder.ToString();
            }
        }

        public short NumberOfPlayers { get; set; }
        public short PokerGameType_ID { get; set; }

        /// <summary>
        /// Returns a stakes-plus-limit label, with the stakes taken from the big blind only.
        /// </summary>
        public string ShortGameTypeDescription {
            get {
                var num_format = string.Empty;

                if (!IsTourney) {
                    // Currency 0 maps to "E", 1 and 3 map to "Z", other ids map to an empty
                    // prefix. Tournaments keep the empty prefix. The prefix is only used in the
                    // non-fixed-limit branch.
                    num_format = CurrencyType_ID != 0 ? CurrencyType_ID != 1 ? CurrencyType_ID != 3 ? "" : "Z" : "Z" : "E";
                }

                // The fixed-limit branch prints big blind/double big blind in currency units with
                // two decimals and does not use num_format.
                if (IsFixedLimit()) {
                    // A big blind that is not a whole multiple of 100 is divided as a double to
                    // keep the cents. For example, 50 gives "0.50/" and 200 gives "2.00/".
                    var smallBet = (BigBlindInCents % 100 != 0 ? (BigBlindInCents / 100.0).ToString("N2") : (BigBlindInCents / 100).ToString("N2")) + "/";
                    string range;
                    // Doubling happens before the integer division, so 2*BB/100 is exact whenever
                    // BB is a multiple of 100. A big blind of 50 takes the double path: 100/100.0
                    // gives "1.00", so the result is "0.50/1.00Z".
                    if (BigBlindInCents % 100 == 0)
                        range = smallBet + (2 * BigBlindInCents / 100).ToString("N2");
                    else
                        range = smallBet + (2 * BigBlindInCents / 100.0).ToString("N2");

                    // Only the Rush and Fast fixed-limit members get " Rush" after the "Z".
                    var suffix = "Z";
                    if (GameType == GameType.HoldemFLRush || GameType == GameType.OmahaFLRush || GameType == GameType.OmahaHiLoFLRush || GameType == GameType.HoldemFLFast || GameType == GameType.OmahaFLFast || GameType == GameType.OmahaHiLoFLFast)
                        suffix += " Rush";

                    return range + suffix;
                } else {
                    // The prefix is placed in front of N0, so tournaments and other currencies use
                    // plain N0. These branches print the big blind in cents. For example, a
                    // tournament HoldemNL with a big blind of 100 gives "100 NL".
                    var numberFormat = num_format + "N0";

                    if (GameType == GameType.HoldemFL || GameType == GameType.OmahaFL || GameType == GameType.OmahaHiLoFL)
                        return (BigBlindInCents * 2).ToString(numberFormat) + "Z";
                    if (GameType == GameType.HoldemFLRush || GameType == GameType.OmahaFLRush || GameType == GameType.OmahaHiLoFLRush || GameType == GameType.HoldemFLFast || GameType == GameType.OmahaFLFast || GameType == GameType.OmahaHiLoFLFast)
                        return (BigBlindInCents * 2).ToString(numberFormat) + " Rush";
                    // No-limit, cap, rush and pot-limit families each get their own suffix. A type
                    // matching none of the checks returns an empty string.
                    if (GameType == GameType.HoldemNL || GameType == GameType.OmahaNL || GameType == GameType.OmahaHiLoNL)
                        return BigBlindInCents.ToString(numberFormat) + " NL";
                    if (GameType == GameType.HoldemNLCAP)
                        return BigBlindInCents.ToString(numberFormat) + " CAP";
                    if (GameType == GameType.OmahaPLCAP)
                        return BigBlindInCents.ToString(numberFormat) + " PLOCAP";
                    if (GameType == GameType.HoldemNLRush || GameType == GameType.OmahaNLRush || GameType == GameType.OmahaHiLoNLRush || GameType == GameType.HoldemNLFast || GameType == GameType.OmahaNLFast || GameType == GameType.OmahaHiLoNLFast)
                        return BigBlindInCents.ToString(numberFormat) + " NLR";
                    if (GameType == GameType.HoldemPL || GameType == GameType.OmahaPL || GameType == GameType.OmahaHiLoPL)
                        return BigBlindInCents.ToString(numberFormat) + " PL";
                    if (GameType == GameType.HoldemPLRush || GameType == GameType.OmahaPLRush || GameType == GameType.OmahaHiLoPLRush || GameType == GameType.HoldemPLFast || GameType == GameType.OmahaPLFast || GameType == GameType.OmahaHiLoPLFast)
                        return BigBlindInCents.ToString(numberFormat) + " PLR";
                    return string.Empty;
                }
            }
        }

        public int SmallBlindInCents { get; set; }

        public short TableSize { get; set; } 

        /// <summary>
        /// Starts the cache empty so the first read of GameTypeDescription computes it.
        /// </summary>
        public GameInfo() {
            GameTypeDesc = string.Empty;
        }

        private string _GameTypeDescription() {
            // Same currency mapping as ShortGameTypeDescription, but it applies to tournaments
            // too. This method is only reached for cash games through GameTypeDescription.
            var numFormat = CurrencyType_ID != 0 ? CurrencyType_ID != 1 ? CurrencyType_ID != 3 ? "" : "Z" : "Z" : "E";
            decimal higherStake;
            decimal lowerStake;
            string limitCode;

            // Fixed-limit types report the bets as BigBlind/2xBigBlind. All other types report
            // SmallBlind/BigBlind. For example, NL with blinds 50 and 100 gives lowerStake = 0.5
            // and higherStake = 1.0.
            if (GameType == GameType.HoldemFL || GameType == GameType.OmahaFL || GameType == GameType.OmahaHiLoFL) {
                // Fixed-limit games report the bet sizes, not the blinds, and use the code "Z".
                // The Rush and Fast fixed-limit branches compute the same numbers but use "R".
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0 * 2.0);
                lowerStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                limitCode = "Z";
            } else if (GameType == GameType.HoldemFLRush || GameType == GameType.OmahaFLRush || GameType == GameType.OmahaHiLoFLRush) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0 * 2.0);
                lowerStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                limitCode = "R";
            } else if (GameType == GameType.HoldemNL || GameType == GameType.OmahaNL || GameType == GameType.OmahaHiLoNL) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "NL";
            } else if (GameType == GameType.HoldemNLCAP) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "CAP";
            } else if (GameType == GameType.OmahaPLCAP) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "PLOCAP";
            } else if (GameType == GameType.HoldemNLRush || GameType == GameType.OmahaNLRush || GameType == GameType.OmahaHiLoNLRush) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "NLR";
            } else if (GameType == GameType.HoldemPL || GameType == GameType.OmahaPL || GameType == GameType.OmahaHiLoPL) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "PL";
            } else if (GameType == GameType.HoldemPLRush || GameType == GameType.OmahaPLRush || GameType == GameType.OmahaHiLoPLRush) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "PLR";
            } else if (GameType == GameType.HoldemNLFast || GameType == GameType.OmahaNLFast || GameType == GameType.OmahaHiLoNLFast) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "NLR";
            } else if (GameType == GameType.HoldemFLFast || GameType == GameType.OmahaFLFast || GameType == GameType.OmahaHiLoFLFast) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0 * 2.0);
                lowerStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                limitCode = "R";
            } else if (GameType == GameType.HoldemPLFast || GameType == GameType.OmahaPLFast || GameType == GameType.OmahaHiLoPLFast) {
                higherStake = Convert.ToDecimal(BigBlindInCents / 100.0);
                lowerStake = Convert.ToDecimal(SmallBlindInCents / 100.0);
                limitCode = "PLR";
            } else {
                // An unrecognised type yields an empty string. GameTypeDescription treats that as
                // uncached and calls this method again on the next read.
                return string.Empty;
            }

            // The output shape is "lower/higher code", with both stakes in currency units
            // formatted with numFormat. For currencies other than 0, 1 and 3 the format is empty,
            // which means general formatting.
            var string_builder = new StringBuilder();

            string_builder.Append(lowerStake.ToString(numFormat));
            string_builder.Append("/");
            string_builder.Append(higherStake.ToString(numFormat));
            string_builder.Append(" ");
            string_builder.Append(limitCode);

            return string_builder.ToString();
        }

        /// <summary>
        /// True only for the two capped members, one Holdem and one Omaha.
        /// </summary>
        public bool IsCap() {
            return GameType == GameType.HoldemNLCAP || GameType == GameType.OmahaPLCAP;
        }

        /// <summary>
        /// Covers all nine fixed-limit members: base, Rush and Fast for each of Holdem, Omaha and
        /// Omaha Hi/Lo. ShortGameTypeDescription relies on this set to route every FL type into its
        /// fixed-limit branch.
        /// </summary>
        public bool IsFixedLimit() {
            return GameType == GameType.HoldemFL || GameType == GameType.HoldemFLRush || (GameType == GameType.HoldemFLFast || GameType == GameType.OmahaFL) || (GameType == GameType.OmahaFLRush || GameType == GameType.OmahaFLFast || (GameType == GameType.OmahaHiLoFL || GameType == GameType.OmahaHiLoFLRush)) || GameType == GameType.OmahaHiLoFLFast;
        }

        /// <summary>
        /// Matches the nine Rush-named members across the three families and three limits. Fast
        /// members are tested separately by IsStarsZoom.
        /// </summary>
        public bool IsFTPRush() {
            return GameType == GameType.HoldemNLRush || GameType == GameType.HoldemPLRush || (GameType == GameType.HoldemFLRush || GameType == GameType.OmahaNLRush) || (GameType == GameType.OmahaPLRush || GameType == GameType.OmahaFLRush || (GameType == GameType.OmahaHiLoNLRush || GameType == GameType.OmahaHiLoPLRush)) || GameType == GameType.OmahaHiLoFLRush;
        }

        /// <summary>
        /// Includes HoldemNLCAP but not OmahaPLCAP, which IsOmaha claims.
        /// </summary>
        public bool IsHoldem() {
            return GameType == GameType.HoldemNL || GameType == GameType.HoldemPL || GameType == GameType.HoldemFL || GameType == GameType.HoldemNLRush || GameType == GameType.HoldemPLRush || GameType == GameType.HoldemFLRush || GameType == GameType.HoldemNLCAP || GameType == GameType.HoldemNLFast || GameType == GameType.HoldemPLFast || GameType == GameType.HoldemFLFast;
        }

        /// <summary>
        /// Counts HoldemNLCAP as no-limit, so the stakes-free code for it is "HNL".
        /// </summary>
        public bool IsNoLimit() {
            return GameType == GameType.HoldemNL || GameType == GameType.HoldemNLRush || GameType == GameType.OmahaNL || GameType == GameType.OmahaNLRush || (GameType == GameType.OmahaHiLoNL || GameType == GameType.OmahaHiLoNLRush) || GameType == GameType.HoldemNLCAP || GameType == GameType.HoldemNLFast || GameType == GameType.OmahaNLFast || GameType == GameType.OmahaHiLoNLFast;
        }
        
        /// <summary>
        /// Excludes the Hi/Lo members, which IsOmahaHiLo matches separately. It does include
        /// OmahaPLCAP.
        /// </summary>
        public bool IsOmaha() {
            return GameType == GameType.OmahaNL || GameType == GameType.OmahaPL || GameType == GameType.OmahaFL || GameType == GameType.OmahaNLRush || GameType == GameType.OmahaPLRush || (GameType == GameType.OmahaFLRush || GameType == GameType.OmahaPLCAP) || (GameType == GameType.OmahaNLFast || GameType == GameType.OmahaPLFast) || GameType == GameType.OmahaFLFast;
        }

        public bool IsOmahaHiLo() {
            return GameType == GameType.OmahaHiLoNL || GameType == GameType.OmahaHiLoPL || (GameType == GameType.OmahaHiLoFL || GameType == GameType.OmahaHiLoNLRush) || (GameType == GameType.OmahaHiLoPLRush || GameType == GameType.OmahaHiLoFLRush || (GameType == GameType.OmahaHiLoNLFast || GameType == GameType.OmahaHiLoPLFast)) || GameType == GameType.OmahaHiLoFLFast;
        }

        /// <summary>
        /// Includes OmahaPLCAP, which together with IsOmaha gives it the code "OPL".
        /// </summary>
        public bool IsPotLimit() {
            return GameType == GameType.HoldemPL || GameType == GameType.HoldemPLRush || GameType == GameType.OmahaPL || GameType == GameType.OmahaPLRush || (GameType == GameType.OmahaHiLoPL || GameType == GameType.OmahaHiLoPLRush) || (GameType == GameType.OmahaPLCAP || GameType == GameType.HoldemPLFast || (GameType == GameType.OmahaPLFast || GameType == GameType.OmahaHiLoPLFast));
        }

        /// <summary>
        /// Union of the Fast set and the Rush set. It covers every member that carries the trailing
        /// R in GameTypeDescriptionWithoutStakes.
        /// </summary>
        public bool IsRush() {
            return IsStarsZoom() || IsFTPRush();
        }

        /// <summary>
        /// Matches the nine Fast-named members. FullGameAndGameTypeDescription labels these " Rush"
        /// as well.
        /// </summary>
        public bool IsStarsZoom() {
            return GameType == GameType.HoldemNLFast || GameType == GameType.HoldemPLFast || GameType == GameType.HoldemFLFast || GameType == GameType.OmahaNLFast || GameType == GameType.OmahaPLFast || GameType == GameType.OmahaFLFast || GameType == GameType.OmahaHiLoNLFast || GameType == GameType.OmahaHiLoPLFast || GameType == GameType.OmahaHiLoFLFast;
        }

        /// <summary>
        /// Returns the cached description, so calling it fills the cache as a side effect.
        /// </summary>
        public override string ToString() {
            return GameTypeDescription;
        }
    }
}
