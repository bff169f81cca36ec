/*
 * Edits a settings model loaded from an ISettingsStore and saves it on command. It flags in the
 * shared SettingsDialogState whether the repository type changed. The bound properties write
 * straight into the loaded model, so nothing is saved until Save runs. Configure must receive a
 * SettingsDialogState before Save runs, because Save writes the dirty flag into it.
 */
using System.Reactive;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using LeakBuster.Common.Log;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using SelvoLio;
using ReactiveUI;
using SettingsStorage;
using SignalArgs;
using SignalEvents;

namespace SettingsDialog {
    class SettingsViewModel : WindowViewModelBase<SettingsViewModel>, ISettingsViewModel {
        private readonly ISettingsStore _settingsStore;
        private SettingsModel _settings;
        private SettingsDialogState _settingsConfiguration;
        public ReactiveCommand<Unit, Unit> SaveCommand { get; private set; }
        public ReactiveCommand<Unit, Unit> SendLogsCommand { get; private set; }
        /// <summary>
        /// Setting an equal value returns early, so no change notification is raised.
        /// </summary>
        public SelvoLioType RepositoryType { get => _settings.RepositoryType; set { if (_settings.RepositoryType == value) return; _settings.RepositoryType = value; this.RaisePropertyChanged("RepositoryType"); } }
        public bool HudEnabled { get => _settings.HudEnabled; set { if (_settings.HudEnabled == value) return; _settings.HudEnabled = value; this.RaisePropertyChanged("HudEnabled"); } }

        public bool AutomaticUpdatingEnabled { get => _settings.AutomaticUpdatingEnabled; set { if (_settings.AutomaticUpdatingEnabled == value) return; _settings.AutomaticUpdatingEnabled = value; this.RaisePropertyChanged(nameof(AutomaticUpdatingEnabled)); } }

        public SettingsViewModel() {
            // The store is resolved through the service locator, so it must be registered before
            // this view model is built.
            _settingsStore = ServiceLocator.Current.GetInstance<ISettingsStore>();
            Initialize();
        }

        private void Initialize() {
            _settings = _settingsStore.Load();
            InitCommands();
        }

        private void InitCommands() {
            SaveCommand = ReactiveCommand.Create(OnsaveCommand);
            // Publishes a SignalEvent with empty arguments; whoever subscribes does the actual log
            // sending.
            SendLogsCommand = ReactiveCommand.Create(() => ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<SignalEvent>().Publish(new SignalEventArgs()));
        }

        private void OnsaveCommand() {
            // The store is read again before saving so the comparison sees the type saved last
            // time; after Save it would always match the new value.
            var previousRepositoryType = _settingsStore.Load().RepositoryType;
            _settingsConfiguration.SetDirty(previousRepositoryType != RepositoryType);
            _settingsStore.Save(_settings);
            if (_settingsConfiguration.IsDirty()) {
                LogProvider.Log.Info(this, $"Saving RepositoryType from {previousRepositoryType} to {RepositoryType}");
            }
            this.OnClosed();
        }

        public override void Configure(object parameter) {
            _settingsConfiguration = parameter as SettingsDialogState;
            OnInitialized();
        }
    }
}
