/*
 * Runs poker leak analyses over the current player's filtered hands and keeps each result in the
 * shared summary held in mAnalyzedPlayer. Each public Run method passes one analysis step to
 * MostPlayedStakeAnalysis. That method resolves the services, loads and filters the hands, finds
 * the dominant stake level and then calls the step. Each step groups hands with hand predicates,
 * passes the groups to ILeakAnalyzer, and swaps out any stored record whose keys match the current
 * date and stake filters. Refresh loads the summary from the settings repository, and Reset writes
 * fresh filter clones into it and saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HandFiltering;
using App.Messages;
using HandAnalysis;
using HandFilters;
using FilterContracts;
using HandSession;
using HandsSessions;
using HandStatisticsModels;
using LeakBuster.Common.Exceptions;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Models;
using SelvoLio;
using LeakCollections;
using LeakContracts;
using LeakListContracts;
using LicenseChecks;
using Microsoft.Practices.ServiceLocation;
using Persistence;
using PokerLeakFilters;
using PokerLeakRules;
using PositionMapping;
using PositionStats;
using PresetCatalog;
using PlayerReports;
using SettingsStorage;
using StakeAnalysis;
using StakeContracts;
using StakeModels;
using StatFormatting;
using StringTable = StringLookup.StringTable;
using TroubleHandsText;

namespace LeakAnalysis
{
  internal sealed class PlayerLeaksViewModel : IReportModel
  {
    /// <summary>
    /// The one summary that every accessor reads and every analysis step writes to. Refresh
    /// replaces it as a whole, while the steps change its record lists in place; until either runs,
    /// it is a new, empty instance.
    /// </summary>
    private Reporting.Leaks.LeakSummary mAnalyzedPlayer = new Reporting.Leaks.LeakSummary();
    /// <summary>
    /// Maps each overall stat to the predicate that picks the hands shown as examples of that leak.
    /// RunStatisticsAnalysis uses it with Position.All, and a stat with no entry here keeps
    /// whatever CachedHands the analyzer gave it.
    /// </summary>
    private static readonly Dictionary<Stat, HandPredicate> FBB200StatLeakMapSelector = new Dictionary<Stat, HandPredicate>
    {
      { Stat.ThreeBet, LeakRules.ReRaisedPreflop },
      { Stat.CalledThreeBet, LeakRules.CalledPreflopThreeBetHand },
      { Stat.FourBetRange, LeakRules.RaisedFourBetPreflop },
      { Stat.Squeeze, LeakRules.WasSqueezed },
      { Stat.WentToShowdown, LeakRules.ReachedShowdown },
      { Stat.FlopCBet, LeakRules.HasFlopCbetOption },
      { Stat.TurnCBet, LeakRules.HasTurnCbetOption },
      { Stat.FlopvsRaiseFold, LeakRules.MadeFlopCbetAndFacedRaise },
      { Stat.FlopCBetOOP, LeakRules.MadeFlopCbetOutOfPosition },
      { Stat.FoldToFlopCBet, LeakRules.FoldedToFlopCbet },
    };

    /// <summary>
    /// Predicate map for the per-position analysis. Besides the shared preflop and c-bet stats, it
    /// covers ColdCall, RiverCallEff and FlopCheckRaise, and it has no showdown or fold-to-c-bet
    /// entries.
    /// </summary>
    private static readonly Dictionary<Stat, HandPredicate> BoCBStatLeakMapSelector = new Dictionary<Stat, HandPredicate>
    {
      { Stat.ThreeBet, LeakRules.ReRaisedPreflop },
      { Stat.FourBetRange, LeakRules.RaisedFourBetPreflop },
      { Stat.Squeeze, LeakRules.WasSqueezed },
      { Stat.ColdCall, LeakRules.IsFacedPreflopTypeFour },
      { Stat.FlopCBet, LeakRules.HasFlopCbetOption },
      { Stat.TurnCBet, LeakRules.HasTurnCbetOption },
      { Stat.RiverCallEff, LeakRules.RiverActionsEndWithSuffix },
      { Stat.FlopCheckRaise, LeakRules.FlopActionsMatchPrefix }
    };

    /// <summary>
    /// Picks the hands for each preflop scenario. CorrectPreflopActionOk rejects every hand for a
    /// scenario that has no entry here, so that scenario's hand groups come out empty.
    /// </summary>
    private static Dictionary<PreflopScenario, HandPredicate> PreflopVpippLeakMapSelector = new Dictionary<PreflopScenario, HandPredicate>
    {
      { PreflopScenario.OpenRaised, LeakRules.IsFacedPreflopTypeOneWithPrefix },
      { PreflopScenario.ColdCall, LeakRules.IsFacedPreflopTypeFour },
      { PreflopScenario.Limped, LeakRules.IsFacingPreflopListExactLine },
      { PreflopScenario.Squeeze, LeakRules.WasSqueezed }
    };

    public List<Leak> Leaks => mAnalyzedPlayer.GetTrialLeaks();

    public int SampleSize => mAnalyzedPlayer.GetLastMatchCount();

    public double Winrate => mAnalyzedPlayer.GetLastWinrate();

    public SelvoLioType GetRepositoryType() => mAnalyzedPlayer.RepositoryType;

    public string GetName() => mAnalyzedPlayer.RepositoryName;

    /// <summary>
    /// The date filter is stored in PlayerKey and the stake filter in ChampionKey; Reset sets both.
    /// </summary>
    public IDateHandFilter GetHandFilter() => mAnalyzedPlayer.PlayerKey;

    public IStakeHandFilter GetStakeFilter() => mAnalyzedPlayer.ChampionKey;

    public int CountLeaks(Func<Leak, bool> predicate) => mAnalyzedPlayer.CountLeaks(predicate);

    /// <summary>
    /// Passing x =&gt; true to CountLeaks counts every leak, which gives text such as "Name: 1200
    /// hands, 3.45 bb/100, 7 leaks".
    /// </summary>
    public string GetSummary() => string.Format("{0}: {1} hands, {2:0.00} bb/100, {3} leaks", GetName(), SampleSize, Winrate, CountLeaks(x => true));

    public void Refresh()
    {
      // Any results held only in the previous instance are dropped, because the loaded summary
      // replaces the field entirely.
      mAnalyzedPlayer = ServiceLocator.Current.GetInstance<ISettingsRepository>().Load();
    }

    public void Reset()
    {
      // Stores clones of the currently registered date and stake filters as the summary's keys and
      // then saves the whole summary, including any analysis records it holds.
      mAnalyzedPlayer.PlayerKey = ServiceLocator.Current.GetInstance<IDateHandFilter>().Clone();
      mAnalyzedPlayer.ChampionKey = ServiceLocator.Current.GetInstance<IStakeHandFilter>().Clone();
      ServiceLocator.Current.GetInstance<ISettingsRepository>().Save(mAnalyzedPlayer);
    }

    /// <summary>
    /// Calls Reset on the summary object itself, not this class's Reset, so nothing is saved here.
    /// </summary>
    public void Recalculate() => mAnalyzedPlayer.Reset();

    public List<StatLeak> GetStatLeaks() => mAnalyzedPlayer.GetStatLeaks();

    public string GetPlayerName()
    {
      try
      {
        // The repository type from the stored settings is turned into a string and used as the
        // name for resolving the matching ISelvoLio.
        var repositoryType = ServiceLocator.Current.GetInstance<ISettingsStore>().Load().RepositoryType;
        return ServiceLocator.Current.GetInstance<ISelvoLio>(repositoryType.ToString()).GetCurrentPlayerName();
      }
      catch (Exception e)
      {
        // Every exception, whether from settings, resolution or the name lookup, is logged here,
        // so callers get an empty string instead of an exception.
        LogProvider.Log.Error(this, "Could not determine player name.", e);
      }

      return string.Empty;
    }

    public List<StatLeak> GetStatLeaks(Position position) => mAnalyzedPlayer.GetStatLeaksForPosition(position);

    /// <summary>
    /// Shared pipeline for every step: it gathers services and settings, writes the repository type
    /// and player name into the summary, clones both filters, loads and filters the hands, and then
    /// calls the step with all of them. When no hands are left it throws LBInternalException before
    /// the step runs, so that step's records stay unchanged. The repository type and name have
    /// already been updated by then.
    /// </summary>
    private void MostPlayedStakeAnalysis(Action<ISelvoLio, List<ILeakBusterHand>, IDateHandFilter, IStakeHandFilter, ILeakAnalyzer, MostPlayedStakeLevel> action)
    {
      // Logs the name of the method passed in, for example 'RunAnalysis' when called from Clear.
      LogProvider.Log.Info("Running '" + action.Method.Name + "'");

      var licenseService = ServiceLocator.Current.GetInstance<ILicenseService>();
      var settings = ServiceLocator.Current.GetInstance<ISettingsStore>().Load();
      var repository = ServiceLocator.Current.GetInstance<ISelvoLio>(settings.RepositoryType.ToString());
      mAnalyzedPlayer.RepositoryType = settings.RepositoryType;
      mAnalyzedPlayer.RepositoryName = repository.GetCurrentPlayerName();
      var mcf = ServiceLocator.Current.GetInstance<IDateHandFilter>().Clone();
      var pre = ServiceLocator.Current.GetInstance<IStakeHandFilter>().Clone();
      var analyzer = ServiceLocator.Current.GetInstance<ILeakAnalyzer>();
      // The stake filter runs first and the date filter runs on its output. After that, invalid
      // hands and hands the license service rejects are removed, and the result is fixed with
      // ToList.
      var hands = mcf.ApplyFilter(pre.ApplyFilter(repository.GetCurrentPlayerHands())).Where(x => !x.Invalid && licenseService.IsHandEligible(x)).ToList();

      if (hands.Count == 0)
        throw new LBInternalException(new LocalizableString("There are no registered hands for {0}", CommonResourceManager.Instance.GetEnumResource(settings.RepositoryType)));

      // Computed from the filtered hand list only and passed to every step as selectedStake.
      var mostPlayedStakeLevel = StakeLevelAnalyzer.DominantLevel(hands);

      // Log data
      LogProvider.Log.Info(string.Format("Current game filter: {0}", mcf));
      LogProvider.Log.Info(string.Format("Current preflop filter: {0}", pre));
      LogProvider.Log.Info(string.Format("Analyzing {0} hands...", hands.Count));
      LogProvider.Log.Info(string.Format("Most played stake: {0}", mostPlayedStakeLevel));

      // Run action
      action.Invoke(repository, hands, mcf, pre, analyzer, mostPlayedStakeLevel);

      LogProvider.Log.Info("Analysis finished.");
    }

    /// <summary>
    /// Runs all seven steps in a fixed order on the same hand list, filters and analyzer. An
    /// exception in one step stops the steps after it, while records already written by earlier
    /// steps remain.
    /// </summary>
    private void RunAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      RunStatisticsAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
      RunPositionStatisticsAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
      RunPreflopAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
      RunTroubleHandsAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
      RunThreeAndFourBetStepAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
      RunColdCallAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
      RunPostflopAnalysisStepAnalysis(repository, hands, mcf, pre, analyzer, selectedStake);
    }

    public void Clear()
    {
      // Reset runs only if the full analysis returns without throwing, so a failed analysis saves
      // nothing.
      MostPlayedStakeAnalysis(RunAnalysis);
      Reset();
    }

    /// <summary>
    /// Finds the first stat whose ClassName parses to the requested Stat, maps its Value, and
    /// removes it from the caller's list. For example, a TotalHands stat with value "1500" gives
    /// 1500 through Convert.ToInt32, and the list shrinks by one. When no stat matches, it returns
    /// default(T), which is 0 for the int and double uses below, and the list is left as it was.
    /// </summary>
    private T Process<T>(List<ILeakBusterStat> stats, Stat statToLookFor, Func<object, T> mapAction)
    {
      var matchingStat = stats.FirstOrDefault(s => StatNameFormatter.ParseStat(s.ClassName) == statToLookFor);

      if (matchingStat != null)
      {
        var result = mapAction.Invoke(matchingStat.Value);

        // Remove stat to prevent duplicate stat names in the next steps
        stats.Remove(matchingStat);

        return result;
      }

      return default(T);
    }

    private PlayerPositionStats CreateInitialPlayerStats(Tuple<string, List<ILeakBusterStat>> handStats)
    {
      var playerStats = new PlayerPositionStats();

      // A null tuple, for example when the repository returns no rows, gives an empty
      // PlayerPositionStats with default values.
      if (handStats == null)
        return playerStats;

      // Item1 holds the row's position text and Item2 holds its stat list.
      playerStats.Position = PositionParser.ParsePosition(handStats.Item1);
      // Each Process call removes its stat, so the three summary stats are not part of the list
      // stored in Stats below.
      playerStats.Winrate = Process<double>(handStats.Item2, Stat.BigBlindsPer100, Convert.ToDouble);
      playerStats.SetHandCount(Process<int>(handStats.Item2, Stat.TotalHands, Convert.ToInt32));
      playerStats.SetTotal(Process<double>(handStats.Item2, Stat.NetAmountWon, Convert.ToDouble));
      // Stats is the same list instance the Process calls shortened. Removing the Position stat
      // below therefore leaves only the stats that go to the analyzer.
      playerStats.Stats = handStats.Item2;

      var position = playerStats.Stats.FirstOrDefault(s => StatNameFormatter.ParseStat(s.ClassName) == Stat.Position);

      if (position != null)
        playerStats.Stats.Remove(position);

      return playerStats;
    }

    /// <summary>
    /// Copies the hand count, the net amount won that was stored through SetTotal (as Confidence)
    /// and the winrate into a new summary next to the given leaks.
    /// </summary>
    private LeakSummaries.LeakSummary Breakdown(PlayerPositionStats p, List<Leak> leaks, MostPlayedStakeLevel selectedStake)
    {
      return new LeakSummaries.LeakSummary
      {
        HandCount = p.GetHandCount(),
        Confidence = p.GetTotal(),
        Winrate = p.Winrate,
        Leaks = leaks
      };
    }

    /// <summary>
    /// Changes the Leak objects in availableLeaks in place and returns all of them, including those
    /// it skipped. A leak with Importance None, or with no predicate in leakTestList, keeps its
    /// existing CachedHands. For a ThreeBet leak with position BTN, CachedHands becomes the hands
    /// that re-raised preflop and whose Position maps to BTN. Position.All turns the position check
    /// off.
    /// </summary>
    private List<Leak> GetAllLeaks(List<ILeakBusterHand> hands, Dictionary<Stat, Leak> availableLeaks, Dictionary<Stat, HandPredicate> leakTestList, Position position)
    {
      foreach (var leak in availableLeaks)
      {
        if (leak.Value.Importance == LeakImportance.None || !leakTestList.TryGetValue(leak.Key, out HandPredicate selector))
          continue;

        leak.Value.CachedHands = hands.Where(x => selector(x) && (position == Position.All || PositionParser.ToPosition(x.Position) == position)).ToList();
      }

      return availableLeaks.Values.ToList();
    }

    private void RunStatisticsAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      // Only the first row of the full-preset result is used; when there is none, FirstOrDefault
      // gives null and CreateInitialPlayerStats returns default stats.
      var handTypes = repository.ProcessPlayerHands(hands, StatPreset.CreateFullPreset().ToString()).FirstOrDefault();
      var matchingPlayerStats = CreateInitialPlayerStats(handTypes);
      // Removing a record that matches both filters before adding the new one keeps one record for
      // each filter pair from this step.
      var foundStats = mAnalyzedPlayer.SeasonRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (foundStats != null)
      {
        mAnalyzedPlayer.SeasonRecords.Remove(foundStats);
      }

      // The analyzer receives the stat list after the summary stats were removed, together with
      // the table type, subtype and dominant stake from the date filter.
      mAnalyzedPlayer.SeasonRecords.Add(new MostPlayedSettings
      {
        Date = DateTime.Now,
        StakeLevel = selectedStake,
        PreflopFilters = pre,
        GameFilter = mcf,
        Config = Breakdown(matchingPlayerStats, GetAllLeaks(hands, analyzer.AnalyzeStatsByTable(matchingPlayerStats.Stats, mcf.GetTableType(), mcf.GetTableSubType(), selectedStake)
        , FBB200StatLeakMapSelector, Position.All), selectedStake)
      });
    }

    public void RunBasicStats()
    {
      // Runs only the overall statistics step through the shared pipeline.
      MostPlayedStakeAnalysis(RunStatisticsAnalysis);
    }

    private void RunPositionStatisticsAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      // Rows with empty position text are dropped. ToDictionary throws ArgumentException if two
      // remaining rows parse to the same position.
      var statsByPosition = repository.ProcessPlayerHands(hands, StatPreset.CreateSeatPreset().ToString())
        .Where(x => x.Item1.Length > 0)
        .ToDictionary(x => PositionParser.ParsePosition(x.Item1), x => CreateInitialPlayerStats(x));
      var foundStats = mAnalyzedPlayer.PositionRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (foundStats != null)
      {
        mAnalyzedPlayer.PositionRecords.Remove(foundStats);
      }

      mAnalyzedPlayer.PositionRecords.Add(new StakeLevelStats
      {
        Date = DateTime.Now,
        StakeLevel = selectedStake,
        GameFilter = mcf,
        PreflopFilters = pre,
        PositionStats = statsByPosition.ToDictionary(x => x.Key, x => Breakdown(x.Value, GetAllLeaks(hands, analyzer.AnalyzeStatsByPosition(x.Value.Stats, mcf.GetTableType(), selectedStake, x.Key), BoCBStatLeakMapSelector, x.Key), selectedStake))
      });
    }

    public void RunPositionAnalysis()
    {
      // Runs only the per-position step through the shared pipeline.
      MostPlayedStakeAnalysis(RunPositionStatisticsAnalysis);
    }

    /// <summary>
    /// Needs an exact position match, because Position.All is not handled here, and the scenario
    /// predicate must also accept the hand.
    /// </summary>
    private bool CorrectPreflopActionOk(ILeakBusterHand hand, PreflopScenario vpippScenario, Position positionFilter)
    {
      if (PositionParser.ToPosition(hand.Position) != positionFilter)
      {
        return false;
      }

      if (!PreflopVpippLeakMapSelector.TryGetValue(vpippScenario, out HandPredicate func))
      {
        return false;
      }

      return func.Invoke(hand);
    }

    /// <summary>
    /// Groups the matching hands by hole-card text. TotalAmount sums big blinds won and Bet sums
    /// money won; for example, two AKo hands at +3 bb and -1 bb give TotalAmount 2. A hole-card
    /// string is added only when a hand with it matches.
    /// </summary>
    private List<HandGroup> LookForPreflopVpippHands(List<ILeakBusterHand> hands, PreflopScenario selectedVpippScenario, Position position)
    {
      var preflopHands = new Dictionary<string, HandGroup>();

      foreach (var hand in hands)
      {
        if (!CorrectPreflopActionOk(hand, selectedVpippScenario, position))
          continue;

        if (!preflopHands.TryGetValue(hand.HoleCardString, out HandGroup matchingStat))
        {
          preflopHands[hand.HoleCardString] = matchingStat = new HandGroup(hand.HoleCardString);
        }

        matchingStat.TotalAmount += Convert.ToDouble(hand.NetBigBlindsWon);
        matchingStat.Bet += Convert.ToDouble(hand.NetAmountWon);
        matchingStat.Hands.Add(hand);
      }

      return preflopHands.Values.ToList();
    }

    private void RunPreflopAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      var preflopLeakHands = new List<Leak>();

      foreach (PreflopScenario preflopScenario in Enum.GetValues(typeof(PreflopScenario)).Cast<PreflopScenario>())
      {
        // Takes only positions whose integer value is 1 through 6, so any enum members outside
        // that range are never analyzed here.
        foreach (Position position in Enum.GetValues(typeof(Position)).Cast<Position>().Where(p => 0 < (int)p && (int)p < 7))
        {
          // EP is skipped for five-max short-handed tables.
          if (mcf.GetTableType() == TableType.ShortHanded && mcf.GetTableSubType() == TableSubType.FiveMax && position == Position.EP)
            continue;

          var vpipHandsByPreflopScenario = LookForPreflopVpippHands(hands, preflopScenario, position);
          // AnalyzePreflop is called once for each scenario and position pair, even when the group
          // list is empty, and all the results go into one flat list.
          preflopLeakHands.AddRange(analyzer.AnalyzePreflop(vpipHandsByPreflopScenario, preflopScenario, position));
        }
      }

      // The result replaces the QueueRecords entry for the same filters, in the same way as the
      // other steps.
      var matchingResult = mAnalyzedPlayer.QueueRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (matchingResult != null)
      {
        mAnalyzedPlayer.QueueRecords.Remove(matchingResult);
      }

      mAnalyzedPlayer.QueueRecords.Add(new LeakList
      {
        Date = DateTime.Now,
        GameFilter = mcf,
        PreflopFilters = pre,
        Leaks = preflopLeakHands
      });
    }

    public void RunPreflopScenarios()
    {
      // Runs only the preflop scenario step through the shared pipeline.
      MostPlayedStakeAnalysis(RunPreflopAnalysis);
    }

    private void RunTroubleHandsAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      // All accepts every hand. The indexer lookup below throws KeyNotFoundException for any
      // TroubleHandsSpot value that has no entry here.
      var leakTestList = new Dictionary<TroubleHandsSpot, HandPredicate> { [TroubleHandsSpot.All] = k => true, [TroubleHandsSpot.CC] = LeakRules.IsFacedPreflopTypeFour, [TroubleHandsSpot.PFR] = LeakRules.DidPreflopRaise, [TroubleHandsSpot.IP] = LeakRules.HasPositionOnFlop, [TroubleHandsSpot.OOP] = LeakRules.HasNoPositionOnFlop };
      var leakMap = new List<HandsState>();

      foreach (TroubleHandsGroup group in Enum.GetValues(typeof(TroubleHandsGroup)).Cast<TroubleHandsGroup>())
      {
        // A deferred query that keeps hands whose hole-card text is contained in the group's
        // title. Because it has no ToList, it is evaluated again for each spot.
        var hs = hands.Where(x => TroubleHandsGroupTexts.GetTitle(group).Contains(x.HoleCardString));

        foreach (TroubleHandsSpot spot in Enum.GetValues(typeof(TroubleHandsSpot)).Cast<TroubleHandsSpot>())
        {
          // One HandsState is created for every group and spot pair and added even when no hand
          // matches, so the analyzer sees the full grid.
          var troublesHandStat = new HandsState();
          troublesHandStat.SetGroup(group);
          troublesHandStat.SetSpot(spot);
          var selector = leakTestList[spot];

          foreach (var hand in hs.Where(x => selector(x)))
          {
            // Amount sums money won and Total sums big blinds won.
            troublesHandStat.SetAmount(troublesHandStat.GetAmount() + Convert.ToDouble(hand.NetAmountWon));
            troublesHandStat.SetTotal(troublesHandStat.GetTotal() + Convert.ToDouble(hand.NetBigBlindsWon));
            troublesHandStat.Hands.Add(hand);
          }

          leakMap.Add(troublesHandStat);
        }
      }

      // AnalyzeSessions receives all group and spot states at once, and its result replaces the
      // RoleRecords entry for these filters.
      var analysisLeaks = analyzer.AnalyzeSessions(leakMap);
      var matchingResult = mAnalyzedPlayer.RoleRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (matchingResult != null)
      {
        mAnalyzedPlayer.RoleRecords.Remove(matchingResult);
      }

      mAnalyzedPlayer.RoleRecords.Add(new LeakListMessage
      {
        Date = DateTime.Now,
        GameFilter = mcf,
        PreflopFilters = pre,
        Leaks = analysisLeaks
      });
    }

    public void RunTroubleHands()
    {
      // Runs only the trouble hands step through the shared pipeline.
      MostPlayedStakeAnalysis(RunTroubleHandsAnalysis);
    }

    private void RunThreeAndFourBetStepAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      // Six hand lists are loaded from the string table by id, and the predicates below test
      // hole-card text against them with Contains.
      var premiumHands = StringTable.Lookup(33018);
      var nonPremiumHands = StringTable.Lookup(33082);
      var reasonableHands = StringTable.Lookup(33426);
      var highSuitedConnectors = StringTable.Lookup(33604);
      var lowSuitedConnectors = StringTable.Lookup(33646);
      var lowPocketPairs = StringTable.Lookup(33688);
      // Some spots require the hand to be absent from a list (the negated Contains) and others
      // require it to be present. As with the trouble hands map, each ThreeAndFourBetStepSpot
      // value needs a key here, or the indexer lookup below throws.
      var leakTestList = new Dictionary<ThreeAndFourBetStepSpot, HandPredicate>
      {
        [ThreeAndFourBetStepSpot.ThreeBet] = LeakRules.ReRaisedPreflop,
        [ThreeAndFourBetStepSpot.CalledThreeBet] = LeakRules.CalledPreflopThreeBetHand,
        [ThreeAndFourBetStepSpot.CalledThreeBetWithWeakHands] = k => LeakRules.CalledPreflopThreeBetHand(k) && !premiumHands.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ThreeBetWithNonPremium] = k => LeakRules.ReRaisedPreflop(k) && !nonPremiumHands.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ThreeBetSqueezedWithNonPremium] = k => LeakRules.WasSqueezed(k) && !nonPremiumHands.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ThreeBetWithHighSuitedConnectors] = k => LeakRules.ReRaisedPreflop(k) && highSuitedConnectors.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ThreeBetWithLowSuitedConnectors] = k => LeakRules.ReRaisedPreflop(k) && lowSuitedConnectors.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.FourBetWithWeakHands] = k => LeakRules.RaisedFourBetPreflop(k) && !premiumHands.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ColdCallWithLowPocketPairs] = k => LeakRules.IsFacedPreflopTypeFour(k) && lowPocketPairs.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ThreeBetWithLowPocketPairs] = k => LeakRules.ReRaisedPreflop(k) && lowPocketPairs.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ColdCallWithReasonableHands] = k => LeakRules.IsFacedPreflopTypeFour(k) && reasonableHands.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ThreeBetWithReasonableHands] = k => LeakRules.ReRaisedPreflop(k) && reasonableHands.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ColdCallWithLowSuitedConnectors] = k => LeakRules.IsFacedPreflopTypeFour(k) && lowSuitedConnectors.Contains(k.HoleCardString),
        [ThreeAndFourBetStepSpot.ColdCallWithHighSuitedConnectors] = k => LeakRules.IsFacedPreflopTypeFour(k) && highSuitedConnectors.Contains(k.HoleCardString)
      };

      var leakMap = new Dictionary<ThreeAndFourBetStepSpot, ThreeAndFourBetSpotAnalysis>();

      foreach (ThreeAndFourBetStepSpot scenario in Enum.GetValues(typeof(ThreeAndFourBetStepSpot)).Cast<ThreeAndFourBetStepSpot>())
      {
        var analysisState = new ThreeAndFourBetSpotAnalysis();
        analysisState.SetSpot(scenario);
        var selector = leakTestList[scenario];

        foreach (var x in hands.Where(h => selector(h)))
        {
          // Each spot holds its own per-hole-card groups, created the first time a hole-card
          // string appears for that spot.
          if (!analysisState.GetStatsByKey().TryGetValue(x.HoleCardString, out HandGroup preflopHandStat))
          {
            analysisState.GetStatsByKey()[x.HoleCardString] = preflopHandStat = new HandGroup(x.HoleCardString);
          }

          var netAmountWon = x.NetAmountWon;
          // Big blinds are computed here by dividing the money won by the hand's big blind size.
          // For example, 6.00 won at a 0.50 big blind adds 6 to Bet and 12 to TotalAmount.
          var netBBWon = netAmountWon / x.HandBigBlindSize;

          preflopHandStat.Bet += Convert.ToDouble(netAmountWon);
          preflopHandStat.TotalAmount += Convert.ToDouble(netBBWon);
          preflopHandStat.Hands.Add(x);

          // Button and small blind hands are also summed separately, with money into
          // ThreeBetAmount and big blinds into StackDepth, and kept in BackupHands.
          if (x.Position == PositionType.Button || x.Position == PositionType.SmallBlind)
          {
            analysisState.SetThreeBetAmount(analysisState.GetThreeBetAmount() + Convert.ToDouble(netAmountWon));
            analysisState.SetStackDepth(analysisState.GetStackDepth() + Convert.ToDouble(netBBWon));
            analysisState.GetBackupHands().Add(x);
          }

          // Every matching hand adds its money to PreflopPot and its big blinds to FourBetAmount,
          // whatever its position.
          analysisState.SetPreflopPot(analysisState.GetPreflopPot() + Convert.ToDouble(netAmountWon));
          analysisState.SetFourBetAmount(analysisState.GetFourBetAmount() + Convert.ToDouble(netBBWon));
          analysisState.Hands.Add(x);
        }

        // A spot with no matching hands still gets an empty entry in the map.
        leakMap[scenario] = analysisState;
      }

      var leaks = analyzer.AnalyzeThreeAndFourBet(leakMap);
      var matchingAnalysisResult =
        mAnalyzedPlayer.ItemRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (matchingAnalysisResult != null)
      {
        mAnalyzedPlayer.ItemRecords.Remove(matchingAnalysisResult);
      }

      mAnalyzedPlayer.ItemRecords.Add(new LeakContract
      {
        Date = DateTime.Now,
        GameFilter = mcf,
        PreflopFilters = pre,
        Leaks = leaks
      });
    }

    public void RunThreeAndFourBet()
    {
      // Runs only the three-bet and four-bet step through the shared pipeline.
      MostPlayedStakeAnalysis(RunThreeAndFourBetStepAnalysis);
    }

    private void RunColdCallAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      var spotCount = ColdCallLeakFilter.SpotCount();
      var handsBySpot = new Dictionary<int, List<ILeakBusterHand>>();

      for (var i = 0; i < spotCount; i++)
      {
        // Spots are numbered from 1, so a SpotCount of 3 gives keys 1, 2 and 3. Each list is built
        // with ToList, so each lambda captures its own selector.
        var spot = i + 1;
        var selector = ColdCallLeakFilter.GetSpot(spot);
        handsBySpot[spot] = hands.Where(x => selector(x)).ToList();
      }

      // Every spot key is present in the map passed to the analyzer, including spots with no
      // hands.
      var leaks = analyzer.AnalyzeHandsByStake(handsBySpot);
      var matchingResult = mAnalyzedPlayer.TierRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (matchingResult != null)
      {
        mAnalyzedPlayer.TierRecords.Remove(matchingResult);
      }

      mAnalyzedPlayer.TierRecords.Add(new App.Messages.ColdCallLeakReport
      {
        Date = DateTime.Now,
        GameFilter = mcf,
        PreflopFilters = pre,
        Leaks = leaks
      });
    }

    public void RunLevelBuckets()
    {
      // Runs only the cold-call step through the shared pipeline.
      MostPlayedStakeAnalysis(RunColdCallAnalysis);
    }

    private void RunPostflopAnalysisStepAnalysis(ISelvoLio repository, List<ILeakBusterHand> hands, IDateHandFilter mcf, IStakeHandFilter pre, ILeakAnalyzer analyzer, MostPlayedStakeLevel selectedStake)
    {
      // Unknown is left out, so it never gets an entry in the leak map.
      var scenarios = Enum.GetValues(typeof(PostflopAnalysisStepSpot)).Cast<PostflopAnalysisStepSpot>()
        .Where(x => x != PostflopAnalysisStepSpot.Unknown);
      var leakMap = new Dictionary<PostflopAnalysisStepSpot, List<HandStatistics>>();

      foreach (var scenario in scenarios)
      {
        var scenarioHandMap = PreflopLeakChecks.GetAdvice(scenario);

        // A scenario with no predicates is left out of leakMap altogether, not stored as an empty
        // list.
        if (scenarioHandMap.Length == 0)
          continue;

        var leakHands = new List<HandStatistics>();

        foreach (var spot in scenarioHandMap)
        {
          var postflopHandStat = new HandStatistics();
          // Each predicate in a scenario gets its own HandStatistics, so the list order follows
          // the order the predicates were returned in.
          double sumEquity = 0, countAllIn = 0;

          foreach (var hand in hands.Where(x => spot(x)))
          {
            if (hand.AllInOnTurnOrEarlier)
            {
              // Only hands that went all-in on the turn or earlier add to the equity average, each
              // weighted by 0.1. For example, equities of 60 and 40 give a sum of 10 and a count
              // of 2, so Maximum is 5.
              sumEquity += 0.1 * hand.EquityPCTWhenAllin;
              countAllIn++;
            }
            // Total sums big blinds won and Minimum sums money won, over all matching hands and
            // not only all-in ones.
            postflopHandStat.SetTotal(postflopHandStat.GetTotal() + Convert.ToDouble(hand.NetBigBlindsWon));
            postflopHandStat.SetMinimum(postflopHandStat.GetMinimum() + Convert.ToDouble(hand.NetAmountWon));
            postflopHandStat.Hands.Add(hand);
          }

          // Maximum is 0 when there were no all-in hands, which avoids dividing by zero.
          postflopHandStat.SetMaximum(countAllIn > 0 ? sumEquity / countAllIn : 0);
          leakHands.Add(postflopHandStat);
        }

        leakMap[scenario] = leakHands;
      }

      // The full-preset stats are computed again here and do not come from the overall statistics
      // step, because AnalyzePostflop needs them next to the leak map.
      var handTypes = repository.ProcessPlayerHands(hands, StatPreset.CreateFullPreset().ToString()).FirstOrDefault();
      var matchingPlayerStats = CreateInitialPlayerStats(handTypes);

      var leaks = analyzer.AnalyzePostflop(leakMap, matchingPlayerStats);
      // The postflop result replaces the PatchRecords entry for these filters.
      var matchingAnalysisResult = mAnalyzedPlayer.PatchRecords.FirstOrDefault(ana => Reporting.Leaks.LeakSummary.MatchesKeys(ana, mcf, pre));

      if (matchingAnalysisResult != null)
      {
        mAnalyzedPlayer.PatchRecords.Remove(matchingAnalysisResult);
      }

      mAnalyzedPlayer.PatchRecords.Add(new LeakReports.PostflopLeakReport
      {
        Date = DateTime.Now,
        GameFilter = mcf,
        PreflopFilters = pre,
        Leaks = leaks
      });
    }

    public void RunPostflopSteps()
    {
      // Runs only the postflop step through the shared pipeline.
      MostPlayedStakeAnalysis(RunPostflopAnalysisStepAnalysis);
    }
  }
}
