/*
 * Shows the leaks found by an overall analysis as a filterable list and offers actions on them.
 * Refresh passes two delegates to StartAsyncOperation: the first turns each model leak into a
 * LeakViewModel and tallies leaks per importance into a local list and dictionary, and the second
 * reads those locals to set Accuracy, push the tallies into every filter counter and fill Leaks.
 * Leaks is shown through its default collection view, filtered by IsAllowed against the selected
 * filter counter. Changing the selected filter refreshes that view. The commands either raise an
 * interaction request to open a replayer for a hand, or play or open a leak's advice link.
 */
using DeployLX.Licensing.v5;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Log;
using LeakBuster.Common.Utils;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using SelvoLio;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using Prism.Interactivity.InteractionRequest;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Windows.Data;
using App.Media;
using App.Notifications;
using App.ViewModels;
using HandSummaries;
using LeakCounting;
using LeakStatistics;
using NotificationPayloads;
using PayloadArgs;
using PayloadEvents;
using StatExtensions;

namespace OverallAnalysis
{
    internal class OverallAnalysisViewModel : ServiceBackedViewModel<IOverallAnalysisModel>
    {
        #region Public Properties and Fields

        /// <summary>
        /// Resolved from the service locator in the constructor and used only to publish video
        /// playback in ViewAdviceLink.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        public InteractionRequest<INotification> OpenReplayerRequest { get; private set; }

        public override WorkspaceType WorkspaceType => WorkspaceType.OverallAnalysis;

        private LeakCounter _selectedLeakImportanceFilter;

        public LeakCounter SelectedLeakImportanceFilter
        {
            get { return _selectedLeakImportanceFilter; }
            set
            {
                // Refreshes the view only on a real change, so assigning the same counter again
                // does not re-run the filter.
                if (_selectedLeakImportanceFilter != value)
                {
                    this.RaiseAndSetIfChanged(ref _selectedLeakImportanceFilter, value);
                    // Null-conditional because the view exists only once Leaks has been assigned.
                    LeaksCollectionView?.Refresh();
                }
            }
        }

        /// <summary>
        /// One counter for each LeakImportanceFilter value except RecentBigPots, in enum order;
        /// Refresh falls back to the first one when nothing is selected.
        /// </summary>
        private readonly ObservableCollection<LeakCounter>
            _leakImportanceFilters = new ObservableCollection<LeakCounter>(Enum
                .GetValues(typeof(LeakImportanceFilter))
                .Cast<LeakImportanceFilter>().Where(x => x != LeakImportanceFilter.RecentBigPots)
                .Select(x => new LeakCounter(x)));

        public ObservableCollection<LeakCounter> LeakImportanceFilters =>
            _leakImportanceFilters;

        private ObservableCollection<LeakViewModel> _leaks;

        public ObservableCollection<LeakViewModel> Leaks
        {
            get { return _leaks; }
            private set
            {
                this.RaiseAndSetIfChanged(ref _leaks, value);

                //Create a filter for the collectionview with LeaksCollectionView
                CollectionView LeaksViewCollection = (CollectionView)CollectionViewSource.GetDefaultView(_leaks);

                // Every later Refresh of this view re-runs IsAllowed on each item, so a filter
                // change needs no rebuild of the list.
                LeaksViewCollection.Filter = IsAllowed;
        
                LeaksCollectionView = LeaksViewCollection;
            }
        }
    
        private CollectionView _LeaksCollectionView;
        public CollectionView LeaksCollectionView
        {
            get { return _LeaksCollectionView; }
            private set { this.RaiseAndSetIfChanged(ref _LeaksCollectionView, value); }
        }

        private int _Accuracy;

        public int Accuracy
        {
            get { return _Accuracy; }
            private set
            {
                this.RaiseAndSetIfChanged(ref _Accuracy, value);
            }
        }

#endregion

#region Commands

        public ReactiveCommand<HandSummary, Unit> OpenReplayerCommand { get; private set; }
        public ReactiveCommand<LeakViewModel, Unit> ViewAdviceLinkCommand { get; private set; }

    #endregion

        #region Construction

        public OverallAnalysisViewModel()
        {
            // Services
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            // View control
            Leaks = new ObservableCollection<LeakViewModel>();

            // Runs after Leaks is assigned, so the filtered view already exists when the commands
            // are created.
            Initialize();
        }

        private void Initialize()
        {
            OpenReplayerRequest = new InteractionRequest<INotification>();

            InitialiseCommands();
        }

        private void InitialiseCommands()
        {
            // Each command forwards its parameter to a private method below.
            OpenReplayerCommand = ReactiveCommand.Create<HandSummary>(a => { OpenReplayer(a); });
            ViewAdviceLinkCommand = ReactiveCommand.Create<LeakViewModel>(a => { ViewAdviceLink(a); });
        }

        private void OpenReplayer(HandSummary a)
        {
            // The hand is wrapped in a notification payload and handed to whoever handles
            // OpenReplayerRequest.
            AlertNotification model = new AlertNotification(new NotificationPayload(a.Hand));
            OpenReplayerRequest.Raise(model);
        }

#endregion Construction

#region Overrides

        public override void Refresh()
        {
            // Keeps an existing selection and otherwise picks the first filter; assigning the same
            // counter causes no view refresh.
            SelectedLeakImportanceFilter = SelectedLeakImportanceFilter ?? LeakImportanceFilters.FirstOrDefault();

            // Counts are cleared first because the completion step adds to them, and they would
            // otherwise pile up across refreshes.
            LeakImportanceFilters.ForEach(x => x.Reset());

            Leaks.Clear();

            var leaks = new List<LeakViewModel>();

            // Seeded with every LeakImportance at zero, so the increment below never meets a
            // missing key.
            Dictionary<LeakImportance, int> dicImportance = ((LeakImportance[])Enum.GetValues(typeof(LeakImportance))).ToDictionary(x => x, x=>0);

            StartAsyncOperation(() =>
            {
                var leakModels = Model.GetLeaks();
                LogProvider.Log.Info(string.Format("Building Leaks # {0}", leakModels.Count()));
                // Leak numbers start at 1 and follow the order GetLeaks returns.
                int leakNo = 1;
                foreach (Leak leak in leakModels)
                {
                    LeakViewModel leakModel = new LeakViewModel
                    {
                        LeakName = leak.Name,
                        Advice = leak.GetFullAdvice(),
                        Score = leak.Score,
                        StepNo = leak.StepNumber,
                        LeakNo = leakNo++,
                        Importance = leak.Importance,
                        AdviceButtonLink = leak.AdviceLink,
                        AdviceLinkTitle = leak.AdviceLinkTitle.GetText(),
                        Hands = new ObservableCollection<HandSummary>(leak.CachedHands.Select(x => new HandSummary(x)))
                    };

                    var statLeak = leak as StatLeak;  //Was it a statLeak

                    // Stat leaks get a graph; the scale runs from Value to the To of the last High
                    // range, so Value 20 with a last High To of 60 gives 40.
                    if (statLeak != null)
                    {
                        leakModel.IsStatLeak = true;
                        leakModel.Value = statLeak.Value;
                        //We need the To value for the highest value range
                        leakModel.SetScale(statLeak.High.Last().To - statLeak.Value);
                        leakModel.SetLowRanges(statLeak.Low);
                        leakModel.SetIdealRanges(statLeak.Ideal);
                        leakModel.SetHighRanges(statLeak.High);
                        leakModel.SetZoomCapped(DerivedStatExtensions.IsDerived(statLeak.Stat));

                        // A stat leak with no advice text opens in graph mode.
                        if (string.IsNullOrEmpty(leakModel.Advice))
                        {
                            leakModel.ViewMode = LeakViewMode.Graph;
                        }
                    }
                    else
                    {
                        // Other leaks take as value the sum of NetWon over their hands, which is 0
                        // for a leak with no hands.
                        leakModel.Value = (double)leakModel.Hands.Sum(x => x.NetWon);
                    }

                    leaks.Add(leakModel);

                    dicImportance[leak.Importance]++;
                }
            }, () =>
            {
                // Runs after the first delegate and reads the leaks list and importance tallies
                // that it filled; every filter counter receives the count for every importance.
                Accuracy = Model.CalculateAccuracy();
                //Update that count of flagged leaks in the overall filters
                dicImportance.ForEach(cnt => LeakImportanceFilters.ForEach(x => x.AddCount(cnt.Key, cnt.Value)));

                //Add the leaks
                Leaks.AddRange(leaks);
            });
        }

#endregion Overrides

        #region Private Methods

        /// <summary>
        /// The view's filter predicate: items that are not LeakViewModel are hidden, and the rest
        /// are kept when the selected counter matches their importance.
        /// </summary>
        private bool IsAllowed(object a)
        {
            LeakViewModel i = a as LeakViewModel;

            if (i == null)
            {
                return false;
            }

            return SelectedLeakImportanceFilter.Matches(i.Importance);
        }

        private void ViewAdviceLink(LeakViewModel a)
        {
            // Video links are published as a message notification carrying a media source, titled
            // with the link title or, when that is empty, the leak name.
            if (a.IsVideoLink)
            {
                string title = string.IsNullOrEmpty(a.AdviceLinkTitle) ? a.LeakName : a.AdviceLinkTitle;

                MediaSource source = new MediaSource(a.AdviceButtonLink);
                MessageNotification playLeakVideo = new MessageNotification(title, source);

                _eventAggregator.GetEvent<PayloadEvent>().Publish(new PayloadEventArgs(playLeakVideo));
            }
            else
            {
                // Any link that is not a video is opened in the browser.
                BrowserHelper.OpenLinkInBrowser(a.AdviceButtonLink);
            }
        }

        #endregion
    }
}
