// Stand-in for the HandHistories library's game description (HandHistories.Objects.GameDescription),
// not served by NuGet; written from the program's callers (src/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LeakBuster.Common.Entities;
using LeakBuster.Entities;

namespace HandHistories.Objects.GameDescription
{
    public enum Currency
    {
        All,
        USD,
        EURO,
        GBP,
        CAD,
        INR,
        Chips,
        CHIPS,
        MIXED,
        NONE,
    }

    public enum PokerFormat
    {
        Unknown,
        CashGame,
        Tournament,
    }

    public enum TournamentSpeed
    {
        Regular,
        Normal,
        Turbo,
        SuperTurbo,
        HyperTurbo,
    }

    [Flags]
    public enum TableTypeDescription
    {
        Unknown = 0,
        Regular = 1,
        FastFold = 2,
        Cap = 4,
        Deep = 8,
        Jackpot = 16,
        Trophy = 32,
        BombPot = 64,
        VoluntaryStraddle = 128,
    }

    public enum GameType
    {
        Unknown,
        NoLimitHoldem,
        NoLimitHoldem6P,
        FixedLimitHoldem,
        PotLimitHoldem,
        SpreadLimitHoldem,
        CapNoLimitHoldem,
        NoLimitOmaha,
        PotLimitOmaha,
        FixedLimitOmaha,
        NoLimitOmahaHiLo,
        PotLimitOmahaHiLo,
        FixedLimitOmahaHiLo,
        CapNoLimitOmahaHiLo,
        FiveCardNoLimitOmaha,
        FiveCardPotLimitOmaha,
        FiveCardFixedLimitOmaha,
        FiveCardPotLimitOmahaHiLo,
        FiveCardFixedLimitOmahaHiLo,
        SixCardPotLimitOmaha,
        SixCardFixedLimitOmaha,
        SixCardPotLimitOmahaHiLo,
        SixCardFixedLimitOmahaHiLo,
        NoLimitHoldemCap,
        PotLimitOmahaCap,
        PotLimitOmahaPair,
        PotLimitOmahaPairHiLo,
        FixedLimitHoldemPokerFives,
        Cash,
        Tournament,
        SitAndGo,
        OmahaSitAndGo,
        SpinAndGoHyper,
        Zoom,
        Fast,
        Rebuy,
        Knockout,
        Freeroll,
        Satellite,
    }

    /// <summary>Small blind, big blind, ante and currency of a game.</summary>
    public class Limit
    {
        public decimal SmallBlind { get; set; }

        public decimal BigBlind { get; set; }

        public decimal Ante { get; set; }

        public bool IsAnteTable { get; set; }

        public decimal Straddle { get; set; }

        public Currency Currency { get; set; }

        public static Limit FromSmallBlindBigBlind(decimal smallBlind, decimal bigBlind, Currency currency, bool isAnteTable = false, decimal anteAmount = 0m)
        {
            return new Limit { SmallBlind = smallBlind, BigBlind = bigBlind, Currency = currency, IsAnteTable = isAnteTable, Ante = anteAmount };
        }

        public override string ToString()
        {
            return ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>"$0.5-$1"; with extendedFormat the ante too: "$0.5-$1-$0.1".</summary>
        public string ToString(IFormatProvider format, bool appendCurrencySymbol = true, bool extendedFormat = false)
        {
            string symbol = appendCurrencySymbol ? Buyin.FromBuyinRake(0m, 0m, Currency).GetCurrencySymbol() : string.Empty;
            string text = symbol + SmallBlind.ToString("0.##", format) + "-" + symbol + BigBlind.ToString("0.##", format);
            return extendedFormat && IsAnteTable ? text + "-" + symbol + Ante.ToString("0.##", format) : text;
        }
    }

    /// <summary>A tournament buy-in: prize-pool part, rake, knockout part and currency.</summary>
    public class Buyin
    {
        public decimal PrizePoolValue { get; set; }

        public decimal Rake { get; set; }

        public bool IsKnockout { get; set; }

        public decimal KnockoutValue { get; set; }

        public Currency Currency { get; set; }

        public decimal TotalBuyin()
        {
            return PrizePoolValue + Rake + KnockoutValue;
        }

        public static Buyin AllBuyin()
        {
            return FromBuyinRake(0m, 0m, Currency.All);
        }

        public static Buyin FromBuyinRake(decimal prizePoolValue, decimal rake, Currency currency, bool isKnockout = false, decimal knockoutValue = 0m)
        {
            return new Buyin { PrizePoolValue = prizePoolValue, Rake = rake, Currency = currency, IsKnockout = isKnockout, KnockoutValue = knockoutValue };
        }

        public string GetCurrencySymbol()
        {
            switch (Currency)
            {
                case Currency.USD: return "$";
                case Currency.EURO: return "\u20AC";
                case Currency.GBP: return "\u00A3";
                case Currency.INR: return "\u20B9";
                default: return string.Empty;
            }
        }
    }

    /// <summary>The number of seats at the table; 0 when unknown.</summary>
    public class SeatType
    {
        public int MaxPlayers { get; private set; }

        public bool IsUnknown
        {
            get { return MaxPlayers == 0; }
        }

        public static SeatType AllSeatType()
        {
            return new SeatType();
        }

        public static SeatType FromMaxPlayers(int maxPlayers, bool isFixed = true)
        {
            return new SeatType { MaxPlayers = maxPlayers, IsFixed = isFixed };
        }

        /// <summary>False when the seat count is only guessed from the players seen.</summary>
        public bool IsFixed { get; private set; }

        public override string ToString()
        {
            return MaxPlayers + "-max";
        }
    }

    /// <summary>The descriptions of a table (regular, fast fold, ...).</summary>
    public class TableType : List<TableTypeDescription>
    {
        /// <summary>All the descriptions, as one set of flags.</summary>
        public TableTypeDescription Descriptions
        {
            get { return this.Aggregate(TableTypeDescription.Unknown, (all, d) => all | d); }
        }

        public static TableType FromTableTypeDescriptions(params TableTypeDescription[] descriptions)
        {
            var tableType = new TableType();
            tableType.AddRange(descriptions);
            return tableType;
        }

        public override string ToString()
        {
            return string.Join("-", this);
        }
    }

    public class TournamentDescriptor
    {
        public string TournamentId { get; set; }

        public string TournamentName { get; set; }

        public Buyin BuyIn { get; set; }

        public TournamentSpeed Speed { get; set; }

        public DateTime StartDate { get; set; }

        public decimal StartingStack { get; set; }

        public decimal TotalPrize { get; set; }

        public int FinishPosition { get; set; }

        public int TotalPlayers { get; set; }

        public decimal Winning { get; set; }

        public string Summary { get; set; }

        public TournamentsTags? TournamentsTags { get; set; }

        public string TournamentInGameId { get; set; }

        public TournamentPlayer[] TournamentPlayers { get; set; }
    }

    /// <summary>A player's finish in a tournament.</summary>
    public class TournamentPlayer
    {
        public string PlayerName { get; set; }

        public int FinishPosition { get; set; }

        public decimal Prize { get; set; }
    }

    public class GameDescriptor
    {
        public GameDescriptor()
        {
            TableType = TableType.FromTableTypeDescriptions();
            SeatType = SeatType.AllSeatType();
        }

        public GameDescriptor(EnumPokerSites site, GameType gameType, Limit limit, TableType tableType, SeatType seatType, TournamentDescriptor tournament)
            : this(tournament != null ? PokerFormat.Tournament : PokerFormat.CashGame, site, gameType, limit, tableType, seatType, tournament)
        {
        }

        public GameDescriptor(PokerFormat pokerFormat, EnumPokerSites site, GameType gameType, Limit limit, TableType tableType, SeatType seatType, TournamentDescriptor tournament)
        {
            PokerFormat = pokerFormat;
            Site = site;
            GameType = gameType;
            Limit = limit;
            TableType = tableType;
            SeatType = seatType;
            Tournament = tournament;
        }

        public PokerFormat PokerFormat { get; set; }

        public EnumPokerSites Site { get; set; }

        public GameType GameType { get; set; }

        public Limit Limit { get; set; }

        public TableType TableType { get; set; }

        public SeatType SeatType { get; set; }

        public TournamentDescriptor Tournament { get; set; }

        /// <summary>The site's id of the game or table session.</summary>
        public string Identifier { get; set; }

        public bool IsTournament
        {
            get { return PokerFormat == PokerFormat.Tournament; }
        }
    }
}
