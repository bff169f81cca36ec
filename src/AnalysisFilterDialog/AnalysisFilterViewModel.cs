/*
 * Backs a dialog that edits the date and hand filter held by the IDateHandFilter resolved from the
 * service locator. The constructor copies each filter value into change-notifying properties, so
 * the view edits a copy rather than the filter itself. Apply writes all values back to the
 * instance the locator returns at that moment, marks the DialogOutcome given to Configure as
 * confirmed and closes; Cancel closes without writing anything. Configure must therefore have been
 * called with a DialogOutcome before Apply runs.
 */
using System;
using System.Linq;
using System.Windows;
using DialogResults;
using FilterContracts;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.ViewModels;
using SelvoLio;
using Microsoft.Practices.ServiceLocation;
using ReactiveUI;

namespace AnalysisFilterDialog
{
    internal class AnalysisFilterViewModel : WindowViewModelBase<AnalysisFilterViewModel>, IAnalysisFilterViewModel
    {
        #region Fields
        /// <summary>
        /// Outcome object supplied through Configure; Apply sets its confirmed flag, the only
        /// result this view model reports besides the filter values themselves.
        /// </summary>
        private DialogOutcome _Configurator;
        private GameType _GameType;
        private AnalysisFilterDateDesignation _DateDesignation;
        private AnalysisFilterLastDesignation _LastDesignation;
        /// <summary>
        /// Choices offered for LastDesignation, filled once with every
        /// AnalysisFilterLastDesignation value in the constructor; its setter raises no change
        /// notification.
        /// </summary>
        private ReactiveList<AnalysisFilterLastDesignation> _LastDesignations;
        private DateTime _SpecificMonth;
        private DateTime _SpecificDay;
        private DateTime _After;
        private DateTime _Before;
        private DateTime _BetweenFrom;
        private DateTime _BetweenTo;
        private int _Last;
        private int _Offset;
        #endregion

        #region Constructors
        public AnalysisFilterViewModel()
        {
            this._LastDesignations = new ReactiveList<AnalysisFilterLastDesignation>();
            this.InitializeViewModel();
        }
        #endregion

        #region Properties
        public GameType GameType
        {
            get => this._GameType;
            // RaiseAndSetIfChanged stores the value and raises PropertyChanged only when it
            // differs from the current one; each editable property below works the same way.
            set => this.RaiseAndSetIfChanged(ref this._GameType, value);
        }
        public AnalysisFilterDateDesignation DateDesignation
        {
            get => this._DateDesignation;
            set => this.RaiseAndSetIfChanged(ref this._DateDesignation, value);
        }
        public AnalysisFilterLastDesignation LastDesignation
        {
            get => this._LastDesignation;
            set => this.RaiseAndSetIfChanged(ref this._LastDesignation, value);
        }
        public ReactiveList<AnalysisFilterLastDesignation> LastDesignations
        {
            get => this._LastDesignations;
            private set => this._LastDesignations = value;
        }
        public DateTime SpecificMonth
        {
            get => this._SpecificMonth;
            set => this.RaiseAndSetIfChanged(ref this._SpecificMonth, value);
        }
        public DateTime SpecificDay
        {
            get => this._SpecificDay;
            set => this.RaiseAndSetIfChanged(ref this._SpecificDay, value);
        }
        public DateTime After
        {
            get => this._After;
            set => this.RaiseAndSetIfChanged(ref this._After, value);
        }
        public DateTime Before
        {
            get => this._Before;
            set => this.RaiseAndSetIfChanged(ref this._Before, value);
        }
        public DateTime BetweenFrom
        {
            get => this._BetweenFrom;
            set => this.RaiseAndSetIfChanged(ref this._BetweenFrom, value);
        }
        public DateTime BetweenTo
        {
            get => this._BetweenTo;
            set => this.RaiseAndSetIfChanged(ref this._BetweenTo, value);
        }
        public int Last
        {
            get => this._Last;
            set => this.RaiseAndSetIfChanged(ref this._Last, value);
        }
        public int Offset
        {
            get => this._Offset;
            set => this.RaiseAndSetIfChanged(ref this._Offset, value);
        }
        #endregion

        #region Commands
        public ReactiveCommand ApplyCommand { get; private set; }
        public ReactiveCommand CancelCommand { get; private set; }
        #endregion

        #region Overrides of WindowViewModelBase<AnalysisFilterViewModel>
        public override void Configure(object configuration)
        {
            // Any other configuration type is ignored, leaving the previous outcome reference in
            // place.
            if (!(configuration is DialogOutcome configurableView))
                return;

            this._Configurator = configurableView;
        }
        #endregion

        #region Private Methods
        private void InitializeViewModel()
        {
            // Filled before LastDesignation is assigned below, so the list already holds every
            // enum value when the current selection is set.
            this.LastDesignations.AddRange(Enum.GetValues(typeof(AnalysisFilterLastDesignation)).Cast<AnalysisFilterLastDesignation>());

            // Values are read here only once; later changes to the filter object are not picked up
            // by this dialog.
            var currentFilter = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            this.GameType = currentFilter.GameType;
            this.DateDesignation = currentFilter.DateDesignation;
            this.LastDesignation = currentFilter.LastDesignation;

            this.SpecificMonth = currentFilter.SpecificMonth;
            this.SpecificDay = currentFilter.SpecificDay;
            this.After = currentFilter.After;
            this.Before = currentFilter.Before;
            this.BetweenFrom = currentFilter.BetweenFrom;
            this.BetweenTo = currentFilter.BetweenTo;
            this.Last = currentFilter.Last;
            this.Offset = currentFilter.Offset;

            // Commands are created after the properties are loaded, and OnInitialized is called
            // last, once the view model is fully set up.
            this.InitializeCommands();

            this.OnInitialized();
        }
        private void InitializeCommands()
        {
            this.ApplyCommand = ReactiveCommand.Create(this.OnApply);
            this.CancelCommand = ReactiveCommand.Create(this.OnCancel);
        }
        /// <summary>
        /// Mirror of the copy in InitializeViewModel: each of the eleven edited values is written
        /// back as is, so for example a BetweenFrom later than BetweenTo is stored unchanged.
        /// </summary>
        private void UpdateCurrentFilter()
        {
            var currentFilter = ServiceLocator.Current.GetInstance<IDateHandFilter>();
            currentFilter.GameType = this.GameType;
            currentFilter.DateDesignation = this.DateDesignation;
            currentFilter.LastDesignation = this.LastDesignation;

            currentFilter.SpecificMonth = this.SpecificMonth;
            currentFilter.SpecificDay = this.SpecificDay;
            currentFilter.After = this.After;
            currentFilter.Before = this.Before;
            currentFilter.BetweenFrom = this.BetweenFrom;
            currentFilter.BetweenTo = this.BetweenTo;
            currentFilter.Last = this.Last;
            currentFilter.Offset = this.Offset;
        }
        /// <summary>
        /// The filter is updated and the outcome confirmed before OnClosed, so both are done by the
        /// time the dialog closes.
        /// </summary>
        private void OnApply()
        {
            this.UpdateCurrentFilter();
            this._Configurator.SetConfirmed(true);
            this.OnClosed();
        }
        /// <summary>
        /// Cancel neither writes the filter nor touches the outcome, so its confirmed flag keeps
        /// whatever value it had.
        /// </summary>
        private void OnCancel()
        {
            this.OnClosed();
        }
        #endregion
    }
}
