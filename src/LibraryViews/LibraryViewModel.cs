/*
 * Builds a library of advice videos and text modules for a WPF window, then opens the item the
 * user picks. The constructor resolves its services through the service locator, reads the current
 * table type and fills three observable lists: Videos and Modules from per-stake statistics plus a
 * fixed set of entries, and FiltersVideos from the cold-call filter's lookup strings. A licence
 * check then sets each item's IsEnabled flag and the selected filter item. OpenLinkCommand sends a
 * video link to the event aggregator as a media payload and opens any other link in the browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Prism.Events;
using Prism.Mvvm;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using Microsoft.Practices.ServiceLocation;
using ReactiveUI;
using LeakBuster.Common.Extensions;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Utils;
using App.Media;
using PayloadEvents;
using PayloadArgs;
using PokerLeakFilters;
using Localization;

namespace LibraryViews
{
    internal class LibraryViewModel : WindowViewModelBase<LibraryViewModel>, ILibraryViewModel
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly TableType _tableType;

        /// <summary>
        /// Videos holds links that IsVideoLink accepts and Modules holds the rest; all three lists
        /// are filled once, in the constructor.
        /// </summary>
        private readonly ObservableCollection<LibraryItem> _videos;
        private readonly ObservableCollection<LibraryItem> _modules;
        private readonly ObservableCollection<LibraryItem> _filtersVideos;

        private LibraryItem _selectedFiltersVideo;

        public LibraryViewModel()
        {
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            var tableTypeService = ServiceLocator.Current.GetInstance<FilterContracts.IDateHandFilter>();
            _tableType = tableTypeService.GetCurrentGameType();

            _videos = new ObservableCollection<LibraryItem>();

            _modules = new ObservableCollection<LibraryItem>();

            _filtersVideos = new ObservableCollection<LibraryItem>();

            // The command passes the clicked item, which may be null; OnOpenLink ignores null
            // items and empty links.
            OpenLinkCommand = ReactiveCommand.Create<LibraryItem>(OnOpenLink);

            ReCreateLibrary();
        }

        private void ReCreateLibrary()
        {
            var sts = ConfigStore.LoadStakeStats(false, MostPlayedStakeLevel.HigherThanNL25);

            // Tracks links already placed so that a tag shared by several stakes yields one item;
            // for example, two stakes with the same VideoTag produce a single entry.
            var added = new HashSet<string>();

            foreach (var statistics in sts.Values)
            {
                if (!string.IsNullOrEmpty(statistics.VideoTag) && !added.Contains(statistics.VideoTag))
                {
                    var entry = new LibraryItem() {Link = statistics.VideoTag, Text = statistics.Naming()};

                    if (StringExtensions.IsVideoLink(statistics.VideoTag))
                    {
                        Videos.Add(entry);
                    }
                    else
                    {
                        Modules.Add(entry);
                    }

                    added.Add(statistics.VideoTag);
                }

                // The second tag is checked against the same set, so it is dropped when it equals
                // this stake's first tag or any earlier tag.
                if (!string.IsNullOrEmpty(statistics.VideoTag2) && !added.Contains(statistics.VideoTag2))
                {
                    var entry = new LibraryItem() { Link = statistics.VideoTag2, Text = statistics.Naming2() };

                    if (StringExtensions.IsVideoLink(statistics.VideoTag2))
                    {
                        Videos.Add(entry);
                    }
                    else
                    {
                        Modules.Add(entry);
                    }

                    added.Add(statistics.VideoTag2);
                }
            }

            // Special entries bypass the added set, so a link already taken from the statistics
            // would appear twice. All lists must be filled before the recalculation step, because
            // it only touches items that exist when it runs.
            CreateSpecialEntries();

            CreatePlayerTypeFiltersEntries();

            RecalculateEnabledEntriesAndSelections();
        }

        private void CreateSpecialEntries()
        {
            // Dictionary.Add throws on a repeated key, so every link here must be distinct.
            var dict = new Dictionary<string, string>();

            dict.Add("https://www.youtube.com/watch?v=Pc3aozyUHs4", Advice.AdviceTexts.TwoSeatsChasing());
            dict.Add("https://www.youtube.com/watch?v=UsLp2G3up0U", Advice.AdviceTexts.WhyScalePenalty());
            dict.Add("https://youtu.be/dhIoBuI5SnU", Advice.AdviceTexts.BustVsCheck_3BPlayer());
            dict.Add("https://youtu.be/0VEk3wQryTQ", Advice.AdviceTexts.OpeningTraps());
            dict.Add("https://youtu.be/lEzFDwLvN_Y", Advice.AdviceTexts.RaisesAfterSqueeze());
            dict.Add("https://youtu.be/YNUtXEX8FOQ", Advice.AdviceTexts.HHTSP());
            dict.Add("https://youtu.be/itdoFXD0F5o", Advice.AdviceTexts.WhoIsSteve());
            dict.Add("https://youtu.be/ZK7IjVThNc0", Advice.AdviceTexts.LagBetOnNut());
            dict.Add("https://youtu.be/l6DFcpkGdk8", Advice.AdviceTexts.LagBetOnTurn());

            foreach (var entry in dict)
            {
                Videos.Add(new LibraryItem() { Link = entry.Key, Text = entry.Value });
            }
        }

        private void CreatePlayerTypeFiltersEntries()
        {
            for (int i = 0; i < ColdCallLeakFilter.LookupStrings.Length; i++)
            {
                // Link comes from the one-based position, so the first lookup string, at index 0,
                // gets FormatSpotLabel(1).
                FiltersVideos.Add(new LibraryItem() { Link = ColdCallLeakFilter.FormatSpotLabel(i + 1), Text = ColdCallLeakFilter.LookupStrings[i] });
            }

            // Null when the lookup table is empty.
            SelectedFiltersVideo = FiltersVideos.FirstOrDefault();
        }

        private void RecalculateEnabledEntriesAndSelections()
        {
            var licenseService = ServiceLocator.Current.GetInstance<LicenseChecks.ILicenseService>();

            // An activated, non-trial licence enables every item and keeps the selection made in
            // CreatePlayerTypeFiltersEntries.
            if (!licenseService.IsTrial && licenseService.IsActivated())
            {
                var allEntries = Videos.Concat(Modules).Concat(FiltersVideos);

                allEntries.ForEach(x => x.IsEnabled = true);
            }
            else
            {
                var manager = ServiceLocator.Current.GetInstance<PlayerReports.IReportModel>();

                // Otherwise an item is enabled only if its Link exactly equals the advice link of
                // some leak in the report model. The set uses the default, case-sensitive string
                // comparer.
                var links = new HashSet<string>(manager.Leaks.Select(x => x.AdviceLink).Distinct());
                
                var allEntries = Videos.Concat(Modules).Concat(FiltersVideos);

                allEntries.ForEach(x => x.IsEnabled = links.Contains(x.Link));

                // Selection moves to the first enabled filter item, or to null when none is
                // enabled.
                SelectedFiltersVideo = FiltersVideos.FirstOrDefault(x => x.IsEnabled);
            }
        }

        public ObservableCollection<LibraryItem> Videos => _videos;
        public ObservableCollection<LibraryItem> Modules => _modules;
        public ObservableCollection<LibraryItem> FiltersVideos => _filtersVideos;

        public LibraryItem SelectedFiltersVideo
        {
            get => _selectedFiltersVideo;
            // Notifies the view only when the value actually changes.
            set => this.RaiseAndSetIfChanged(ref _selectedFiltersVideo, value);
        }

        public ReactiveCommand OpenLinkCommand { get; private set; }

        public override void Configure(object configuration)
        {

        }

        private void OnOpenLink(LibraryItem selectedFiltersVideo)
        {
            if ( selectedFiltersVideo == null || string.IsNullOrEmpty(selectedFiltersVideo.Link) )
            {
                return;
            }

            // Video links stay inside the app: a notification titled with the item's text is
            // published for a subscriber to play.
            if (selectedFiltersVideo.Link.IsVideoLink())
            {
                var source = new MediaSource(selectedFiltersVideo.Link);

                var vs = new MessageNotification(selectedFiltersVideo.Text, source);

                _eventAggregator.GetEvent<PayloadEvent>().Publish(new PayloadEventArgs(vs));
            }
            else
            {
                // For every table type except ShortHanded, this one link is swapped for a
                // text-document link. The swap writes to the item's own Link, so it persists for
                // later clicks.
                if (_tableType != TableType.ShortHanded && selectedFiltersVideo.Link == "https://youtu.be/D5qOpifqe5c")
                {
                    selectedFiltersVideo.Link = "https://raw.githubusercontent.com/BraviZo/github/master/%25%25%25%E7%8E%A9%E6%B3%95%E9%9B%86%E9%94%A6_1.17.21/7_2_%E5%85%AC%E5%BC%80%E8%AF%AD%E6%9D%A1%E8%A1%A8/%E4%B8%80%E9%98%9F6-MAX%E5%BA%94%E6%8E%A7%E5%A4%87%E6%B3%A8.txt";
                }

                BrowserHelper.OpenLinkInBrowser(selectedFiltersVideo.Link);
            }
        }

        /// <summary>
        /// Bindable row for one library entry; each setter raises change notification only when the
        /// value differs.
        /// </summary>
        public class LibraryItem : BindableBase
        {
            private string _text;
            private string _link;
            private bool _isEnabled;

            public string Text
            {
                get => _text;
                set => SetProperty(ref _text, value);
            }

            public string Link
            {
                get => _link;
                set => SetProperty(ref _link, value);
            }

            public bool IsEnabled
            {
                get => _isEnabled;
                set => SetProperty(ref _isEnabled, value);
            }
        }

    }
}
