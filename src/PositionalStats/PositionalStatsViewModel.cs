/*
 * Lists stat leaks for one table position and lets the user open advice for a selected stat.
 * Setting Position triggers Refresh, which clears Stats, loads leaks from the report model in a
 * background operation, maps them to StatDetail rows and adds those rows when the operation
 * completes. ViewAdviceLinkCommand can run only while the selected stat has a non-empty link.
 * Running it either publishes a video dialog through the event aggregator or opens the link in a
 * browser.
 */
using StatReports;
using LeakBuster.Common.Utils;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using ReactiveUI;
using App.Media;
using App.ViewModels;
using PayloadArgs;
using PayloadEvents;

namespace PositionalStats
{
    class PositionalStatsViewModel : ServiceBackedViewModel<IPositionalStatsModel>
    {
        private readonly IEventAggregator _eventAggregator;

        private System.Collections.ObjectModel.ObservableCollection<StatDetail> _stats;
        private StatDetail _selectedStat;

        /// <summary>
        /// Starts at SB, which is the first entry of the position list.
        /// </summary>
        private Position _position = Position.SB;

        private readonly System.Collections.ObjectModel.ObservableCollection<Position> _positions =
            new System.Collections.ObjectModel.ObservableCollection<Position>(new[] { Position.SB, Position.BB, Position.EP, Position.MP, Position.CO, Position.BTN });

        private ReactiveCommand _viewAdviceLinkCommand;

        public PositionalStatsViewModel()
        {
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();

            var viewLinkButtonVisible = this.WhenAny(x => x.SelectedStat, x => x.Value != null && !string.IsNullOrEmpty(x.Value.ViewButtonLink));
            // The command's can-execute comes from the link-visibility observable, so
            // ViewAdviceLink can read SelectedStat without a null check.
            ViewAdviceLinkCommand = ReactiveCommand.Create(() => ViewAdviceLink(), viewLinkButtonVisible);
        }

        public override WorkspaceType WorkspaceType => WorkspaceType.PositionalStats;

        public System.Collections.ObjectModel.ObservableCollection<StatDetail> Stats
        {
            get { return _stats; }
            private set { this.RaiseAndSetIfChanged(ref _stats, value); }
        }

        public StatDetail SelectedStat
        {
            get { return _selectedStat; }
            set { this.RaiseAndSetIfChanged(ref _selectedStat, value); }
        }

        public Position Position
        {
            get => _position;
            set
            {
                // Refresh runs after every assignment, because the result of RaiseAndSetIfChanged
                // is ignored, so setting the same position reloads the list.
                this.RaiseAndSetIfChanged(ref _position, value);
                Refresh();
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<Position> Positions => _positions;

        public ReactiveCommand ViewAdviceLinkCommand
        {
            get { return _viewAdviceLinkCommand; }
            private set { _viewAdviceLinkCommand = value; }
        }

        public override void Refresh()
        {
            if (Stats == null)
                Stats = new System.Collections.ObjectModel.ObservableCollection<StatDetail>();
            // The old rows are cleared at once, so they are not left showing while leaks for the
            // new position load.
            Stats.Clear();

            // Written by the background step and read by the completion step, which adds nothing
            // if it is still null.
            List<StatDetail> stats = null;
            StartAsyncOperation(() =>
            {
                //Background process / method
                var leaks = ServiceLocator.Current.GetInstance<PlayerReports.IReportModel>().GetStatLeaks(Position);
                // Each leak is paired with its GetFullAdvice text, so the button shows only when
                // both the link and the advice are non-empty.
                stats = leaks.Select(leak => new { leak, advice = leak.GetFullAdvice() }).Select(a => new StatDetail
                {
                    Stat = a.leak.Stat,
                    StatValue = a.leak.Value,
                    RangeLow = a.leak.RangeLow,
                    RangeHigh = a.leak.RangeHigh,
                    Score = a.leak.Score,
                    Position = Position,
                    Advice = a.leak.GetFullAdvice(),
                    IsViewButtonVisible = !string.IsNullOrEmpty(a.leak.AdviceLink) && !string.IsNullOrEmpty(a.advice),
                    ViewButtonLink = a.leak.AdviceLink,
                    AdviceLinkTitle = a.leak.AdviceLinkTitle.GetText()
                }).ToList();
            }, () =>
            {
                //operation complete
                if (stats != null)
                    Stats.AddRange(stats);
            });
        }

        private void ViewAdviceLink()
        {
            // Video links open in a media dialog sent as an event payload; any other link goes to
            // the browser.
            if(SelectedStat.IsVideoLink)
            {
                var content = new MediaSource(SelectedStat.ViewButtonLink);
                var videoDialog = new MessageNotification(SelectedStat.AdviceLinkTitle, content);
                _eventAggregator.GetEvent<PayloadEvent>().Publish(new PayloadEventArgs(videoDialog));
            }
            else
                BrowserHelper.OpenLinkInBrowser(SelectedStat.ViewButtonLink);
        }
    }
}
