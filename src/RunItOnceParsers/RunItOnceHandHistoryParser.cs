/*
 * Parses hands split on the "\norigserver=" marker. The start time comes from the first line and
 * the table name from the second. After the base player parse, hole cards are filled from lines
 * starting with "\ndeal ". Chunks that end with the marker itself are dropped before parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistories.Parser.Parsers.Exceptions;

namespace RunItOnceParsers
{
    class RunItOnceHandHistoryParser : ParserCore.HandHistoryParserBase
    {
        public RunItOnceHandHistoryParser(LeakBuster.Entities.EnumPokerSites enumPokerSite = LeakBuster.Entities.EnumPokerSites.RunItOnce, bool autoDetectPokerSite = false)
            : base(enumPokerSite, autoDetectPokerSite)
        {
            // Registers the tournament markers with the base parser at construction, before any
            // hand is parsed.
            SetTournamentMarkers(new string[] { "RUN_IT_ONCE_HEADER" }, "RUN_IT_ONCE_SITE");
        }

        private static readonly string[] HandStartMarkers = {
                    "\norigserver="
                };

        protected override string[] GetSplitMarkers()
        {
            return HandStartMarkers;
        }

        /// <summary>
        /// Captures year, month, day, two two-digit time fields and, after the colon, a time zone
        /// id that runs to the end of the line.
        /// </summary>
        const string dateRegex = @"(\d{4})(\d{2})(\d{2})\s(\d{2})(\d{2}):(.*)$";

        public override IEnumerable<string> SplitUpMultipleHands(string fullHands)
        {
            return base.SplitUpMultipleHands(fullHands).Where(x => !x.EndsWith("\norigserver="));
        }

        /// <summary>
        /// Example: "20210315 1430:Europe/London" gives 2021-03-15 with hour 14 and 30 in the
        /// minute slot, then converts from that zone to UTC. A line that fails the regex throws
        /// ParseHandDateException, and the zone id must be one that FindSystemTimeZoneById can
        /// find.
        /// </summary>
        protected override DateTime ParseDateUtc(string[] handLines)
        {
            var dateLine = handLines[0];

            var AutoZone = true;

            var dateRe = new Regex(dateRegex);
            var dateMatch = dateRe.Match(dateLine);
            if (!(dateMatch.Success && dateMatch.Groups.Count == 7))
            {
                throw new ParseHandDateException("Failed dateMatch during parseDateUtc!", dateLine);
            }


            var year = Convert.ToInt32(dateMatch.Groups[1].Value);
            var month = Convert.ToInt32(dateMatch.Groups[2].Value);
            var day = Convert.ToInt32(dateMatch.Groups[3].Value);
            var hour = Convert.ToInt32(dateMatch.Groups[4].Value);
            var seconds = Convert.ToInt32(dateMatch.Groups[5].Value);
            var timeZone = dateMatch.Groups[6].Value;

            // For this zone id the time is not converted, and the parsed wall-clock value is
            // returned marked as UTC.
            if (timeZone == "America/Adak")
                AutoZone = false;

            var localDate = new DateTime(year, month, day, hour, seconds, 0);

            var utcDate = AutoZone ? TimeZoneInfo.ConvertTimeToUtc(localDate, TimeZoneInfo.FindSystemTimeZoneById(timeZone)) : localDate;

            return DateTime.SpecifyKind(utcDate, DateTimeKind.Utc);
        }

        protected override string ParseTableName(string[] handLines)
        {
            var tableLine = handLines[1];
            // The name runs from the fixed index 10 up to, but not including, the last apostrophe.
            // If the last apostrophe comes before index 10, the length is negative and Substring
            // throws.
            var firstIndex = 10;
            var lastIndex = tableLine.LastIndexOf('\'');

            var length = lastIndex - firstIndex;
            return tableLine.Substring(firstIndex, length);
        }

        protected override PlayerList ParsePlayers(string[] handLines)
        {
            var playerList = base.ParsePlayers(handLines);

            for (int i = 0; i < handLines.Length; i++)
            {
                var line = handLines[i];

                if (line.StartsWith("\ndeal ", StringComparison.Ordinal))
                {
                    int iStart = line.IndexOf('[');
                    // The name starts at index 9 and ends two characters before '['.
                    var playerName = line.Substring(9, (iStart - 10));

                    if (playerList != null && playerList[playerName] != null)
                    {
                        // Cards already set by the base parse are kept; only players without hole
                        // cards get them from the deal line.
                        if (playerList[playerName].HoleCards == null)
                        {
                            // Keeps the text between '[' and the line's last character, strips
                            // "Mucked" and "Shows", and turns ']' into a space so that card groups
                            // stay separated.
                            var holeCardsText = line
                                .Substring(iStart + 1, (line.Length - iStart - 2))
                                .Replace("Mucked", string.Empty).Replace("Shows", string.Empty)
                                .Replace("]", " ");

                            playerList[playerName].HoleCards = HoleCards.FromCards(holeCardsText);
                        }
                    }
                }
            }
            return playerList;
        }
    }
}
