/*
 * Drives a modal dialog that asks how to run an analysis and records the answer in a StakeRequest.
 * Configure stores the request and creates the commands. AnalyzeAllHands moves Step to the
 * six-max/full-ring choice, and AnalyzeByStake loads the stake list asynchronously before moving
 * Step to stake selection. Each final choice writes into the shared request, marks it
 * close-requested and raises OnClosed, so the outcome travels back through that request object.
 * Commands exist only after Configure received a StakeRequest, which is why Dispose tolerates null
 * commands.
 */
namespace RunAnalysis
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reactive;
    using System.Runtime.CompilerServices;

    using LeakBuster.Common.Resources;
    using LeakBuster.Common.Wpf.Mvvm;
    using LeakBuster.Models;
    using LeakBuster.ViewModels;

    using Microsoft.Practices.ServiceLocation;

    using ReactiveUI;
    using ReactiveCommand = global::ReactiveCommand;

    internal class RunAnalysisViewModel : WindowViewModelBase<RunAnalysisViewModel>, IRunAnalysisViewModel, IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel, IDisposable
    {

        /// <summary>
        /// Shared with whoever opened the dialog and set only by Configure. It is never null while
        /// any command exists, because the commands are created after it is assigned.
        /// </summary>
        private Requests.StakeRequest _request;

        /// <summary>
        /// Current page of the dialog. Only AnalyzeAllHands and the success branch of HandleError
        /// change it.
        /// </summary>
        private RunAnalysisViewStep _step;

        private ObservableCollection<StakeItems.StakeItem> _stakes;

        private StakeItems.StakeItem _selectedStake;

        private ReactiveCommand _analyzeAllHandsCommand;

        private ReactiveCommand _analyzeByStakeCommand;

        private ReactiveCommand _analyzeSixMaxCommand;

        private ReactiveCommand _analyzeFullRingCommand;

        private ReactiveCommand _analyzeBySpecificStakeCommand;

        public RunAnalysisViewStep Step
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _step;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                // RaiseAndSetIfChanged notifies bindings only when the new value differs from the
                // current one.
                this.RaiseAndSetIfChanged( ref _step, value, StringLookup.StringTable.Lookup( 10590));
            }
        }

        public ObservableCollection<StakeItems.StakeItem> Stakes
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _stakes;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                this.RaiseAndSetIfChanged( ref _stakes, value, StringLookup.StringTable.Lookup( 10602));
            }
        }

        public StakeItems.StakeItem SelectedStake
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _selectedStake;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            set
            {
                this.RaiseAndSetIfChanged( ref _selectedStake, value, StringLookup.StringTable.Lookup( 10618));
            }
        }

        public ReactiveCommand AnalyzeAllHandsCommand
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _analyzeAllHandsCommand;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                _analyzeAllHandsCommand =  value;
            }
        }

        public ReactiveCommand AnalyzeByStakeCommand
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _analyzeByStakeCommand;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                _analyzeByStakeCommand =  value;
            }
        }

        public ReactiveCommand AnalyzeSixMaxCommand
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _analyzeSixMaxCommand;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                _analyzeSixMaxCommand =  value;
            }
        }

        public ReactiveCommand AnalyzeFullRingCommand
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _analyzeFullRingCommand;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                _analyzeFullRingCommand =  value;
            }
        }

        public ReactiveCommand AnalyzeBySpecificStakeCommand
        {

            [MethodImpl( MethodImplOptions.NoInlining)]
            get
            {
                return _analyzeBySpecificStakeCommand;
            }

            [MethodImpl( MethodImplOptions.NoInlining)]
            private set
            {
                _analyzeBySpecificStakeCommand =  value;
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        public override void Configure(object parameter)
        {


            // Any other parameter, including null, is ignored: no request is stored and no
            // commands are created.
            if ( parameter as Requests.StakeRequest is Requests.StakeRequest value)
            {
                _request = value;
                Initialize();
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void Initialize()
        {
            // The commands are created before OnInitialized, so they already exist when
            // initialization is signalled.
            CreateCommands();
            OnInitialized();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void CreateCommands()
        {
            // Only this command yields a value, which is the step it switched to.
            AnalyzeAllHandsCommand = ReactiveCommand.Create<RunAnalysisViewStep>(AnalyzeAllHands);
            AnalyzeSixMaxCommand = ReactiveCommand.Create(AnalyzeSixMax);
            AnalyzeFullRingCommand = ReactiveCommand.Create(AnalyzeFullRing);
            AnalyzeByStakeCommand = ReactiveCommand.Create(AnalyzeByStake);
            AnalyzeBySpecificStakeCommand = ReactiveCommand.Create(AnalyzeBySpecificStake);
        }

        public void Dispose()
        {
            // The null-conditional calls cover a view model whose Configure never received a
            // StakeRequest.
            AnalyzeAllHandsCommand?.Dispose();
            AnalyzeSixMaxCommand?.Dispose();
            AnalyzeFullRingCommand?.Dispose();
            AnalyzeByStakeCommand?.Dispose();
            AnalyzeBySpecificStakeCommand?.Dispose();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void CloseModalWindow()
        {
            // The flag is set before OnClosed, so it is already in the request when the close is
            // raised.
            _request.SetCloseRequested(true);
            OnClosed();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        public RunAnalysisViewModel()
        {
            App.Startup.EmptyHost.Initialize();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private RunAnalysisViewStep AnalyzeAllHands()
        {
            RunAnalysisViewStep step = RunAnalysisViewStep.SixMaxOrFullRing;
            Step = step;
            return step;
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void AnalyzeSixMax()
        {
            // Six-max sets the flag, while full ring closes with it left false, so the flag alone
            // tells the two choices apart.
            _request.SetSixMaxRequested(true);
            CloseModalWindow();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void AnalyzeFullRing()
        {
            CloseModalWindow();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void AnalyzeByStake()
        {
            // ShowStakeSelection runs as an async operation, and HandleError is passed as the
            // callback that receives its outcome.
            StartAsyncOperation(ShowStakeSelection, HandleError);
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void ShowStakeSelection()
        {
            StakeProviders.IStakeCatalog catalog = ServiceLocator.Current.GetInstance<StakeProviders.IStakeCatalog>();
            // Each catalog stake is wrapped in a StakeItem and the list is sorted by Name. For
            // example, items named C, A, B end up as A, B, C, with A preselected.
            Stakes = new ObservableCollection<StakeItems.StakeItem>(catalog.GetStakes().Select(stake => new StakeItems.StakeItem(stake)).OrderBy(item => item.Name));
            // An empty catalog leaves SelectedStake null, and AnalyzeBySpecificStake then writes
            // that into the request as a null Stake.
            SelectedStake = Stakes.FirstOrDefault();
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void HandleError(Exception exception)
        {
            // A null exception is treated as success: the stake list is ready and the page
            // switches to stake selection.
            if ( exception != null)
            {
                // On failure the dialog closes without setting CloseRequested, and then the error
                // dialog is shown.
                OnClosed();
                ErrorReporting.ErrorDialog.Show( new LocalizableString( StringLookup.StringTable.Lookup( 10648)).ToString(), exception, new LocalizableString( StringLookup.StringTable.Lookup( 10714)).ToString(), null, true);
            }
            else
            {
                Step = RunAnalysisViewStep.StakeSelection;
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining)]
        private void AnalyzeBySpecificStake()
        {
            // With no selection, the request gets a null Stake and the dialog still closes.
            _request.Stake = SelectedStake?.Stake;
            CloseModalWindow();
        }
    }
}
