/*
 * Loads a player's hands from the HM3 database singleton, parses them and exposes them as
 * LeakBuster hands, and resolves single hand histories through a site-specific text parser. Each
 * stored record packs several hands, and each hand is a two-byte length prefix followed by its
 * bytes; these are cut into HM3PlayerHand objects, and tournament hands and hands without GameInfo
 * are dropped. Player lookups use PokerManager.Instance.Players, keyed by a "name_siteId" string,
 * and GetCurrentPlayerHands also updates PokerManager.Instance.CurrentPlayer. ProcessPlayerHands
 * reverses the wrapping and hands HM3PlayerHand objects to a ReportBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using LeakBuster.Common;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Entities;
using Microsoft.Practices.ServiceLocation;
using HandHistories.Objects.Hand;
using Npgsql;

namespace SelvoLio.HM3
{
    public class HM3Repository : ISelvoLio
    {
        public HM3Repository() { }

        /// <summary>
        /// Maps the caller's site type to the enum the hand history parser factory expects; Chico
        /// shares the PokerStars parser, and any site missing here makes GetHandHistory throw.
        /// </summary>
        static readonly Dictionary<PokerSiteType, EnumPokerSites> SupportedPokerSites =
            new Dictionary<PokerSiteType, EnumPokerSites>()
            {
                { PokerSiteType.PartyPoker, EnumPokerSites.PartyPoker },
                { PokerSiteType.FullTiltPoker, EnumPokerSites.FullTiltPoker },
                { PokerSiteType.PokerStars, EnumPokerSites.PokerStars },
                { PokerSiteType.IPoker, EnumPokerSites.IPoker },
                { PokerSiteType.Bodog, EnumPokerSites.Bodog },
                { PokerSiteType.Pacific, EnumPokerSites.Pacific },
                { PokerSiteType.CakePoker, EnumPokerSites.CakePoker },
                { PokerSiteType.BossNetwork, EnumPokerSites.BossNetwork },
                { PokerSiteType.Winamax, EnumPokerSites.Winamax },
                { PokerSiteType.WPN, EnumPokerSites.WPN },
                { PokerSiteType.PokerMaster, EnumPokerSites.PokerMaster },
                { PokerSiteType.Ignition, EnumPokerSites.Ignition },
                { PokerSiteType.RunItOnce, EnumPokerSites.RunItOnce },
                { PokerSiteType.GGPoker, EnumPokerSites.Ggnetwork },
                { PokerSiteType.PPPoker, EnumPokerSites.PPPoker },
                { PokerSiteType.Chico, EnumPokerSites.PokerStars },
                { PokerSiteType.RedDragon, EnumPokerSites.RedDragon },
                { PokerSiteType.PokerKingAsia, EnumPokerSites.PokerKingAsia },
                { PokerSiteType.UPoker, EnumPokerSites.UPoker },
                { PokerSiteType.Pokertime, EnumPokerSites.Pokertime },
                { PokerSiteType.Bingo, EnumPokerSites.Bingo },
                { PokerSiteType.PokerBros, EnumPokerSites.PokerBros },
                { PokerSiteType.XPoker, EnumPokerSites.XPoker },
                { PokerSiteType.SupremaPoker, EnumPokerSites.SupremaPoker },
            };

        public IEnumerable<ILeakBusterHand> GetCurrentPlayerHands()
        {
            // Of the methods here, only this one calls Initialize before querying the database.
            HM3Database.Instance.Initialize();

            var playerSite = HM3Database.Instance.GetCurrentPlayerAndSite();
            LogProvider.Log.Info("HM3Repository.GetCurrentPlayerHands() - Current Player " + playerSite);
            Player player;

            // An unknown player yields an empty list and leaves CurrentPlayer unchanged.
            if (!PokerManager.Instance.Players.TryGetValue(playerSite, out player))
                return new List<ILeakBusterHand>();

            PokerManager.Instance.CurrentPlayer = playerSite;

            List<byte[]> handListTemp = new List<byte[]>();
            // When aliases exist, only the alias ids are queried; the player's own PlayerId is
            // used only when the alias list is empty.
            if (player.AliasPlayers.Count > 0)
            {
                foreach (var p in player.AliasPlayers)
                {
                    handListTemp.AddRange(HM3Database.Instance.GetPlayerHands(p.PlayerId));
                }
            }
            else
            {
                handListTemp.AddRange(HM3Database.Instance.GetPlayerHands(player.PlayerId));
            }

            LogProvider.Log.Info($"HM3Repository.GetCurrentPlayerHands() - Parsing {handListTemp.Count} records...");

            // Parsing is deferred: ParseHands and Select run only when the caller enumerates, and
            // again on each enumeration.
            return ParseHands(handListTemp).Select(x => new LeakBusterHand(x));
        }

        public string GetCurrentPlayerName()
        {
            var playerSite = HM3Database.Instance.GetCurrentPlayerAndSite();
            Player player;
            if (PokerManager.Instance.Players.TryGetValue(playerSite, out player))
            {
                return player.PlayerName;
            }

            return null;
        }

        public HandHistory GetHandHistory(int pokerSiteId, object gameNumber)
        {
            var handEntryText = this.GetHandHistoryText(pokerSiteId, gameNumber);
            // A null or empty text throws before the site is checked, so an unknown game number is
            // reported as missing rather than unsupported.
            if (string.IsNullOrEmpty(handEntryText))
                throw new ArgumentException($"Could not find hand history text for GameNumber {gameNumber} in PokerSite {pokerSiteId}");

            // Any integer casts to the enum, but values without a dictionary entry are rejected on
            // the next line.
            var pokerSite = (PokerSiteType)pokerSiteId;
            EnumPokerSites leakBusterPokerSite;
            if (!SupportedPokerSites.TryGetValue(pokerSite, out leakBusterPokerSite))
                throw new LBInternalException(new NonLocalizableString($"PokerSite {pokerSite} is not supported."));

            try
            {
                // The factory is resolved by name "HM3", and it picks a parser from both the site
                // and the hand text.
                var handHistory =
                    ServiceLocator.Current.GetInstance<HandHistories.Parser.Parsers.Factory.IHandHistoryParserFactory>(
                            SelvoLioType.HM3.ToString())
                        .GetFullHandHistoryParser(leakBusterPokerSite, handEntryText)
                        .ParseFullHandHistory(handEntryText, null, true, false);
                return handHistory;
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, $"Cannot GetHandHistory from HM3 for gamenumber: {gameNumber} and pokerSiteId: {pokerSiteId}", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public string GetHandHistoryText(int pokerSiteId, object gameNumber)
        {
            // A null gameNumber fails on ToString with a NullReferenceException.
            return HM3Database.Instance.GetHandHistoryText(pokerSiteId, gameNumber.ToString());
        }

        public IEnumerable<ILeakBusterHand> GetPlayerHands(string playerName, int pokerSiteId, bool lightMode)
        {
            // Key format must match the one used for PokerManager.Instance.Players, for example
            // "Hero_2".
            var playerSite = $"{playerName}_{pokerSiteId}";
            Player player;

            if (!PokerManager.Instance.Players.TryGetValue(playerSite, out player))
                return new List<ILeakBusterHand>();

            var playerHands = HM3Database.Instance.GetPlayerHands(player.PlayerId);

            // Unlike GetCurrentPlayerHands, aliases are not merged and CurrentPlayer is not set;
            // lightMode picks the HUD wrapper.
            return ParseHands(playerHands).Select(x => lightMode ? new HudLeakBusterHand(x) as ILeakBusterHand : new LeakBusterHand(x));
        }

        public IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<ILeakBusterHand> playerHands, string reportQuery)
        {
            var reportStats = new ReportBuilder(reportQuery);
            // The conversion is lazy, so a hand not backed by HM3PlayerHand throws only when the
            // report builder reaches it.
            return reportStats.ProcessPlayerHands(playerHands.Select((hand) => LbHandToHm3Hand(hand)));
        }

        /// <summary>
        /// Failures are handled per hand: an exception is logged and only that hand is skipped, so
        /// later hands in the same record still come through.
        /// </summary>
        private IEnumerable<HM3PlayerHand> ParseHands(IEnumerable<byte[]> lines)
        {
            foreach (var line in lines)
            {
                foreach (var handmarker in GetHandMarkers(line))
                {
                    HM3PlayerHand hand = null;
                    byte[] playerStatsBytes = null;
                    try
                    {
                        playerStatsBytes = new byte[handmarker.Length];
                        // A length prefix that runs past the end of the record makes Array.Copy
                        // throw; that is caught below and the hand is skipped.
                        Array.Copy(line, handmarker.Index, playerStatsBytes, 0, handmarker.Length);
                        hand = new HM3PlayerHand(playerStatsBytes);

                        // Tournament hands are skipped without a log entry.
                        if (hand == null || hand.IsTournament)
                            continue;

                        if (hand.GameInfo == null)
                        {
                            LogProvider.Log.Warn($"Could not retrieve hand [GameInfo] from hand. playerStatsBytes: {playerStatsBytes} ");
                            hand = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogProvider.Log.Error( "Error converting data from HM3." , ex);
                    }

                    // The yield sits outside the try because C# forbids yield return inside a try
                    // block that has a catch clause.
                    if (hand == null) continue;

                    yield return hand;
                }
            }
        }

        /// <summary>
        /// Walks length-prefixed blocks: bytes 0x01 0x02 give length 258, so the marker is Index 2,
        /// Length 258, and the next prefix is read at 260. An empty array gives no markers.
        /// </summary>
        private List<HandMarker> GetHandMarkers(byte[] byteStat)
        {
            List<HandMarker> markers = new List<HandMarker>();

            int j = 0;
            while (j < byteStat.Length)
            {
                // The prefix is big-endian: the high byte is shifted left by 8 and the low byte is
                // added.
                int handLength = (Convert.ToInt32(byteStat[j]) << 8) + Convert.ToInt32(byteStat[j + 1]);
                j += 2;
                markers.Add(new HandMarker
                {
                    Index = j,
                    Length = handLength
                });
                j += handLength;
            }

            return markers;
        }

        private HM3PlayerHand LbHandToHm3Hand(ILeakBusterHand hand)
        {
            // Only hands wrapping an HM3PlayerHand can be processed; any other type throws
            // LBInternalException.
            if (hand.OriginalHand is HM3PlayerHand hm3Hand)
                return hm3Hand;

            throw new LBInternalException(new NonLocalizableString($"Unknown type {typeof(HM3PlayerHand)}"));
        }

    }
}
