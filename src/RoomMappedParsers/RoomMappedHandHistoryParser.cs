/*
 * Parses hands split on brace characters, then looks for one JSON room message among the header
 * lines. That message puts seat nicknames on players and, for known room names, changes the game's
 * site. After parsing, the hand's text is replaced with the serialized HandHistory object.
 */
using System;
using System.Collections.Generic;
using HandHistories.Objects.Cards;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using Microsoft.Practices.ServiceLocation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LeakBuster.Common.Extensions;
using LeakBuster.Entities;
using HandHistories.Parser.Parsers.Exceptions;

namespace RoomMappedParsers
{
    class RoomMappedHandHistoryParser : ParserCore.HandHistoryParserBase
    {
        public RoomMappedHandHistoryParser(EnumPokerSites site) : base(site)
        {
        }

        /// <summary>
        /// Both braces serve as split markers for the base splitter.
        /// </summary>
        private readonly string[] HandStartMarkers = {
                    "}",
                    "{"
                };

        protected override string[] GetSplitMarkers()
        {
            return HandStartMarkers;
        }

        /// <summary>
        /// Target for Json.NET: "pn" maps seat keys to nicknames, and "room" carries the room name.
        /// </summary>
        private class RoomSeatMessage
        {
            private Dictionary<int, string> seatNicks;
            private string roomName;

            [Newtonsoft.Json.JsonProperty("pn")]
            public Dictionary<int, string> SeatNicks { get => seatNicks; set => seatNicks = value; }
            [Newtonsoft.Json.JsonProperty("room")]
            public string RoomName { get => roomName; set => roomName = value; }
        }

        /// <summary>
        /// Room names with no entry here leave the parsed site unchanged.
        /// </summary>
        private static readonly Dictionary<string, EnumPokerSites> RoomSites = new Dictionary<string, EnumPokerSites>
        {
            { "owse_3R3_4_6044", EnumPokerSites.IvyPoker },
            { "owlt_5R2_1_10d", EnumPokerSites.PokerKai },
            { "owse_mg5_4_1187", EnumPokerSites.Sportsbook },
            { "owlt_HK19_6", EnumPokerSites.PokerMasters }
        };

        public override HandHistory ParseFullHandHistory(string handHistory, string source = null, bool isRawHh = false, bool hasThrownException = false)
        {
            HandHistory hh = base.ParseFullHandHistory(handHistory, source, isRawHh, hasThrownException);
            hh.FullHandHistoryText = hh.SerializeObject();
            return hh;
        }

        /// <summary>
        /// Runs after the base totals. The scan skips empty lines and stops at the first line
        /// starting with '*', so only lines before it are searched. Only a line that starts with
        /// '#' and ends with '}' is deserialized. The first such line ends the scan whether it
        /// succeeds, has no "pn" data, or throws.
        /// </summary>
        protected override void ParseTotals(string[] handLines, HandHistorySummary handHistorySummary, string pokersite)
        {
            base.ParseTotals(handLines, handHistorySummary, pokersite);
            for (var i = 0; i < handLines.Length; i++)
            {
                var line = handLines[i];
                if (line.Length == 0)
                    continue;
                if (line[0] == '*')
                    break;
                if (line[0] == '#' && line[line.Length - 1] == '}')
                    try
                    {
                        var roomMessage = JsonConvert.DeserializeObject<RoomSeatMessage>(line.TakeBetween(@"{""jso"":{""de"":{""pn"":", "", false, false, StringComparison.Ordinal, false, false));
                        var history = handHistorySummary as HandHistory;

                        // Stopping here also covers summaries that are not full HandHistory
                        // objects, which have no player list to update.
                        if (roomMessage.SeatNicks == null || history == null)
                            break;

                        // Update Players Nick Names
                        foreach (var player in history.Players)
                        {
                            // The "pn" keys are zero-based while SeatNumber is one-based, so a
                            // player in seat 3 takes the nick under key 2. Players with no
                            // matching key keep their current nick.
                            int seatIndex = player.SeatNumber - 1;
                            if (roomMessage.SeatNicks.TryGetValue(seatIndex, out var playerNick))
                                player.PlayerNick = playerNick;
                        }

                        // update sitename
                        if (!string.IsNullOrEmpty(roomMessage.RoomName) && RoomSites.TryGetValue(roomMessage.RoomName, out EnumPokerSites site))
                            history.GameDescription.Site = site;
                        break;
                    }
                    catch { break; }
            }
        }
    }
}
