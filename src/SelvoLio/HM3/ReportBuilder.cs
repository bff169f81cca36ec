/*
 * Parses a line-based report query into stat instances, group stats and a cash or tournament
 * filter, then runs player hands through them. The constructor reads the "Stats", "StatGroups",
 * "ReportType" and "Type" settings and creates each stat by reflection from a class name in
 * SelvoLio.HM3. ProcessPlayerHands filters the hands and sorts each one into a bucket keyed by the
 * values of the group stats. Each bucket gets its own clones of every stat, and the method returns
 * one snapshot list per bucket. The template stats in Stats are changed along the way, so a second
 * call starts from altered templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using LeakBuster.Common.Log;

namespace SelvoLio.HM3
{
	public class ReportBuilder
	{
		private List<string> statGroups;

		private List<string> statList;

		/// <summary>
		/// Stats[i] and StatList[i] are always added together, so an index into StatList finds the
		/// matching stat here. ProcessCurrencyStat relies on this.
		/// </summary>
		private List<IStat> stats;

		private CashTournamentType reportType;

		private StatTypes statType;

		public List<string> StatGroups
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statGroups;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				statGroups = value;
			}
		}

		public List<string> StatList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statList;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				statList = value;
			}
		}

		public List<IStat> Stats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return stats;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				stats = value;
			}
		}

		public CashTournamentType ReportType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return reportType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				reportType = value;
			}
		}

		public StatTypes StatType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return statType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				statType = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ReportBuilder(string reportQuery)
		{
			statGroups = new List<string>();
			statList = new List<string>();
			stats = new List<IStat>();
			if (string.IsNullOrEmpty(reportQuery))
			{
				throw new ArgumentNullException("Report Query cannot be null");
			}
			// The query is split only on '\n', so a "\r\n" query leaves '\r' at the end of each
			// line; the Trim calls below remove it.
			string[] lines = reportQuery.Split(new char[1]
			{
				'\n'
			});
			foreach (string line in lines)
			{
				// Lines without "=" or ":" are skipped; only the first of them splits. ":" is the form
				// of a stat preset's lines ("Stats: Stat.VPIP, Stat.PFR").
				int separatorIndex = line.IndexOfAny(new char[] { '=', ':' });
				if (separatorIndex < 0)
				{
					continue;
				}
				string settingName = line.Substring(0, separatorIndex).Trim();
				string settingValue = line.Substring(separatorIndex + 1).Trim();
				if (settingName.Equals("Stats"))
				{
					// "Stat.VPIP" becomes "StatVPIP", which FullyQualifiedStatName turns into
					// "SelvoLio.HM3.StatVPIP".
					string[] statNames = settingValue.Replace("Stat.", "Stat").Split(new char[1]
					{
						','
					});
					foreach (string statName in statNames)
					{
						try
						{
							Assembly executingAssembly = Assembly.GetExecutingAssembly();
							string fullStatName = FullyQualifiedStatName(statName);
							// A name with no matching type gives null and is skipped without
							// logging. The catch logs only when a step throws, such as creating a
							// type that has no public parameterless constructor.
							Type type = executingAssembly.GetType(fullStatName);
							if (!(type != null))
							{
								continue;
							}
							// A type that exists but does not implement IStat gives null here, so
							// it is skipped.
							IStat stat = Activator.CreateInstance(type) as IStat;
							if (stat != null)
							{
								Stats.Add(stat);
								StatList.Add(fullStatName);
							}
						}
						catch (Exception ex)
						{
							LogProvider.Log.Error(this, "Stat not found in assembly: " + statName, ex);
						}
					}
				}
				else if (settingName.Equals("StatGroups"))
				{
					// Unlike the Stats line, "Stat." is not rewritten here. "Stat.VPIP" becomes
					// "SelvoLio.HM3.Stat.VPIP", so group names must be written as class names like
					// "StatVPIP" to match StatList.
					string[] statNames = settingValue.Split(new char[1]
					{
						','
					});
					foreach (string statName in statNames)
					{
						// Group names are not checked here; a name absent from StatList is
						// skipped when ProcessCurrencyStat builds the group key.
						string item = FullyQualifiedStatName(statName);
						StatGroups.Add(item);
					}
				}
				else if (settingName.Equals("ReportType"))
				{
					// Any value other than cash or tournament (in any case) throws, which aborts
					// the constructor. Without a ReportType line, the enum's default value is
					// kept.
					switch (settingValue.ToLower())
					{
					case "cash":
						ReportType = CashTournamentType.Cash;
						continue;
					case "tournament":
						ReportType = CashTournamentType.Tournament;
						continue;
					}
					throw new Exception("Invalid Report type");
				}
				// StatType changes only for the value "Tournament", compared case-insensitively.
				// Any other value leaves it unchanged.
				if (settingName.Equals("Type") && settingValue.Equals("Tournament", StringComparison.OrdinalIgnoreCase))
				{
					StatType = StatTypes.Tournament;
				}
			}
			// A stat preset names no groups; the seat preset lists the position stat, and its results
			// are read per seat.
			if (StatGroups.Count == 0 && StatList.Contains(typeof(StatPosition).FullName))
			{
				StatGroups.Add(typeof(StatPosition).FullName);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ILeakBusterStat GetLeakBusterStat(IStat stat)
		{
			return new LeakBusterStat(stat);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<Tuple<string, List<ILeakBusterStat>>> ProcessPlayerHands(IEnumerable<HM3PlayerHand> hands)
		{
			if (hands == null)
			{
				throw new ArgumentNullException("Player Hands cannot be null");
			}
			// This is a lazy query that is enumerated twice, once by FirstOrDefault and once by
			// the loop, so hands is read twice.
			IEnumerable<HM3PlayerHand> filteredHands = WhereFilteredByReportType(hands);
			HM3PlayerHand firstHand = filteredHands.FirstOrDefault();
			foreach (IStat stat in Stats)
			{
				if (StatDataTypes.Currency == stat.DataType)
				{
					// Currency templates take the currency of the first matching hand. With no
					// matching hands, the fixed fallback value is cast instead.
					stat.CurrencyType = (CurrencyType)((firstHand != null) ? ((int)firstHand.HandCurrency) : (-2));
				}
			}
			// Buckets are keyed by the group string. With no groups every hand gets the key "", so
			// there is one bucket.
			Dictionary<string, List<IStat>> allStats = new Dictionary<string, List<IStat>>();
			foreach (HM3PlayerHand hand in filteredHands)
			{
				AddCurrencyStatsToProcessPlayerHand(hand, allStats);
			}
			// Each clone becomes a LeakBusterStat snapshot. Buckets come out in Dictionary
			// enumeration order, which is not guaranteed to match the order in which hands first
			// created them.
			return allStats.Select((KeyValuePair<string, List<IStat>> kvp) => new Tuple<string, List<ILeakBusterStat>>(kvp.Key, kvp.Value.Select((IStat x) => new LeakBusterStat(x)).ToList<ILeakBusterStat>())).ToList<Tuple<string, List<ILeakBusterStat>>>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddCurrencyStatsToProcessPlayerHand(HM3PlayerHand hand, Dictionary<string, List<IStat>> allStats)
		{
			string key = ProcessCurrencyStat(hand);
			if (!allStats.ContainsKey(key))
			{
				List<IStat> list = new List<IStat>();
				foreach (IStat stat in Stats)
				{
					// Currency is checked only when a bucket is opened. For example, a USD hand
					// opens bucket "" with USD clones, and a later EUR hand in that bucket changes
					// nothing. Once a template is set to Mixed, it stays Mixed.
					if (StatDataTypes.Currency == stat.DataType && stat.CurrencyType != hand.HandCurrency)
					{
						stat.CurrencyType = CurrencyType.Mixed;
					}
					// Each bucket works on its own clones, so the templates in Stats are not fed
					// by the loop below.
					list.Add((IStat)stat.Clone());
				}
				allStats.Add(key, list);
			}
			foreach (IStat item in allStats[key])
			{
				item.ProcessPlayerHand(hand);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ProcessCurrencyStat(HM3PlayerHand handToAddTo)
		{
			if (StatGroups.Count == 0)
			{
				return string.Empty;
			}
			StringBuilder stringBuilder = new StringBuilder();
			foreach (string statGroup in StatGroups)
			{
				int index = StatList.IndexOf(statGroup);
				if (index < 0)
				{
					continue;
				}
				// Here the template group stat, not a bucket clone, processes the hand. Its Value
				// after that call becomes this group's part of the key.
				Stats[index].ProcessPlayerHand(handToAddTo);
				// A separator is added only after some text exists. Values 2 and null give "2|",
				// while null and 3 give "3".
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append("|");
				}
				if (Stats[index].Value != null)
				{
					stringBuilder.Append(Stats[index].Value.ToString());
				}
			}
			return stringBuilder.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEnumerable<HM3PlayerHand> WhereFilteredByReportType(IEnumerable<HM3PlayerHand> playerHandToFilter)
		{
			bool isTournament = ReportType == CashTournamentType.Tournament;
			// ReportType is read once here, when the method runs, not each time the query is
			// enumerated.
			return playerHandToFilter.Where((HM3PlayerHand x) => x.IsTournament == isTournament);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string FullyQualifiedStatName(string statName)
		{
			statName = statName.Trim();
			// "Foo" becomes "SelvoLio.HM3.Foo", the namespace the stat classes stand in; an
			// already-qualified "SelvoLio.HM3.Foo" is kept.
			if (!statName.StartsWith("SelvoLio.HM3."))
			{
				return "SelvoLio.HM3." + statName;
			}
			return statName.Replace("SelvoLio.Stats.", "SelvoLio.Stats.CashStats.");
		}
	}
}
