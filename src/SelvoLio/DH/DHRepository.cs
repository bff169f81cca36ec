/*
 * Reads per-player statistic records from ".pstat" files kept in one folder per player id, and
 * exposes them as hands, raw records or aggregated report stats. Each file line is a base64 string
 * in the URL-safe alphabet, which is mapped back to the standard one, decoded and read as a
 * protobuf-net Playerstatistic; lines that fail are logged and skipped. Players are found through
 * DHIndex, either by a "name|site" key or by name across all sites; when none is found, DHManager
 * is asked to rebuild the index and the lookup runs once more. Hand history text comes from
 * DHManager and is parsed by a parser factory resolved from the service locator.
 * LightIndicatorProcessor turns a report query into stat keys, groups and a report type, then
 * buckets the matching records and turns each selected stat into an ILeakBusterStat.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using LeakBuster.Common;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Log;
using LeakBuster.Entities;
using Microsoft.Practices.ServiceLocation;
using ProtoBuf;
using SelvoLio.DH.Extensions;

namespace SelvoLio.DH
{
    /// <summary>
    /// Most readers here are iterator methods, so files are opened and read only while the caller
    /// enumerates the result, not when the method is called.
    /// </summary>
    public class DHRepository : ISelvoLio
    {
        /// <summary>
        /// Root data folder from LBLocations, set once in the constructor and created there if it
        /// does not exist.
        /// </summary>
        protected readonly string dataPath;
        /// <summary>
        /// Backing field for PlayersPath, the root under which each player id has its own folder of
        /// ".pstat" files.
        /// </summary>
        private string _playersPath;
        /// <inheritdoc />
        public string GetCurrentPlayerName() => DHManager.Get.CurrentPlayerInfo().Item1;

        /// <inheritdoc />
        public IEnumerable<ILeakBusterHand> GetCurrentPlayerHands()
        {
            // Item1 of the tuple is used as the player name and Item2 as the poker site id for the
            // lookup.
            var playerInfo = DHManager.Get.CurrentPlayerInfo();

            // Nothing is read yet: GetPlayerStatistic is an iterator, so the lookup and file reads
            // happen when this sequence is enumerated, and each record is wrapped in a full
            // LeakBusterHand.
            return this.GetPlayerStatistic(playerInfo.Item1, playerInfo.Item2).Select(x => new LeakBusterHand(x));
        }

        /// <inheritdoc />
        public IEnumerable<ILeakBusterHand> GetPlayerHands(string playerName, int pokerSiteId, bool lightMode)
        {
            // The site id is narrowed to short to fit GetPlayerStatistic; lightMode only chooses
            // the wrapper, HudLeakBusterHand instead of LeakBusterHand, around the same records.
            return this.GetPlayerStatistic(playerName, (short)pokerSiteId).Select(x => lightMode ? new HudLeakBusterHand(x) : new LeakBusterHand(x));
        }

        /// <inheritdoc />
        public string GetHandHistoryText(int pokerSiteId, object gameNumber)
        {
            // The game number arrives as object and is converted to long; a value Convert.ToInt64
            // cannot handle throws before DHManager is called.
            return DHManager.Get.GetHandHistoryText(pokerSiteId, Convert.ToInt64(gameNumber));
        }

        /// <inheritdoc />
        public HandHistories.Objects.Hand.HandHistory GetHandHistory(int pokerSiteId, object gameNumber)
        {
            // The raw text is fetched first so that a missing hand can be reported with its game
            // number and site before any parser is chosen.
            string hhStr = this.GetHandHistoryText(pokerSiteId, gameNumber);
            // Null or empty text means the hand is not known here, which is reported as an
            // ArgumentException instead of being handed to a parser.
            if (string.IsNullOrEmpty(hhStr))
            {
                throw new ArgumentException(string.Format(Resources.Resources.NoHandHistoryWithGameNumber, gameNumber, pokerSiteId));
            }
            try
            {
                // The parser factory is resolved under the DH name, then asked for a parser that
                // fits both the site and this text, and that parser reads the same text.
                return ServiceLocator.Current.GetInstance<HandHistories.Parser.Parsers.Factory.IHandHistoryParserFactory>(SelvoLioType.DH.ToString())
                    .GetFullHandHistoryParser((EnumPokerSites)pokerSiteId, hhStr).ParseFullHandHistory(hhStr, null, true, false);
            }
            catch (Exception e)
            {
                // Parse failures are logged with game number and site, then rethrown unchanged so
                // callers still see the original exception and stack trace.
                LogProvider.Log.Error(this, string.Format(Resources.Resources.ErrorWhileParsingHandGameNumber, gameNumber, pokerSiteId), e);
                throw;
            }
        }

        /// <inheritdoc />
        public IEnumerable<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<ILeakBusterHand> playerHands, string reportQuery)
        {
            // The processor reads its settings from the query here and throws at once for a null
            // or empty query.
            var processor = new LightIndicatorProcessor(reportQuery);
            // Only hands built over a Playerstatistic are accepted; any other hand throws
            // LBInternalException when Process walks the sequence, which happens inside this call.
            return processor.Process(playerHands.Select(h => h.OriginalHand as Playerstatistic ?? throw new LBInternalException(new LeakBuster.Common.Resources.NonLocalizableString("playerHands is not well formed. Cannot get raw HandHistory objects"))));
        }

        /// <summary>
        /// Instantiates a new instance of <see cref="DHRepository"/>.
        /// </summary>
        public DHRepository()
        {
            // Both roots come from LBLocations; only the data folder is created below, and a
            // missing players folder is handled later by GetPlayerFiles returning no files.
            dataPath = LBLocations.DHPath();

            // PlayersPath is virtual, so a derived override of its setter runs here, before the
            // derived constructor body.
            PlayersPath = LBLocations.DHPlayersPath();

            if (!Directory.Exists(dataPath))
            {
                Directory.CreateDirectory(dataPath);
            }
        }

        /// <summary>
        /// Root of the per-player folders; GetPlayerFiles and GetPlayerStatFileName build every
        /// player path from it.
        /// </summary>
        protected virtual string PlayersPath
        {
            get => _playersPath;
            set => _playersPath = value;
        }

        /// <inheritdoc />
        public virtual IEnumerable<Playerstatistic> GetPlayerStatisticFromFiles(IEnumerable<string> files)
        {
            // This is an iterator, so a null argument throws on the first MoveNext, not when the
            // method is called.
            if (files == null)
            {
                throw new ArgumentNullException(nameof(files));
            }

            // Files are read one after another in the given order, and records come out in file
            // and line order.
            foreach (string file in files)
            {
                // The reader logs a file it cannot open and then returns no lines, so such a file
                // adds no records and does not stop the loop.
                using (var fileReader = new PlayerStatFileReader(file))
                {
                    string gzippedHand;
                    // ReadLine returns null at the end of the file or when the file could not be
                    // opened, which ends the loop for this file.
                    while ((gzippedHand = fileReader.ReadLine()) != null)
                    {
                        Playerstatistic handResult = null;
                        try
                        {
                            // The warning does not skip the line: it still goes through the
                            // decoding below, unlike DeserializePlayerstatistic, which returns
                            // false for a blank line.
                            if (string.IsNullOrWhiteSpace(gzippedHand))
                            {
                                LogProvider.Log.Warn(this, Resources.Resources.FollowingFileContainsAnEmptyLineFile + file);
                            }

                            // '-' and '_' are turned back into '+' and '/' so the standard base64
                            // decoder accepts the URL-safe alphabet, e.g. "ab-_" becomes "ab+/";
                            // Trim drops a trailing '\r' or spaces.
                            using (var stream = new MemoryStream(Convert.FromBase64String(gzippedHand.Replace('-', '+').Replace('_', '/').Trim())))
                            {
                                // The decoded bytes are read straight from memory as a
                                // protobuf-net Playerstatistic.
                                handResult = Serializer.Deserialize<Playerstatistic>(stream);
                            }
                        }
                        catch (Exception e)
                        {
                            // Any decode or deserialization error is logged with the file and the
                            // raw line; the line is then dropped and reading goes on with the next
                            // one.
                            LBLogExtensions.Error(LogProvider.Log, Resources.Resources.UnableToDeserializeHandFromFileFile + file + Environment.NewLine + Resources.Resources.Hand + gzippedHand + Environment.NewLine, e);
                        }

                        // handResult stays null after a failure, so only records that deserialized
                        // are yielded.
                        if (handResult != null)
                        {
                            yield return handResult;
                        }
                    }
                }
            }
        }

        /// <inheritdoc />
        public virtual IEnumerable<Playerstatistic> GetPlayerStatisticFromFile(string file)
        {
            // Wraps the single file in an array and keeps the same lazy, per-line error handling.
            return GetPlayerStatisticFromFiles(new[] { file });
        }

        /// <inheritdoc />
        public virtual IEnumerable<Playerstatistic> GetPlayerStatistic(int playerId)
        {
            // The file list is taken now, when the method is called; the files themselves are read
            // only as the result is enumerated.
            string[] playerFiles = GetPlayerFiles(playerId);
            return GetPlayerStatisticFromFiles(playerFiles);
        }

        /// <inheritdoc />
        public virtual IEnumerable<Playerstatistic> GetPlayerStatistic(string playerName, short? pokersiteId)
        {
            // Lookup uses the index only; with a site id it finds at most one entry, without one
            // it can find an entry per site.
            var players = GetPlayers(playerName, pokersiteId);
            // An empty result forces one index rebuild and a second lookup; if that is empty too,
            // the loop below yields nothing.
            if (players.Count == 0)
            {
                LogProvider.Log.Warn(this, $"Game statistic not found for player: {playerName} pokersite: {pokersiteId}, forcing indexer run to build the index");
                // Because this method is an iterator, the rebuild runs on the first enumeration,
                // not on the call itself.
                DHManager.Get.ForceRebuild();
                players = GetPlayers(playerName, pokersiteId);
            }

            // Records of all found players are chained one player after another, in the order
            // GetPlayers returned them.
            foreach (var player in players)
            {
                // The index entry supplies the numeric id, which names the player's folder on
                // disk.
                int playerId = player.PlayerId;
                foreach (var stat in GetPlayerStatistic(playerId))
                {
                    yield return stat;
                }
            }
        }

        /// <summary>
        /// Resolves a name, and optionally a site, to index entries without touching the file
        /// system; the result is never null.
        /// </summary>
        private List<PStatFileInfo> GetPlayers(string playerName, short? pokersiteId)
        {
            var result = new List<PStatFileInfo>();

            // get it from index
            if (pokersiteId != null && pokersiteId != 0)
            {
                // The composite key is name, '|', site id, e.g. "Hero" on site 2 gives "Hero|2"; a
                // null or zero site takes the name-only branch below instead.
                if (DHIndex.Get.Players.TryGetValue(playerName + "|" + pokersiteId.Value, out var foundPlayer))
                {
                    result.Add(foundPlayer);
                }
            }
            else
            {
                // PlayerKeysByName lists every composite key for a name; each is looked up again
                // in Players, and a key missing there is passed over.
                if (DHIndex.Get.PlayerKeysByName.TryGetValue(playerName, out var keys))
                {
                    foreach (var key in keys)
                    {
                        if (DHIndex.Get.Players.TryGetValue(key, out var foundPlayer))
                        {
                            result.Add(foundPlayer);
                        }
                    }
                }
            }

            // An empty list is how a caller learns that the player is not in the index.
            return result;
        }


        /// <inheritdoc />
        public virtual string[] GetPlayerFiles(int playerId)
        {
            try
            {
                // Each player id has its own folder, e.g. id 42 gives PlayersPath combined with
                // "42".
                string path = Path.Combine(PlayersPath, playerId.ToString());

                if (!Directory.Exists(path))
                {
                    // A player with no folder simply has no files; an empty array is returned
                    // instead of an error.
                    return new string[0];
                }

                // Only ".pstat" files directly in the folder are returned, with no subfolders, in
                // whatever order the file system lists them.
                return Directory.GetFiles(path, "*.pstat");
            }
            catch (Exception e)
            {
                // Any file system error is logged with the player id and turned into an empty
                // list, so callers read no records.
                LogProvider.Log.Error(this, string.Format(Resources.Resources.DataPathIsNotFoundForPlayerIdPlayerId, playerId), e);
                return new string[0];
            }
        }

        /// <summary>
        /// Gets the player statistic.
        /// </summary>
        /// <param name="files">The files.</param>
        /// <param name="pokerSite">The poker site.</param>
        /// <returns>The <see cref="Playerstatistic"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="files"/> is <see langword="null"/>.</exception>
        protected virtual IEnumerable<Playerstatistic> GetAllPlayerStatisticFromFiles(IEnumerable<string> files,
            short? pokerSite)
        {
            // Not an iterator: a null argument throws at once, and all files are read before the
            // method returns.
            if (files == null)
            {
                throw new ArgumentNullException(nameof(files));
            }

            // At most one task per processor plus one runs at a time, each reading a whole file.
            int maxWorkers = Environment.ProcessorCount + 1;
            var tasks = new List<Task>();
            // Files wait in this queue until a worker slot frees up.
            var fileList = new Queue<string>(files);
            // Tasks add results at the same time, so a thread-safe BlockingCollection collects
            // them.
            var results = new BlockingCollection<Playerstatistic>();

            // Each pass fills the free slots, then waits for one task to end before starting more
            // files.
            while (fileList.Count > 0)
            {
                while (tasks.Count < maxWorkers && fileList.Count > 0)
                {
                    // The file is held in a fresh local per loop pass, so each task reads its own
                    // file and not a later one.
                    var file = fileList.Dequeue();
                    tasks.Add(Task.Run(() =>
                    {
                        using (PlayerStatFileReader fileReader = new PlayerStatFileReader(file))
                        {
                            string gzippedHand;
                            while (fileReader != null && (gzippedHand = fileReader.ReadLine()) != null)
                            {
                                Playerstatistic handResult = null;
                                try
                                {
                                    // As in GetPlayerStatisticFromFiles, the warning does not skip
                                    // the blank line; it still goes to decoding.
                                    if (string.IsNullOrWhiteSpace(gzippedHand))
                                    {
                                        LogProvider.Log.Warn(this, Resources.Resources.FollowingFileContainsAnEmptyLineFile + file);
                                    }

                                    // Same alphabet mapping as above: '-' to '+', '_' to '/', then
                                    // trim and base64-decode.
                                    using (var stream = new MemoryStream(Convert.FromBase64String(gzippedHand.Replace('-', '+').Replace('_', '/').Trim())))
                                    {
                                        handResult = Serializer.Deserialize<Playerstatistic>(stream);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // A bad line is logged with file and content and dropped; the
                                    // task goes on with the next line.
                                    LBLogExtensions.Error(LogProvider.Log, Resources.Resources.UnableToDeserializeHandFromFileFile + file + Environment.NewLine + Resources.Resources.Hand + gzippedHand + Environment.NewLine, e);
                                }

                                if (handResult != null)
                                {
                                    // With no site given every record is kept; otherwise only
                                    // records whose PokersiteId equals the site.
                                    if ((!pokerSite.HasValue) || handResult.PokersiteId == pokerSite)
                                    {
                                        results.Add(handResult);
                                    }
                                }
                            }
                        }
                    }));
                }

                // Blocks until any running task ends and removes it, which frees one slot for the
                // next queued file.
                var td = Task.WhenAny(tasks).Result;
                tasks.Remove(td);
            }

            // After the queue is empty, the tasks still running are awaited; Wait throws an
            // AggregateException if any of them faulted.
            Task.WhenAll(tasks).Wait();
            // The order of the list follows task completion, so records of different files can be
            // interleaved.
            return results.ToList();
        }

        /// <summary>
        /// Deserializes the <see cref="Playerstatistic"/> object.
        /// </summary>
        /// <param name="base64gzHand">The base 64 GZ hand.</param>
        /// <param name="playerStatFile"></param>
        /// <param name="handResult">The hand result.</param>
        /// <returns><see langword="true"/> if <see cref="Playerstatistic"/> is deserialized successfully; <see langword="false"/> otherwise.</returns>
        private bool DeserializePlayerstatistic(string base64gzHand, string playerStatFile, out Playerstatistic handResult)
        {
            // The out value is cleared first so every false return leaves it null.
            handResult = null;
            try
            {
                // Unlike the reading loops above, a blank line returns false here without any
                // decode attempt.
                if (string.IsNullOrWhiteSpace(base64gzHand))
                {
                    LogProvider.Log.Warn(this, Resources.Resources.FollowingFileContainsAnEmptyLineFile + playerStatFile);
                    return false;
                }
                // URL-safe characters are mapped back to standard base64 before decoding, as in
                // the readers above.
                using (var stream = new MemoryStream(Convert.FromBase64String(base64gzHand.Replace('-', '+').Replace('_', '/').Trim())))
                {
                    handResult = Serializer.Deserialize<Playerstatistic>(stream);
                    return true;
                }
            }
            catch (Exception e)
            {
                LBLogExtensions.Error(LogProvider.Log, Resources.Resources.UnableToDeserializeHandFromFileFile + playerStatFile + Environment.NewLine + Resources.Resources.Hand + base64gzHand + Environment.NewLine, e);
            }

            // Reached only after an exception was caught and logged.
            return false;
        }

        /// <summary>
        /// Gets the name of the player stat file.
        /// </summary>
        /// <param name="ps">The player statistic.</param>
        /// <param name="createFolder">if set to <see langword="true"/> [create folder].</param>
        /// <returns>The <see langword="string"/>.</returns>
        private string GetPlayerStatFileName(Playerstatistic ps, bool createFolder = false)
        {
            // The file name comes from the player id and the text of Playedyearandmonth.
            return GetPlayerStatFileName(ps.PlayerId, ps.Playedyearandmonth.ToString(), createFolder);
        }

        /// <summary>
        /// Gets the name of the player stat file.
        /// </summary>
        /// <param name="playerId" />
        /// <param name="playedYearAndMonth"></param>
        /// <param name="createFolder">if set to <see langword="true"/> [create folder].</param>
        /// <returns>The <see langword="string"/>.</returns>
        private string GetPlayerStatFileName(int playerId, string playedYearAndMonth, bool createFolder = false)
        {
            
            // The player folder is created only when createFolder is true; otherwise the path is
            // returned even if it does not exist.
            string playerPath = Path.Combine(PlayersPath, playerId.ToString());
            if (createFolder && !Directory.Exists(playerPath))
            {
                Directory.CreateDirectory(playerPath);
            }

            // ChangeExtension adds ".pstat", e.g. id 42 and value "M" give PlayersPath/42/M.pstat;
            // a dot inside the value would have its tail replaced.
            return Path.ChangeExtension(Path.Combine(playerPath, playedYearAndMonth), ".pstat");
        }

        /// <summary>
        /// Gets the processing queue.
        /// </summary>
        /// <param name="files">The <see cref="Playerstatistic"/> files.</param>
        /// <returns></returns>
        private Queue<PlayerStatistics> GetProcessingQueue(PlayerStatistics[] files)
        {
            // Interleaves files of different year-month groups round-robin: groups A [a1, a2] and
            // B [b1] give a1, b1, a2.
            List<PlayerStatistics> processing = new List<PlayerStatistics>();
            // GroupBy keeps groups in order of first appearance and items in input order, so the
            // round-robin order is stable.
            var yearMonthStatFileInfos = files.GroupBy(ps => ps.FileInfo.YearMonth, ps => ps).Select(ps =>
                new KeyedStatFiles<string, Queue<PlayerStatistics>>(
                    ps.Key,
                    new Queue<PlayerStatistics>(ps))).ToArray();
            // Each pass takes at most one file from every non-empty group and stops when all
            // groups are empty.
            while (
                yearMonthStatFileInfos.Any(q => q.PlayerStatFiles.Count > 0))
            {
                foreach (var statFileQueue in yearMonthStatFileInfos)
                {
                    if (statFileQueue.PlayerStatFiles.Count > 0)
                    {
                        processing.Add(statFileQueue.PlayerStatFiles.Dequeue());
                    }
                }
            }
            // Every input item appears exactly once in the returned queue.
            return new Queue<PlayerStatistics>(processing);
        }

        /// <summary>
        /// Reads lines of a player stat file; a file that cannot be opened is logged and yields no lines.
        /// </summary>
        private class PlayerStatFileReader : IDisposable
        {
            /// <summary>
            /// Stays null when the file could not be opened; every member checks for that.
            /// </summary>
            private StreamReader _reader;

            /// <summary>
            /// Initializes a new instance of the <see cref="PlayerStatFileReader"/> class.
            /// </summary>
            /// <param name="file">The player stat file.</param>
            public PlayerStatFileReader(string file)
            {
                try
                {
                    // StreamReader opens the file with its default encoding detection.
                    _reader = new StreamReader(file);
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown, so construction always succeeds.
                    LogProvider.Log.Error(this, "Could not open the file '" + file + "'", e);
                }
            }

            /// <summary>
            /// Reads the next line.
            /// </summary>
            /// <returns>The line, or <see langword="null"/> at the end of the file or if the file could not be opened.</returns>
            public string ReadLine()
            {
                // With no reader, null is returned at once, which callers read as end of file.
                return _reader?.ReadLine();
            }

            /// <inheritdoc />
            public void Dispose()
            {
                // With no reader there is nothing to release and the call does nothing.
                _reader?.Dispose();
            }
        }

        /// <summary>
        /// Class to represent PStatFileInfo with all player statistics from this file player.
        /// </summary>
        private class PlayerStatistics
        {
            /// <summary>
            /// Gets or sets the information.
            /// </summary>
            /// <value>The information.</value>
            public PStatFileInfo FileInfo { get; set; }

            /// <summary>
            /// Gets or sets the file.
            /// </summary>
            /// <value>The file.</value>
            public string File { get; set; }
        }

        /// <summary>
        /// The light indicator processor.
        /// </summary>
        private class LightIndicatorProcessor
        {
            /// <summary>
            /// Maps each stat name to a factory that reads one LightIndicators value; most values
            /// are percentage points divided by 100, e.g. VPIP 25 becomes 0.25. AF is PFR over
            /// VPIP, e.g. 18 over 24 gives 0.75, and 0 when VPIP is 0; AF_EP divides UO_PFR_BN by
            /// UO_PFR_EP and is 0 when UO_PFR_EP is 0. The Source entry passes li.Source and the
            /// key to GetGroupValue.
            /// </summary>
            static readonly Dictionary<string, Func<LightIndicators, string, ILeakBusterStat>> _propertyValueSupplier =
                new Dictionary<string, Func<LightIndicators, string, ILeakBusterStat>>
                {
                    [nameof(LightIndicators.TotalHands)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.TotalHands, DataType = StatDataTypes.Count },
                    [nameof(LightIndicators.NetWon)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.NetWon, DataType = StatDataTypes.Currency },
                    [nameof(LightIndicators.BB)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.BB, DataType = StatDataTypes.ColoredDecimal },
                    [nameof(LightIndicators.VPIP)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.VPIP / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.PFR)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.PFR / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.AF)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.VPIP > 0 ? li.PFR / li.VPIP : 0, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.ThreeBet)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.ThreeBet / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.ThreeBetCall)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.ThreeBetCall / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FourBetRange)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FourBetRange / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.Squeeze)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.Squeeze / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.WTSD)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.WTSD / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.WSSD)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.WSSD / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.WWSF)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.WWSF / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.Agg)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.Agg, DataType = StatDataTypes.Decimal },
                    [nameof(LightIndicators.AggPr)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.AggPr / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FlopAgg)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FlopAgg / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.TurnAgg)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.TurnAgg / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.RiverAgg)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.RiverAgg / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FlopCBet)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FlopCBet / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FlopCBetSuccess)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FlopCBetSuccess / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.TurnCBet)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.TurnCBet / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FoldCBet)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FoldCBet / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FoldToFlopRaise)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FoldToFlopRaise / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.Steal)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.Steal / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.UO_PFR_EP)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.UO_PFR_EP / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.UO_PFR_MP)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.UO_PFR_MP / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.UO_PFR_CO)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.UO_PFR_CO / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.UO_PFR_BN)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.UO_PFR_BN / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.UO_PFR_SB)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.UO_PFR_SB / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.AF_EP)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.UO_PFR_EP > 0 ? li.UO_PFR_BN / li.UO_PFR_EP : (decimal)0, DataType = StatDataTypes.Decimal },
                    [nameof(LightIndicators.RiverCallEfficiency)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.RiverCallEfficiency, DataType = StatDataTypes.Decimal },
                    [nameof(LightIndicators.RaiseStealSB)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.RaiseStealSB / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.RaiseStealBB)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.RaiseStealBB / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FoldToStealInSB)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FoldToStealInSB / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FoldToStealInBB)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FoldToStealInBB / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.CBetOOP)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.CBetOOP / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.TurnBetSizeMoreThanOne)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.TurnBetSizeMoreThanOne / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.RiverBetSizeMoreThanOne)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.RiverBetSizeMoreThanOne / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FreeplayAggressionPct)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FreeplayAggressionPct / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.Source)] = (li, p) => new LeakBusterStat { ClassName = p, Value = GetGroupValue(li.Source, p), DataType = StatDataTypes.Text },
                    [nameof(LightIndicators.ColdCall)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.ColdCall / 100, DataType = StatDataTypes.Percentage },
                    [nameof(LightIndicators.FlopCheckRaise)] = (li, p) => new LeakBusterStat { ClassName = p, Value = li.FlopCheckRaise / 100, DataType = StatDataTypes.Percentage },
                };

            /// <summary>
            /// A preset's stat ("Stat.VPIP") is built as its LightIndicators value ("VPIP") under its
            /// own name, the one the analysis reads.
            /// </summary>
            static LightIndicatorProcessor()
            {
                // Runs once before the class is first used; each preset key gets the same factory
                // as its target. A target that is not in the map throws here, and the class then
                // cannot be used at all.
                foreach (var presetStat in LightIndicatorsOptions.PresetStatKeys)
                {
                    _propertyValueSupplier[presetStat.Key] = _propertyValueSupplier[presetStat.Value];
                }
            }

            /// <summary>
            /// Filled by the constructor from the query; the order of entries decides the order of
            /// parts in a bucket key.
            /// </summary>
            private List<string> _statGroupKeys = new List<string>();

            /// <summary>
            /// Filled by the constructor; each entry becomes one stat, in this order, in every
            /// result tuple.
            /// </summary>
            private List<string> _statKeys = new List<string>();

            private static ILeakBusterStat GetPropertyValue(LightIndicators li, string statKey)
            {
                // The factory receives the requested key itself, so ClassName is that key, whether
                // preset name or plain name.
                if (_propertyValueSupplier.TryGetValue(statKey, out var supplier))
                {
                    return supplier(li, statKey);
                }
                // An unknown stat name throws; because the result of Process is built lazily, this
                // surfaces when that result is enumerated.
                throw new LBInternalException(new LeakBuster.Common.Resources.NonLocalizableString($"Could not find func for {statKey} in LightIndicators"));
            }

            /// <summary>
            /// Gets the value of the specified stat group for the player statistic.
            /// </summary>
            /// <param name="playerstatistic">The playerstatistic.</param>
            /// <param name="group">The stat group.</param>
            /// <returns>The group value, or <see langword="null"/> for an unknown group.</returns>
            private static object GetGroupValue(Playerstatistic playerstatistic, string group)
            {
                // Source and Position are the supported groups. Any other group name yields null,
                // and that group is then left out of the bucket key.
                if (group == nameof(LightIndicators.Source))
                {
                    // Both groups are read through the extension helpers, called here as static
                    // methods.
                    return PlayerstatisticExtensions.GetSource(playerstatistic);
                }
                if (group == nameof(Playerstatistic.Position))
                {
                    return PlayerstatisticExtensions.GetPosition(playerstatistic);
                }

                return null;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="LightIndicatorProcessor"/> class.
            /// </summary>
            /// <param name="reportQuery">The report query.</param>
            /// <exception cref="ArgumentNullException">
            /// reportQuery is <see langword="null"/>.
            /// </exception>
            public LightIndicatorProcessor(string reportQuery)
            {
                // Null and empty queries both throw ArgumentNullException.
                if (string.IsNullOrEmpty(reportQuery))
                {
                    throw new ArgumentNullException(nameof(reportQuery));
                }

                // Lines are split on '\n' only; keys and values are trimmed below, so a trailing
                // '\r' from CRLF text does not reach the comparisons.
                string[] queryLines = reportQuery.Split('\n');

                foreach (var queryLine in queryLines)
                {
                    // The program's stat presets send "Stats: Stat.X, ...": each Stat.X is read as its
                    // LightIndicators value under its own name, and one that has none is skipped.
                    if (queryLine.StartsWith(LightIndicatorsOptions.PresetStats))
                    {
                        // The text after the prefix is split on commas and trimmed, e.g. "
                        // Stat.VPIP, Stat.PFR" gives "Stat.VPIP" and "Stat.PFR".
                        var presetStats = queryLine.Substring(LightIndicatorsOptions.PresetStats.Length).Split(',').Select(x => x.Trim()).ToList();
                        // Entries are kept under their preset names; the aliases added by the
                        // static constructor make those names resolvable.
                        StatKeys.AddRange(presetStats.Where(x => LightIndicatorsOptions.ToStatKey(x) != null));
                        // The seat preset lists the position stat: its results are grouped by seat.
                        if (presetStats.Contains("Stat.Position"))
                        {
                            // The Position group is added once for every such preset line found.
                            StatGroups.Add(nameof(Playerstatistic.Position));
                        }
                    }
                    // There is no else, so a preset line is also checked for a key and value
                    // below.
                    int separatorIndex = queryLine.IndexOf('=');
                    // Only the first '=' separates key and value, so the value itself may contain
                    // '='.
                    if (separatorIndex >= 0)
                    {
                        var key = queryLine.Substring(0, separatorIndex).Trim();
                        var value = queryLine.Substring(separatorIndex + 1).Trim();
                        // Keys are compared with ordinal, case-sensitive Equals.
                        if (key.Equals(StatsListOptions.StatGroup))
                        {
                            // Groups are appended in query order, which is the order of their
                            // parts in a bucket key.
                            StatGroups.AddRange(value.Split(',').Select(x => x.Trim()));
                        }
                        else if (key.Equals(StatsListOptions.StatList))
                        {
                            // Names are added without checking; one with no factory throws later
                            // in GetPropertyValue.
                            StatKeys.AddRange(value.Split(',').Select(x => x.Trim()));
                        }
                        else if (key.Equals(StatsListOptions.ReportType))
                        {
                            // The value is lower-cased before matching; any other value throws,
                            // and without such a line ReportType keeps its default.
                            switch (value.ToLower())
                            {
                                case LightIndicatorsOptions.Cash:
                                    ReportType = CashTournamentType.Cash;
                                    break;
                                case LightIndicatorsOptions.Tournament:
                                    ReportType = CashTournamentType.Tournament;
                                    break;
                                default: throw new Exception(LeakBuster.Common.Resources.Resources.UnknownReportType);
                            }
                        }
                        else if (key.Equals(StatsListOptions.StatType) && value.Equals(LightIndicatorsOptions.Tournament, StringComparison.OrdinalIgnoreCase))
                        {
                            // Only a tournament value changes StatType; any other value leaves it
                            // at its default.
                            StatType = StatTypes.Tournament;
                        }
                    }
                }
            }

            /// <summary>
            /// Gets the stat groups.
            /// </summary>
            /// <value>The stat groups.</value>
            public List<string> StatGroups
            {
                get => _statGroupKeys;
                set => _statGroupKeys = value;
            }

            /// <summary>
            /// The selected stat names.
            /// </summary>
            public List<string> StatKeys
            {
                get => _statKeys;
                set => _statKeys = value;
            }

            /// <summary>
            /// Gets or sets the type of the report.
            /// </summary>
            /// <value>The type of the report.</value>
            public CashTournamentType ReportType { get; set; }

            /// <summary>
            /// Gets or sets the type of the stat.
            /// </summary>
            /// <value>The type of the stat.</value>
            public StatTypes StatType { get; set; }

            /// <summary>
            /// Processes the specified player statistics.
            /// </summary>
            /// <param name="playerStatistics">The player statistics.</param>
            /// <returns>returns processed stats</returns>
            /// <exception cref="ArgumentNullException"><paramref name="playerStatistics"/> is <see langword="null"/>.</exception>
            public IEnumerable<Tuple<string, List<ILeakBusterStat>>> Process(IEnumerable<Playerstatistic> playerStatistics)
            {
                if (playerStatistics == null)
                {
                    throw new ArgumentNullException(nameof(playerStatistics));
                }

                // Records not matching the report type are dropped before bucketing.
                var filteredPlayerStats = FilterPlayerstatistics(playerStatistics);

                // One accumulator per distinct bucket key; with no groups everything falls into
                // the single empty key.
                var bucketResults = new Dictionary<string, LightIndicators>();

                foreach (var statistic in filteredPlayerStats)
                {
                    // Records with the same group values share a key and so add into the same
                    // LightIndicators.
                    string bucket = GetBucketKey(statistic);
                    LightIndicators bucketIndicator;
                    if (!bucketResults.TryGetValue(bucket, out bucketIndicator))
                    {
                        bucketResults[bucket] = bucketIndicator = new LightIndicators();
                    }

                    // Each record is added once to exactly one bucket.
                    bucketIndicator.AddStatistic(statistic);
                }

                // Each bucket gives its key and its stats in StatKeys order; the outer Select is
                // deferred, and buckets come in dictionary order, not sorted.
                return bucketResults.Select(k => Tuple.Create(k.Key, StatKeys.Select(x => GetPropertyValue(k.Value, x)).ToList()));
            }

            private IEnumerable<Playerstatistic> FilterPlayerstatistics(IEnumerable<Playerstatistic> playerStatistics)
            {
                // Keeps records whose IsTourney equals whether the report type is Tournament: a
                // Tournament report keeps tourney records, any other keeps the rest.
                return playerStatistics.Where(x => x.IsTourney == (ReportType == CashTournamentType.Tournament));
            }

            /// <summary>
            /// Creates the bucket key for specified player statistic based on the settings.
            /// </summary>
            /// <param name="playerstatistic">The playerstatistic.</param>
            /// <returns>The <see langword="string"/>.</returns>
            private string GetBucketKey(Playerstatistic playerstatistic)
            {
                // With no groups every record gets the empty key, so Process returns a single
                // bucket.
                if (StatGroups.Count == 0)
                {
                    return string.Empty;
                }

                StringBuilder sbBucketKey = new StringBuilder();
                foreach (var group in StatGroups)
                {
                    // A group without a value is left out of the key along with its separator.
                    var val = GetGroupValue(playerstatistic, group);
                    if (val == null)
                    {
                        continue;
                    }

                    // '|' goes only between values, e.g. Source S and Position P give "S|P".
                    if (sbBucketKey.Length > 0)
                    {
                        sbBucketKey.Append("|");
                    }

                    sbBucketKey.Append(val.ToString());
                }
                // If every group value was null, the key is empty, the same key as when there are
                // no groups.
                return sbBucketKey.ToString();
            }
        }
    }
}
