using App.Media;
using GeneralStats;
using LeakBuster.Common.Resources;
using LeakBuster.Models;
using Microsoft.Practices.ServiceLocation;
using PayloadEvents;
using Prism.Events;
using Prism.Unity;
using StatReports;
using Unity;
using Xunit;

namespace LeakBuster.Tests.App
{
    [Collection("ServiceLocator")]
    public class VideoLinkTests
    {
        // The video window (VideoPlayer view, VideoPlayerViewModel, the FFME element) is WPF and cannot be
        // built on Linux; this runs the program up to the request that window is opened with.
        [Fact]
        public void StatsVideoFileOpensThePlayerUnderItsTitleAndAWebPageDoesNot()
        {
            ResourceRegistrator.Initialization();
            IUnityContainer container = new UnityContainer();
            var events = new EventAggregator();
            container.RegisterInstance<IEventAggregator>(events);
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);
            ContainerConfiguration.RegisterServices(container);
            MessageNotification request = null;
            events.GetEvent<PayloadEvent>().Subscribe(e => request = e.GetPayload());
            var general = new GeneralStatsViewModel();
            general.SelectedStat = new StatDetail { Stat = Stat.PFR, ViewButtonLink = "https://videos.example/pfr.mp4?t=1", AdviceLinkTitle = "Raising first in" };
            var page = new StatDetail { Stat = Stat.PFR, ViewButtonLink = "https://youtu.be/D5qOpifqe5c", AdviceLinkTitle = "Raising first in" };

            ((System.Windows.Input.ICommand)general.ViewAdviceLinkCommand).Execute(null);

            // What MainWindow's ShowViewModelAction hands to VideoPlayerViewModel.Configure (its VideoUrl
            // is the FFME element's Source) and the title of that window.
            Assert.Equal("Raising first in", request.Title);
            Assert.Equal("https://videos.example/pfr.mp4?t=1", ((MediaSource)request.Content).VideoUrl);
            Assert.False(page.IsVideoLink);                      // goes to the browser
            Assert.Equal("Raising first in", page.ViewButtonText);
        }
    }
}
