/*
 * Holds a poker table's stakes, currency and game-type id, and turns them into display labels.
 * GameTypeDescription builds its label on first read and caches it. Tournaments get the stake-free
 * label from GameTypeDescriptionWithoutStakes, and other games get a "low/high type" stakes string
 * from CreateGameTypeDescriptionIntake. The stake-free label is picked using the Is* predicates,
 * each of which tests PokerGameTypeId against a fixed set of numeric ids. The stakes string
 * instead switches on the same id cast to GameType. Set the inputs before the first read, because
 * later changes do not refresh a cached label.
 */
using System;
using System.Text;

namespace SelvoLio.HM3
{
    public class GameInfo
    {
        public int AnteInCents { get; set; }
        public int BigBlindInCents { get; set; }
        public short CurrencyTypeId { get; set; }
        public int GameTypeId { get; set; }
        public bool IsTournament { get; set; }
        public short PokerGameTypeId { get; set; }
        public int SmallBlindInCents { get; set; }
        public short TableSize { get; set; }

        /// <summary>
        /// Cache for GameTypeDescription; empty means not yet built, or that no label matched.
        /// </summary>
        private string _gameTypeDescription = String.Empty;

        public string GameTypeDescription
        {
            get
            {
                // A non-empty cached value is returned as is, so later changes to IsTournament,
                // PokerGameTypeId, the blinds or the currency are not reflected. An empty result
                // is never treated as cached, so it is rebuilt on every read.
                if (!String.IsNullOrEmpty(_gameTypeDescription))
                {
                    return _gameTypeDescription;
                }

                // Tournaments drop the stakes and use only the game and limit label; every other
                // game gets the label with amounts.
                _gameTypeDescription = IsTournament ? GameTypeDescriptionWithoutStakes : CreateGameTypeDescriptionIntake();

                return _gameTypeDescription;
            }
        }

        /// <summary>
        /// Builds "low/high type" from the blinds in cents, for example "$0.50/$1.00 No Limit", and
        /// returns an empty string when GameType matches none of the branches below.
        /// </summary>
        private string CreateGameTypeDescriptionIntake()
        {
            // Custom numeric format: the currency symbol is a literal prefix before "0.00", so
            // 1.5m prints as "$1.50" for CurrencyTypeId 0. Ids 1 and 3 use the euro and pound
            // signs, and any other id prints only the number.
            var currencyFormat = CurrencyTypeId == 0
                ? $"{'$'}0.00"
                : CurrencyTypeId == 1
                    ? $"{'€'}0.00"
                    : CurrencyTypeId == 3
                        ? $"{'£'}0.00" : "0.00";
            // The larger amount, printed after the slash.
            decimal blind;
            // The smaller amount, printed before the slash; it holds the small blind or the big
            // blind, depending on the branch, and is not AnteInCents.
            decimal ante;
            String gameTypeDescription;

            // Start Limit
            if (GameType == GameType.HoldemFL || GameType == GameType.OmahaFL || GameType == GameType.OmahaHiLoFL)
            {
                // Fixed-limit branches derive both amounts from the big blind alone, as big blind
                // and twice the big blind. With BigBlindInCents 200 this gives ante 2.00 and blind
                // 4.00, so the result is "$2.00/$4.00 Fixed Limit". SmallBlindInCents is ignored
                // here.
                blind = Convert.ToDecimal(BigBlindInCents / 100.0 * 2);
                ante = Convert.ToDecimal(BigBlindInCents / 100.0);
                gameTypeDescription = "Fixed Limit";
            }

            // Start FL Rush
            else if (GameType == GameType.HoldemFLRush || GameType == GameType.OmahaFLRush || GameType == GameType.OmahaHiLoFLRush)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0 * 2);
                ante = Convert.ToDecimal(BigBlindInCents / 100.0);
                gameTypeDescription = "Fixed Limit";
            }

            // Start NL
            else if (GameType == GameType.HoldemNL || GameType == GameType.OmahaNL || GameType == GameType.OmahaHiLoNL)
            {
                // No-limit, pot-limit and cap branches print small blind then big blind:
                // SmallBlindInCents 50 and BigBlindInCents 100 give "$0.50/$1.00 No Limit". The
                // cents are divided as doubles and then converted to decimal.
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "No Limit";
            }

            // Start HoldemNLCAP
            else if (GameType == GameType.HoldemNLCAP)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "NL w/Cap";
            }

            // Start OmahaPLCAP
            else if (GameType == GameType.OmahaPLCAP)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "PL w/Cap";
            }

            // Start NL Rush
            else if (GameType == GameType.HoldemNLRush || GameType == GameType.OmahaNLRush || GameType == GameType.OmahaHiLoNLRush)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "No Limit";
            }

            // Start PL
            else if (GameType == GameType.HoldemPL || GameType == GameType.OmahaPL || GameType == GameType.OmahaHiLoPL)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "Pot Limit";
            }

            // Start PL Rush
            else if (GameType == GameType.HoldemPLRush || GameType == GameType.OmahaPLRush || GameType == GameType.OmahaHiLoPLRush)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "Pot Limit";
            }

            // Start NL Zoom\\FTP
            else if (GameType == GameType.HoldemNLFast || GameType == GameType.OmahaNLFast || GameType == GameType.OmahaHiLoNLFast)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "No Limit";
            }

            // Start FL Zoom\\FTP
            else if (GameType == GameType.HoldemFLFast || GameType == GameType.OmahaFLFast || GameType == GameType.OmahaHiLoFLFast)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0 * 2);
                ante = Convert.ToDecimal(BigBlindInCents / 100.0);
                gameTypeDescription = "Fixed Limit";
            }

            // Start PL Zoom\\FTP
            else if (GameType == GameType.HoldemPLFast || GameType == GameType.OmahaPLFast || GameType == GameType.OmahaHiLoPLFast)
            {
                blind = Convert.ToDecimal(BigBlindInCents / 100.0);
                ante = Convert.ToDecimal(SmallBlindInCents / 100.0);
                gameTypeDescription = "Pot Limit";
            }

                // If no matching Game Type, return empty string.
            else
            {
                // Returning here skips the formatting, so the caller sees an empty string, which
                // GameTypeDescription then leaves uncached.
                return String.Empty;
            }

            var gameTypeStringBuilder = new StringBuilder();

            // Joins the two formatted amounts with '/' and adds a space before the limit text.
            gameTypeStringBuilder.Append(ante.ToString(currencyFormat) + '/' + blind.ToString(currencyFormat) + ' ' + gameTypeDescription);

            return gameTypeStringBuilder.ToString();
        }

        //This method need to be used as GameTypeDescription includes blind values too.
        public string GameTypeDescriptionWithoutStakes
        {
            // Builds the game and limit label from the Is* predicates alone, without touching
            // blinds or currency, and recomputes it on every read.
            get
            {
                var gameTypeDescriptionString = String.Empty;
                // Treats any id from either rush id set as rush, which adds the "(Rush)" suffix in
                // the branches below.
                bool isRush = IsRush() || IsStarsZoom() || IsFTPRush();

                // The branches are tested in order and the first match wins. Ids 12 and 19, which
                // IsCap also lists, fall under Hold'em No Limit and Omaha Pot Limit here, so the
                // label does not mark them as capped.
                if (!isRush && IsHoldem() && IsNoLimit())
                {
                    gameTypeDescriptionString = "Hold'em No Limit";
                }
                else if (!isRush && IsHoldem() && IsPotLimit())
                {
                    gameTypeDescriptionString = "Hold'em Pot Limit";
                }
                else if (!isRush && IsHoldem() && IsFixedLimit())
                {
                    gameTypeDescriptionString = "Hold'em Fixed Limit";
                }
                else if (isRush && IsHoldem() && IsNoLimit())
                {
                    gameTypeDescriptionString = "Hold'em No Limit (Rush)";
                }
                else if (isRush && IsHoldem() && IsPotLimit())
                {
                    gameTypeDescriptionString = "Hold'em Pot Limit (Rush)";
                }
                else if (isRush && IsHoldem() && IsFixedLimit())
                {
                    gameTypeDescriptionString = "Hold'em Fixed Limit (Rush)";
                }
                else if (!isRush && IsOmaha() && IsNoLimit())
                {
                    gameTypeDescriptionString = "Omaha No Limit";
                }
                else if (!isRush && IsOmaha() && IsPotLimit())
                {
                    gameTypeDescriptionString = "Omaha Pot Limit";
                }
                else if (!isRush && IsOmaha() && IsFixedLimit())
                {
                    gameTypeDescriptionString = "Omaha Fixed Limit";
                }
                else if (!isRush && IsOmahaHiLo() && IsNoLimit())
                {
                    gameTypeDescriptionString = "Omaha Hi\\" + " No Limit";
                }
                else if (!isRush && IsOmahaHiLo() && IsPotLimit())
                {
                    gameTypeDescriptionString = "Omaha Hi\\" + " Pot Limit";
                }
                else if (!isRush && IsOmahaHiLo() && IsFixedLimit())
                {
                    gameTypeDescriptionString = "Omaha Hi\\" + " Fixed Limit";
                }
                else if (isRush && IsOmaha() && IsNoLimit())
                {
                    gameTypeDescriptionString = "Omaha No Limit (Rush)";
                }
                else if (isRush && IsOmaha() && IsPotLimit())
                {
                    gameTypeDescriptionString = "Omaha Pot Limit (Rush)";
                }
                else if (isRush && IsOmaha() && IsFixedLimit())
                {
                    gameTypeDescriptionString = "Omaha Fixed Limit (Rush)";
                }
                else if (isRush && IsOmahaHiLo() && IsNoLimit())
                {
                    gameTypeDescriptionString = "Omaha Hi\\" + " No Limit (Rush)";
                }
                else if (isRush && IsOmahaHiLo() && IsPotLimit())
                {
                    gameTypeDescriptionString = "Omaha Hi\\" + " Pot Limit (Rush)";
                }
                else if (isRush && IsOmahaHiLo() && IsFixedLimit())
                {
                    gameTypeDescriptionString = "Omaha Hi\\" + " Fixed Limit (Rush)";
                }

                // Empty when the id falls in none of the game and limit combinations above.
                return gameTypeDescriptionString;
            }
        }

        public GameType GameType
        {
            get
            {
                // Plain cast of the stored id; an id with no named enum member still yields a
                // GameType value, which CreateGameTypeDescriptionIntake then leaves unmatched.
                return (GameType)PokerGameTypeId;
            }
        }

        // isCap
        public bool IsCap()
        {
            // Both ids also appear in other predicates: 12 in IsHoldem and IsNoLimit, and 19 in
            // IsOmaha and IsPotLimit.
            return PokerGameTypeId == 12 || PokerGameTypeId == 19;
        }

        // isFixedLimit
        public bool IsFixedLimit()
        {
            // The limit predicates IsFixedLimit, IsNoLimit and IsPotLimit share no id, so at most
            // one of them holds for any id.
            return PokerGameTypeId == 2 || PokerGameTypeId == 8 || PokerGameTypeId == 5 || PokerGameTypeId == 11 ||
                   PokerGameTypeId == 15 || PokerGameTypeId == 18 ||
                   PokerGameTypeId == 24 || PokerGameTypeId == 27 || PokerGameTypeId == 29;
        }

        // isFTPRush
        public bool IsFTPRush()
        {
            // Ids 6 through 11 and 16 through 18; none of these overlap the IsStarsZoom set.
            return PokerGameTypeId == 6 || PokerGameTypeId == 7 || PokerGameTypeId == 8 || PokerGameTypeId == 9 ||
                   PokerGameTypeId == 10 || PokerGameTypeId == 11 ||
                   PokerGameTypeId == 16 || PokerGameTypeId == 17 || PokerGameTypeId == 18;
        }

        // isHoldem
        public bool IsHoldem()
        {
            // The game predicates IsHoldem, IsOmaha and IsOmahaHiLo share no id, so at most one of
            // them holds for any id.
            return PokerGameTypeId == 0 || PokerGameTypeId == 1 || PokerGameTypeId == 2 || PokerGameTypeId == 6 || PokerGameTypeId == 7 ||
                   PokerGameTypeId == 8 ||
                   PokerGameTypeId == 12 || PokerGameTypeId == 22 || PokerGameTypeId == 23 || PokerGameTypeId == 24;
        }

        // isNoLimit
        public bool IsNoLimit()
        {
            return PokerGameTypeId == 0 || PokerGameTypeId == 6 || PokerGameTypeId == 3 || PokerGameTypeId == 9 ||
                   PokerGameTypeId == 13 || PokerGameTypeId == 16 ||
                   PokerGameTypeId == 12 || PokerGameTypeId == 22 ||
                   PokerGameTypeId == 25 || PokerGameTypeId == 30;
        }

        // isOmaha
        public bool IsOmaha()
        {
            return PokerGameTypeId == 3 || PokerGameTypeId == 4 || PokerGameTypeId == 5 || PokerGameTypeId == 9 || PokerGameTypeId == 10 ||
                   PokerGameTypeId == 11 || PokerGameTypeId == 19 ||
                   PokerGameTypeId == 25 || PokerGameTypeId == 26 || PokerGameTypeId == 27;
        }

        // isOmahaHiLo
        public bool IsOmahaHiLo()
        {
            return PokerGameTypeId == 13 || PokerGameTypeId == 14 || PokerGameTypeId == 15 || PokerGameTypeId == 16 ||
                   PokerGameTypeId == 17 || PokerGameTypeId == 18 ||
                   PokerGameTypeId == 28 || PokerGameTypeId == 29 || PokerGameTypeId == 30;
        }

        // isPotLimit
        public bool IsPotLimit()
        {
            return PokerGameTypeId == 1 || PokerGameTypeId == 7 || PokerGameTypeId == 4 || PokerGameTypeId == 10 || PokerGameTypeId == 14 ||
                   PokerGameTypeId == 17 || PokerGameTypeId == 19 ||
                   PokerGameTypeId == 23 || PokerGameTypeId == 26 || PokerGameTypeId == 28;
        }

        // isRush
        public bool IsRush()
        {
            // True for the union of the two rush id sets; GameTypeDescriptionWithoutStakes relies
            // on this union to add "(Rush)".
            return IsStarsZoom() || IsFTPRush();
        }

        // isStarsZoom
        public bool IsStarsZoom()
        {
            // The consecutive ids 22 through 30.
            return PokerGameTypeId == 22 || PokerGameTypeId == 23 || PokerGameTypeId == 24 || PokerGameTypeId == 25 ||
                   PokerGameTypeId == 26 || PokerGameTypeId == 27 ||
                   PokerGameTypeId == 28 || PokerGameTypeId == 29 || PokerGameTypeId == 30;
        }
    }
}
