using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using HandHistories.Objects.GameDescription;

namespace LeakBuster.Common.Importers.Builders.iPoker.Model
{
    /// <summary>An iPoker hand-history document: a session with its general part and its games.</summary>
    [XmlRoot("session")]
    public class HandHistory
    {
        [XmlAttribute("sessioncode")]
        public string SessionCode { get; set; }

        [XmlElement("general")]
        public General General { get; set; }

        [XmlElement("game")]
        public List<Game> Games { get; set; }
    }

    /// <summary>The session's general part: table, game type, stakes or tournament.</summary>
    public class General
    {
        [XmlElement("mode")] public string Mode { get; set; }
        [XmlElement("uncalledbetenabled")] public bool UncalledBetEnabled { get; set; }
        [XmlElement("chipsin")] public decimal Chipsin { get; set; }
        [XmlElement("chipsout")] public decimal Chipsout { get; set; }
        [XmlElement("gamecount")] public int GameCount { get; set; }
        [XmlElement("awardpoints")] public int Awardpoints { get; set; }
        [XmlElement("statuspoints")] public int StatusPoints { get; set; }
        [XmlElement("ipoints")] public int Ipoints { get; set; }
        [XmlElement("is_asian")] public string IsAsian { get; set; }
        [XmlElement("tablesize")] public int MaxPlayers { get; set; }
        [XmlElement("startdate")] public DateTime StartDate { get; set; }
        [XmlElement("duration")] public string Duration { get; set; }
        [XmlElement("tablename")] public string TableName { get; set; }
        [XmlElement("nickname")] public string Nickname { get; set; }
        [XmlElement("gametype")] public string GameType { get; set; }
        [XmlElement("currency")] public Currency Currency { get; set; }
        [XmlElement("tournamentname")] public string TournamentName { get; set; }
        [XmlElement("tournamentcurrency")] public string TournamentCurrency { get; set; }
        [XmlElement("tournamentcode")] public string TournamentCode { get; set; }
        [XmlElement("buyin")] public string BuyIn { get; set; }
        [XmlElement("totalbuyin")] public string TotalBuyIn { get; set; }
        [XmlElement("place")] public int Place { get; set; }
        [XmlElement("win")] public decimal Win { get; set; }
        [XmlElement("bets")] public decimal Bets { get; set; }
        [XmlElement("wins")] public decimal Wins { get; set; }
    }

    /// <summary>One hand: its code, its general part (date, players) and its rounds.</summary>
    public class Game
    {
        [XmlAttribute("gamecode")] public string GameCode { get; set; }
        [XmlElement("general")] public GameGeneral General { get; set; }
        [XmlElement("round")] public List<Round> Rounds { get; set; }
    }

    public class GameGeneral
    {
        [XmlElement("startdate")] public DateTime StartDate { get; set; }

        [XmlArray("players"), XmlArrayItem("player")]
        public List<Player> Players { get; set; }
    }

    public class Player
    {
        [XmlAttribute("seat")] public int Seat { get; set; }
        [XmlAttribute("name")] public string Name { get; set; }
        [XmlAttribute("chips")] public decimal Chips { get; set; }
        [XmlAttribute("dealer")] public bool Dealer { get; set; }
        [XmlAttribute("win")] public decimal Win { get; set; }
        [XmlAttribute("bet")] public decimal Bet { get; set; }
    }

    /// <summary>A round: 0 holds the blinds and antes, then preflop, flop, turn and river.</summary>
    public class Round
    {
        [XmlAttribute("no")] public int No { get; set; }
        [XmlElement("cards")] public List<Cards> Cards { get; set; }
        [XmlElement("action")] public List<Action> Actions { get; set; }
    }

    /// <summary>Cards dealt: a player's pocket cards or the board cards of a street, as "S2|HK".</summary>
    public class Cards
    {
        [XmlAttribute("type")] public CardsType Type { get; set; }
        [XmlAttribute("player")] public string Player { get; set; }
        [XmlText] public string Value { get; set; }
    }

    public class Action
    {
        [XmlAttribute("no")] public int No { get; set; }
        [XmlAttribute("player")] public string Player { get; set; }
        [XmlAttribute("type")] public ActionType Type { get; set; }
        [XmlAttribute("sum")] public decimal Sum { get; set; }
    }

    public enum CardsType
    {
        Pocket,
        Flop,
        Turn,
        River,
    }

    /// <summary>The iPoker action codes.</summary>
    public enum ActionType
    {
        [XmlEnum("0")] Fold = 0,
        [XmlEnum("1")] SB = 1,
        [XmlEnum("2")] BB = 2,
        [XmlEnum("3")] Call = 3,
        [XmlEnum("4")] Check = 4,
        [XmlEnum("5")] Bet = 5,
        [XmlEnum("7")] AllIn = 7,
        [XmlEnum("15")] Ante = 15,
        [XmlEnum("23")] RaiseTo = 23,
    }
}
