using System;
using System.Collections.Generic;
using System.Linq;
using HandHistories.Parser.Parsers.Factory;
using LeakBuster;
using LeakBuster.ViewModels;
using LeakCalculation;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using Prism.Unity;
using SelvoLio;
using Unity;
using Xunit;

namespace LeakBuster.Tests.App
{
    [Collection("ServiceLocator")]
    public class StartupContainerTests
    {
        [Fact]
        public void EveryServiceAndViewModelTheBootstrapperRegistersResolvesToItsClass()
        {
            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);
            ContainerConfiguration.RegisterServices(container);
            // Built only where WPF runs (the replayer's timer) or with the stake reference file whose
            // path is hidden (StatTable, the library): checked by their mapping only.
            var notBuiltHere = new[] { typeof(IReplayerViewModel), typeof(IStatLeakFinder), typeof(ILibraryViewModel) };
            var failures = new List<string>();

            foreach (var registration in container.Registrations.Where(r => r.RegisteredType.IsInterface && r.RegisteredType != typeof(IUnityContainer) && r.RegisteredType != typeof(IEventAggregator)))
            {
                Assert.True(registration.RegisteredType.IsAssignableFrom(registration.MappedToType) && !registration.MappedToType.IsAbstract, registration.RegisteredType.Name);
                try
                {
                    if (!notBuiltHere.Contains(registration.RegisteredType))
                        Assert.IsType(registration.MappedToType, container.Resolve(registration.RegisteredType, registration.Name));
                }
                catch (Exception e)
                {
                    failures.Add($"{registration.RegisteredType.Name} '{registration.Name}': {e.GetBaseException().Message}");
                }
            }

            Assert.Empty(failures);
            Assert.Equal(38, container.Registrations.Count(r => r.RegisteredType.IsInterface && r.RegisteredType != typeof(IUnityContainer) && r.RegisteredType != typeof(IEventAggregator)));
            foreach (var type in Enum.GetNames(typeof(SelvoLioType)))
            {
                Assert.NotNull(container.Resolve<ISelvoLio>(type));
                Assert.NotNull(container.Resolve<IHandHistoryParserFactory>(type));
            }
        }
    }
}
