/*
 * Builds the rows of a leak-statistics list from the report model and lets the user open the
 * advice linked to the selected row. The constructor ties the advice command's enabled state to
 * the current selection. Refresh empties the existing collection and passes two delegates to
 * StartAsyncOperation: the first builds the rows into a local list and the second adds that list
 * to Stats. Opening advice either publishes a media notification through the event aggregator or
 * opens the link in a browser, depending on the selected row.
 */
using System.Collections.Generic;
using SelvoLio;
using Prism.Mvvm;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using LeakBuster.Common;
using LeakBuster.Common.Utils;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using App.Media;
using App.ViewModels;
using PayloadArgs;
using PayloadEvents;
using StatReports;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using ReactiveUI;
using Position = LeakBuster.Models.Position;

namespace GeneralStats
{
    class GeneralStatsViewModel : ServiceBackedViewModel<IGeneralStatsModel>
    {
        readonly IEventAggregator _eventAggregator;
        ObservableCollection<StatDetail> _stats;

        public GeneralStatsViewModel()
            : base()
        {
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

            // Re-evaluated each time SelectedStat changes; it is true only when a row is selected
            // and that row has a non-empty ViewButtonLink, which keeps OnViewAdviceRequested from
            // running with no selection.
            var canViewAdvice = this.WhenAny(x => x.SelectedStat, x
                => x.Value != null && !string.IsNullOrEmpty(x.Value.ViewButtonLink));

            ViewAdviceLinkCommand = ReactiveCommand.Create(OnViewAdviceRequested,
                                                           canViewAdvice);
        }

        public override WorkspaceType WorkspaceType
        {
            get { return WorkspaceType.GeneralStats; }
        }

        public ObservableCollection<StatDetail> Stats
        {
            get { return _stats; }
            private set { this.RaiseAndSetIfChanged(ref _stats, value); }
        }

        StatDetail _selectedStat;
        public StatDetail SelectedStat
        {
            get { return _selectedStat; }
            set { this.RaiseAndSetIfChanged(ref _selectedStat, value); }
        }

        public ReactiveCommand ViewAdviceLinkCommand { get; private set; }

        public override void Refresh()
        {
            // The collection is created on the first refresh and reused afterwards, so bindings
            // keep the same instance, which is cleared before the reload.
            if (Stats == null)
            {
                Stats = new ObservableCollection<StatDetail>();
            }
            Stats.Clear();

            // Shared by both delegates below; if the first never assigns it, the null check in the
            // second leaves Stats empty.
            List<StatDetail> stats = null;

            StartAsyncOperation(
                () =>
                    {
                        var leakRanker = ServiceLocator.Current.GetInstance<PlayerReports.IReportModel>();
                        var leaks = leakRanker.GetStatLeaks();
                        // Each leak's full advice is computed once and reused both as the Advice
                        // text and in the visibility test, which requires both a non-empty link
                        // and non-empty advice.
                        stats = leaks
                            .Select(leak => new { leak, advice = leak.GetFullAdvice() })
                            .Select(a => new StatDetail()
                                             {
                                                 Stat = a.leak.Stat,
                                                 StatValue = a.leak.Value,
                                                 RangeLow = a.leak.RangeLow,
                                                 RangeHigh = a.leak.RangeHigh,
                                                 Score = a.leak.Score,
                                                 Advice = a.advice,
                                                 IsViewButtonVisible = !string.IsNullOrEmpty(a.leak.AdviceLink)
                                                                       && !string.IsNullOrEmpty(a.advice),
                                                 ViewButtonLink = a.leak.AdviceLink,
                                                 AdviceLinkTitle = a.leak.AdviceLinkTitle.GetText()
                                             }).ToList();
                    }, 
                ()=>
                    {
                        if (stats != null)
                        {
                            Stats.AddRange(stats);
                        }
                    }
            );
            
        }

        /// <summary>
        /// Relies on the command's can-execute condition for a non-null SelectedStat with a link;
        /// IsVideoLink chooses between publishing a PayloadEvent for in-app media and handing the
        /// link to the browser helper.
        /// </summary>
        void OnViewAdviceRequested()
        {
            if (SelectedStat.IsVideoLink)
            {
                var request = new MediaSource(SelectedStat.ViewButtonLink);
                var notification = new MessageNotification(SelectedStat.AdviceLinkTitle, request);
                _eventAggregator.GetEvent<PayloadEvent>().Publish(new PayloadEventArgs(notification));
            }
            else
            {
                BrowserHelper.OpenLinkInBrowser(SelectedStat.ViewButtonLink);
            }
        }
    }
}
