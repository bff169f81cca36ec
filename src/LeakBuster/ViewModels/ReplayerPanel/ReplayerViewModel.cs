/*
 * Replays one poker hand step by step in a WPF window. Configure accepts a NotificationPayload,
 * loads the hand history and, if the HUD is enabled, per-player stats through a background
 * operation, then Init builds the commands, ten seat view models, a 500 ms play timer and a list
 * of replay steps made from the hand's actions. Every move through the hand, whether from a
 * button, a timer tick or the bound StateIndex, goes through the StateIndex setter. That setter
 * rejects out-of-range values and calls ProcessStateChanging to update seats, pots, visible board
 * cards and equity before it stores the new index. The two hide-cards flags are read from the
 * settings store at construction and written back each time they are set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using HandHistoryFormats;
using HandHistoryReports;
using HandHistoryState;
using HudRendering;
using LeakBuster.Common.Linq;
using LeakBuster.Common.Log;
using LeakBuster.Common.Resources;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.Controls;
using LeakBuster.Models;
using LeakBuster.Models.Replayer;
using Model.Extensions;
using ZalvoTra.ViewModels.Replayer;
using ZalvoTra.Models.Replayer;
using Replayer;
using SelvoLio;
using MessageArgs;
using MessageEvents;
using Microsoft.Practices.ServiceLocation;
using Notifications;
using NotificationPayloads;
using Prism.Events;
using ReactiveUI;
using ReplayerActions;
using SettingsStorage;

namespace LeakBuster.ViewModels.ReplayerPanel
{
    /// <summary>
    /// Seats are a fixed table of ten ReplayerPlayerViewModel slots addressed by GetPlayerIndex.
    /// Replay steps are ReplayerActionApplier snapshots built once per hand by InitPlayerData and
    /// walked by StateIndex.
    /// </summary>
    internal class ReplayerViewModel : WindowViewModelBase<ReplayerViewModel>, IReplayerViewModel
    {
        /// <summary>
        /// The commands are assigned only in Init, so they stay null until the hand history has
        /// been loaded without error.
        /// </summary>
        public ICommand NextStepCommand { get; set; }
        public ICommand PlayCommand { get; set; }
        public ICommand StopCommand { get; set; }
        public ICommand PrevStepCommand { get; set; }
        public ICommand ToStartCommand { get; set; }
        public ICommand ToEndCommand { get; set; }
        public ICommand ToStreetCommand { get; set; }
        public ICommand ExportCommand { get; set; }

        private readonly ISettingsStore _applicationSettingsProvider;

        private readonly IEventAggregator _applicationEventAggregator;
        private readonly IHudRenderer _hudRenderer;

        private NotificationPayload _notificationPayload;

        /// <summary>
        /// Created in Init. Each tick advances StateIndex by one, and the StateIndex setter stops
        /// the timer once the last step is passed.
        /// </summary>
        private DispatcherTimer _timer;

        /// <summary>
        /// Set by InitHandHistoryAndStats during the background operation. InitPlayers and
        /// InitPlayerData return early while it is null.
        /// </summary>
        private HandHistory _handHistory = null;

        /// <summary>
        /// Keyed by player name. It holds an empty dictionary when the HUD is disabled, so after a
        /// successful load it is not null.
        /// </summary>
        private Dictionary<string, IList<ILeakBusterStat>> _allPlayerStats;

        private ObservableCollection<ReplayerPlayerViewModel> _replayerPlayerViewModels;

        private decimal _currentPotValue;
        private decimal _totalPotValue;
        private int _stateIndex;

        private IList<ReplayerCardViewModel> _communityCards;

        /// <summary>
        /// Players with known hole cards who have not folded up to the current action, in hand
        /// order. Equity results are indexed in this same order.
        /// </summary>
        private List<Player> _activePlayers;

        /// <summary>
        /// Rebuilt by RecountRemainingPlayers on every step change, together with DeadHoleCards and
        /// DeadCards.
        /// </summary>
        private List<Player> _foldedPlayers;

        /// <summary>
        /// Hole cards of players who folded up to the current action. They are passed to the equity
        /// solver as dead cards.
        /// </summary>
        public List<HoleCards> DeadHoleCards;

        public string DeadCards;
        private string _communityCardsText;

        /// <summary>
        /// One entry per stack-changing action, plus an extra marker entry at each change to flop,
        /// turn or river.
        /// </summary>
        private List<ReplayerActionApplier> _replaySteps;

        private Card[] _boardCards;
        /// <summary>
        /// Despite its name, this holds the seat of whichever player acted in the step AssignEquity
        /// is currently processing.
        /// </summary>
        private ReplayerPlayerViewModel _heroPlayerViewModel;

        public Street CurrentStreet
        {
            get { return _currentStreet; }
            set { this.RaiseAndSetIfChanged(ref _currentStreet, value); }
        }

        private Street _currentStreet;

        /// <summary>
        /// Replaced on every InitPlayerData. It renders the total pot whenever SetNewTotalPot sees
        /// a new value.
        /// </summary>
        private ReplayerChipsContainer _replayerChipsContainer;

        /// <summary>
        /// Set to the step count minus one, so it is -1 when a hand yields no steps.
        /// </summary>
        private int _sliderMax;

        private Canvas _diagram;
        private HudDragCanvas _hudDiagram;
        private bool _hideOpponentCards;
        private bool _hideHeroCards;

        /// <summary>
        /// Setting HideHeroCards and HideOpponentCards here goes through their setters.
        /// RefreshShowdownState returns at once because no seats exist yet, but SaveSettings still
        /// writes the settings back twice.
        /// </summary>
        public ReplayerViewModel()
        {
            DeadHoleCards = new List<HoleCards>();
            DeadCards = string.Empty;

            _applicationEventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            _hudRenderer = ServiceLocator.Current.GetInstance<IHudRenderer>();
            _applicationSettingsProvider = ServiceLocator.Current.GetInstance<ISettingsStore>();

            SettingsModel settings = _applicationSettingsProvider.Load();
            HideHeroCards = settings.HideHeroCards;
            HideOpponentCards = settings.HideOpponentCards;

            Diagram = new Canvas();
            HudDiagram = new HudDragCanvas()
            {
                AllowDragOutOfView = false,
                AllowDragging = true,
                AllowDrop = false
            };
        }

        /// <summary>
        /// Any argument other than a NotificationPayload is ignored. The repository type is read
        /// from settings now, and the callback receives the exception raised by the init step, or
        /// null when it succeeds.
        /// </summary>
        public override void Configure(object data)
        {
            if (!(data is NotificationPayload))
            {
                return;
            }

            NotificationPayload parameter = (NotificationPayload)data;
            _notificationPayload = parameter;

            ILeakBusterHand hand = parameter.Hand;
            SettingsModel settings = _applicationSettingsProvider.Load();

            StartAsyncOperation(
                () => InitHandHistoryAndStats(hand, settings.RepositoryType),
                ex => OnReplayerViewModelConfigured(ex, hand, settings));
        }

        /// <summary>
        /// Inits the hand history and HUD Stats for replayer.
        /// </summary>
        private void InitHandHistoryAndStats(ILeakBusterHand hand, SelvoLioType repositoryType)
        {
            // Any failure is logged and rethrown, so OnReplayerViewModelConfigured sees the
            // exception and closes the window instead of running Init.
            try
            {
                // Get hand history from DB
                var repository = ServiceLocator.Current.GetInstance<ISelvoLio>(repositoryType.ToString());
                // The repository is resolved by the string form of the repository type, and the
                // hand is looked up by site number and game number.
                SetCurrentHand(repository.GetHandHistory((int)hand.PokerSite, hand.GameNumberObject));

                // get list of players
                var players = GetCurrentHand().Players.Select(player => player.PlayerName).ToArray();

                // Settings are loaded again here rather than taken from Configure. With the HUD
                // off, an empty dictionary is stored so later readers get a non-null map.
                if (!_applicationSettingsProvider.Load().HudEnabled)
                {
                    // not init stats from database
                    SetStatsByPlayer(new Dictionary<string, IList<ILeakBusterStat>>());
                    return;
                }

                // init stats from database
                var statsProvider = ServiceLocator.Current.GetInstance<IStatsProvider>();
                SetStatsByPlayer(statsProvider.GetPlayersStats(players, hand.PokerSite, repository));
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, string.Format(
                    "Error when get HH Stats. GameNumber: {0} {1}", 
                    hand.GameNumberObject, 
                    hand.PokerSite),
                    ex);

                throw ex;
            }
        }

        /// <summary>
        /// Replayer view model configured handler.
        /// </summary>
        /// <param name="exception">Exception during async init.</param>
        /// <param name="hand">ILeakBusterHand</param>
        /// <param name="settings">SettingsModel</param>
        private void OnReplayerViewModelConfigured(Exception exception, ILeakBusterHand hand, SettingsModel settings)
        {
            // On failure a message naming the hand and repository is published and the window
            // closes. Init runs only after a successful load.
            if (exception != null)
            {
                _applicationEventAggregator.GetEvent<MessageEvent>().Publish(
                new MessageEventArgs(
                    new LocalizableString(HudResources.ReplayerViewModel_OnReplayerViewModelConfigured_Error_retrieving_Hand_history, hand.GameNumberObject),
                    new LocalizableString(HudResources.ReplayerViewModel_OnReplayerViewModelConfigured_Error_Couldn_t_retrieve_Hand_history_for_hand__0____from_the__1__repository, hand.GameNumberObject, CommonResourceManager.Instance.GetEnumResource(settings.RepositoryType))));
                OnClosed();

                return;
            }

            Init();
        }

        /// <summary>
        /// The order matters. The step list and the ten seats must exist before InitPlayerData
        /// fills them, and HUD rendering and OnInitialized come only after the data is built.
        /// </summary>
        private void Init()
        {
            ToEndCommand = new RelayCommand(OnEndButtonClick);
            NextStepCommand = new RelayCommand(OnNextButtonClick);
            PrevStepCommand = new RelayCommand(OnPrevButtonClick);
            ToStartCommand = new RelayCommand(OnStartButtonClick);
            PlayCommand = new RelayCommand(OnPlayButtonClick);
            StopCommand = new RelayCommand(OnStopButtonClick);
            ToStreetCommand = new RelayCommand(OnToStreetClick);
            ExportCommand = new RelayCommand(OnExportClick);

            SetReplaySteps(new List<ReplayerActionApplier>());

            SetReplayerPlayers(new ObservableCollection<ReplayerPlayerViewModel>());

            // Always ten slots regardless of table size, so GetPlayerIndex must return 0 to 9 for
            // every player.
            for (int i = 0; i < 10; i++)
            {
                GetReplayerPlayers().Add(new ReplayerPlayerViewModel());
            }

            _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
            _timer.Tick += _timer_Tick;

            InitPlayerData();

            _hudRenderer.Render(Diagram, HudDiagram, this);

            OnInitialized();
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            StateIndex++;
        }

        // Doing all the backend things between actions in the hand. Also collecting some informations (e.g. indexes of the players, blind values...).
        private void InitPlayerData()
        {
            // Steps are cleared and seats reset before rebuilding. With no hand the method returns
            // after this reset, leaving the step list empty.
            GetReplaySteps().Clear();
            InitPlayers();
            SetChipsContainer(new ReplayerChipsContainer());
            SetBoardCardModels(new List<ReplayerCardViewModel>());

            if (GetCurrentHand() == null)
            {
                return;
            }

            var handHistory = GetCurrentHand();

            // Add community cards to the list (it cant be seen in the start).
            AddCommunityCards(handHistory.CommunityCards);

            // Original Pot
            var originalPot = System.Math.Abs(handHistory.HandActions
                .Where(x => x.HandActionType == HandActionType.BLIND_OR_STRADDLE)
                .Sum(x => x.Amount));

            // Pot accounting: originalPot starts as the absolute total of blinds and straddles and
            // drops by each non-winning step's Amount. It is stored as CurrentPotValue. For
            // example, blinds of 1 and 2 give 3, and a following action with Amount -6 makes it 9.
            // realTotal, stored as TotalPotValue, changes only at street markers and win steps.
            var realTotal = originalPot;
            // Initializing states from Hand History actions. Blinds are counted in the original pot, folds, checks and sit outs are skipped.
            foreach (var action in handHistory.HandActions.Where(x => x.HandActionType != HandActionType.BLIND_OR_STRADDLE))
            {
                // Folds, checks and sit-outs create no step. Folds still count later, in
                // RecountRemainingPlayers, through the raw hand actions.
                if (IsNotStackChangingAction(action))
                {
                    continue;
                }

                ReplayerActionApplier state = new ReplayerActionApplier();

                // add a separate state when the street changes
                ReplayerActionApplier lastState = GetReplaySteps().LastOrDefault();
                // A marker step is inserted when the street changes to one strictly between
                // Preflop and Showdown in byte order, that is, flop, turn or river. It carries the
                // pot so far, IsRevealed set and an empty player snapshot.
                if (lastState != null && lastState.CurrentStreet != action.Street &&
                    (byte)action.Street > (byte)Street.Preflop && (byte)action.Street < (byte)Street.Showdown)
                {
                    realTotal = originalPot;

                    state.TotalPotValue = realTotal;
                    state.CurrentPotValue = originalPot;
                    state.IsRevealed = true;
                    state.PlayerViewModel = new ReplayerPlayerViewModel();
                    state.CurrentStreet = action.Street;
                    GetReplaySteps().Add(state);
                    // The marker still needs the triggering action, because
                    // RecountRemainingPlayers and AssignEquity read CurrentAction's street and
                    // player name.
                    state.CurrentAction = action;

                    // create new state element
                    state = new ReplayerActionApplier();
                }

                state.CurrentAction = action;
                state.BetAmount = action.Amount;

                state.CurrentStreet = action.Street;

                // This returns the player's latest snapshot if one exists, so each step starts
                // from the bank left by that player's previous step.
                var actionedPlayer =
                    GetPlayerByName(action);

                state.PlayerViewModel = new ReplayerPlayerViewModel();

                // The seat data is copied into a fresh view model so each step keeps its own
                // snapshot. ApplyAction then changes only that copy.
                ReplayerPlayerViewModel.Update(actionedPlayer, state.PlayerViewModel);

                state.ApplyAction(action);

                if (state.PlayerViewModel.IsWin)
                {
                    // The Any check looks only at steps already added. So the first win step
                    // resets realTotal to the running pot, and every later win subtracts from what
                    // remains.
                    if (!GetReplaySteps().Any(x => x.PlayerViewModel != null && x.PlayerViewModel.IsWin))
                    {
                        realTotal = originalPot;
                    }
                    realTotal -= state.BetAmount;
                }
                else
                {
                    originalPot -= state.BetAmount;
                }
                state.TotalPotValue = realTotal;
                state.CurrentPotValue = originalPot;

                // After the loop, StateIndex = 0 goes through the setter. With no steps it only
                // stops the timer; otherwise it renders step 0 before SliderMax is set.
                GetReplaySteps().Add(state);
            }

            // State counter
            StateIndex = 0;

            // Defining Slider Max value
            SliderMax = GetReplaySteps().Count - 1;
        }

        /// <summary>
        /// A card model is added for every board card at once, in hand order. Which cards are shown
        /// is decided per step elsewhere.
        /// </summary>
        private void AddCommunityCards(BoardCards cards)
        {
            foreach (Card boardCard in cards)
            {
                var replayerCard = new ReplayerCardViewModel
                {
                    CardId = boardCard.CardIntValue
                };

                GetBoardCardModels().Add(replayerCard);
            }
        }

        private static bool IsNotStackChangingAction(HandAction action)
        {
            return action.HandActionType == HandActionType.FOLD
                   || action.HandActionType == HandActionType.CHECK
                   || action.HandActionType == HandActionType.SIT_OUT;
        }

        /// <summary>
        /// The player's latest step snapshot is preferred over the seat. If no seat carries the
        /// action's player name, an ArgumentNullException is thrown, which aborts InitPlayerData.
        /// </summary>
        private ReplayerPlayerViewModel GetPlayerByName(HandAction handAction)
        {
            ReplayerActionApplier lastState = GetReplaySteps().LastOrDefault(x => x.PlayerViewModel != null && x.PlayerViewModel.Name == handAction.PlayerName);

            ReplayerPlayerViewModel playerMatchingName;

            // If this is the first action for the player, query ReplayerPlayerViewModels for a player matching the name in the action.
            // Otherwise use the newest ActionedPlayer. We do this because the newest ActionedPlayer has the most recent bank value.
            if (lastState == null)
            {
                playerMatchingName = GetReplayerPlayers()
                    .LastOrDefault(x => x.Name == handAction.PlayerName);
            }
            else
            {
                playerMatchingName = lastState.PlayerViewModel;
            }

            if (playerMatchingName == null)
            {
                throw new ArgumentNullException(nameof(playerMatchingName), "The value of playerMatchingName was null, unable get player for hand action => " + handAction.PlayerName);
            }

            return playerMatchingName;
        }

        /// <summary>
        /// All ten seats are reset first, so slots with no player stay empty. Each player's bank is
        /// the starting stack minus the absolute value of only their first blind or straddle; for
        /// example, a stack of 100 with a first blind of 1 gives 99.
        /// </summary>
        private void InitPlayers()
        {
            GetReplayerPlayers().ForEach(player => player.Reset(false));

            if (GetCurrentHand() == null)
            {
                return;
            }
            var handHistory = GetCurrentHand();
            // The dealer is the player whose seat number equals the button position. No seat is
            // marked as dealer if none matches.
            var dealer = handHistory.Players.FirstOrDefault(p => p.SeatNumber == ((HandHistorySummary)handHistory).DealerButtonPosition);
            foreach (Player dataPlayer in handHistory.Players)
            {
                // init player's start bank with Starting Stack
                var indexPlayer = GetPlayerIndex(dataPlayer, handHistory.Players, ((HandHistorySummary)handHistory).GameDescription.SeatType.MaxPlayers);
                // GetPlayerIndex maps the seat number to a slot in the ten-entry seat table.
                GetReplayerPlayers()[indexPlayer].Name = dataPlayer.PlayerName;
                GetReplayerPlayers()[indexPlayer].IsFinished = false;
                GetReplayerPlayers()[indexPlayer].Bank = dataPlayer.StartingStack;

                // Init player bank with stack after first Blind or Straddle was posted
                var firstPostedBlindOrStraddle = handHistory.HandActions
                    .FirstOrDefault(ha => ha.HandActionType == HandActionType.BLIND_OR_STRADDLE && ha.PlayerName == dataPlayer.PlayerName);

                if (firstPostedBlindOrStraddle != null)
                {
                    GetReplayerPlayers()[indexPlayer].Bank -= System.Math.Abs(firstPostedBlindOrStraddle.Amount);
                }

                if (dealer == dataPlayer)
                {
                    GetReplayerPlayers()[indexPlayer].IsDealer = true;
                }

                if (handHistory.HeroName == dataPlayer.PlayerName)
                {
                    GetReplayerPlayers()[indexPlayer].IsHero = true;
                }

                // Cards are always set face up first and then hidden according to the hero and
                // opponent flags. RefreshShowdownState reapplies these flags on every step.
                if (dataPlayer.hasHoleCards)
                {
                    GetReplayerPlayers()[indexPlayer].SetHoleCards(dataPlayer.HoleCards.Select(c => c.CardIntValue).ToArray(), true);

                    if (!GetReplayerPlayers()[indexPlayer].IsHero && HideOpponentCards)
                    {
                        GetReplayerPlayers()[indexPlayer].HideCards();
                    }

                    if (GetReplayerPlayers()[indexPlayer].IsHero && HideHeroCards)
                    {
                        GetReplayerPlayers()[indexPlayer].HideCards();
                    }
                }
            }
        }

        public List<Player> GetActivePlayers()
        {
            return _activePlayers;
        }

        public void SetActivePlayers(List<Player> players)
        {
            _activePlayers = players;
        }

        public List<Player> GetFoldedPlayers()
        {
            return _foldedPlayers;
        }

        public void SetFoldedPlayers(List<Player> players)
        {
            _foldedPlayers = players;
        }

        public string GetCommunityCardsText()
        {
            return _communityCardsText;
        }

        public void SetCommunityCardsText(string text)
        {
            _communityCardsText = text;
        }

        public Card[] GetBoardCards()
        {
            return _boardCards;
        }

        public void SetBoardCards(Card[] cards)
        {
            _boardCards = cards;
        }

        /// <summary>
        /// Rebuilds the visible board, folded players, dead cards and equity for one step. A null
        /// step, which OnEndButtonClick passes when the hand has no Summary step, does nothing.
        /// </summary>
        private void RecountRemainingPlayers(ReplayerActionApplier state)
        {
            if(state == null)
            {
                return;
            }

            var handHistory = GetCurrentHand();

            switch (state.CurrentAction.Street)
            {
                // The board grows with the step's action street: none preflop, three cards and six
                // characters on the flop, four cards and eight characters on the turn, and all
                // cards from the river on.
                case Street.Preflop:
                    SetBoardCards(new Card[0]);
                    SetCommunityCardsText(string.Empty);
                    break;
                case Street.Flop:
                    SetBoardCards(handHistory.CommunityCards.Take(3).ToArray());
                    SetCommunityCardsText(new string(handHistory.CommunityCardsString.Take(6).ToArray()));
                    break;
                case Street.Turn:
                    SetBoardCards(handHistory.CommunityCards.Take(4).ToArray());
                    SetCommunityCardsText(new string(handHistory.CommunityCardsString.Take(8).ToArray()));
                    break;
                case Street.River:
                case Street.Showdown:
                case Street.Summary:
                    SetBoardCards(handHistory.CommunityCards.ToArray());
                    SetCommunityCardsText(handHistory.CommunityCardsString);
                    break;
            }

            SetActivePlayers(handHistory.Players.Where(pl => pl.hasHoleCards).ToList());
            SetFoldedPlayers(new List<Player>());

            this.DeadCards = string.Empty;
            this.DeadHoleCards.Clear();

            var handActions = handHistory.HandActions.ToList();
            // Folds are counted up to and including the step's own action. If that action object
            // is not found in the list, IndexOf gives -1, so Take(0) counts no folds.
            foreach (var foldAction in handActions.Take(handActions.IndexOf(state.CurrentAction) + 1).Where(a => a.IsFold))
            {
                var p = handHistory.Players.FirstOrDefault(player => player.PlayerName == foldAction.PlayerName);
                if (p != null && p.hasHoleCards)
                {
                    GetFoldedPlayers().Add(p);
                    GetActivePlayers().Remove(p);
                    this.DeadHoleCards.Add(p.HoleCards);
                    this.DeadCards += p.Cards;
                }
            }

            // Dead cards are deduplicated by their string form and then flattened into single
            // cards.
            IEquitySolver equitySolver = ServiceLocator.Current.GetInstance<IEquitySolver>();

            EquitySolverParams solverParams = new EquitySolverParams
            {
                PlayersCards = GetActivePlayers().Select(x => x.HoleCards).ToArray(),
                BoardCards = GetBoardCards(),
                Dead = DeadHoleCards
                    .Distinct(new LambdaComparer<HoleCards>((x, y) => x.ToString().Equals(y.ToString())))
                    .SelectMany(x => x)
                    .ToArray()
            };

            // Equity becomes a percentage with two decimals; for example, 0.45678 becomes 45.68.
            // The results are indexed in the same order as the active players.
            decimal[] eq = equitySolver.CalculateEquity(solverParams)
                .Select(x => System.Math.Round((decimal)x.Equity * 100, 2))
                .ToArray();

            // The equity is written to every step of the current street.
            if (eq != null)
            {
                this.AssignEquity(eq, state.CurrentStreet);
            }

            // On the last step, the final equity also overwrites the values stored on the preflop
            // steps.
            if (GetReplaySteps().IndexOf(state) + 1 == GetReplaySteps().Count && eq != null)
            {
                this.AssignEquity(eq, Street.Preflop);
            }
        }

        private ReplayerPlayerViewModel heroPlayer
        {
            get { return _heroPlayerViewModel; }
            set { _heroPlayerViewModel = value; }
        }

        /// <summary>
        /// For each step in the given street, the acting player's equity is taken from the position
        /// of that player in the active list. It is set to -1 when the player is no longer active
        /// or only one active player remains. Errors are logged per step and the loop continues.
        /// </summary>
        private void AssignEquity(decimal[] eqValues, Street stage)
        {
            foreach (var item in GetReplaySteps().Where(st => st.CurrentStreet == stage))
            {
                try
                {
                    heroPlayer = GetReplayerPlayers().FirstOrDefault(rp => rp.Name == item.CurrentAction.PlayerName);

                    if (heroPlayer != null && GetActivePlayers().FirstOrDefault(x => x.PlayerName == item.CurrentAction.PlayerName) != null && item.CurrentAction != null && GetActivePlayers().Count > 1)
                    {
                        item.PlayerViewModel.EquityWin = eqValues[GetActivePlayers().IndexOf(GetActivePlayers().FirstOrDefault(x => x.PlayerName == item.CurrentAction.PlayerName))];
                    }
                    else
                    {
                        item.PlayerViewModel.EquityWin = -1;
                    }

                    ReplayerPlayerViewModel.UpdateEquity(item.PlayerViewModel, this.heroPlayer);
                }
                catch (Exception e)
                {
                    LogProvider.Log.Error(typeof(ReplayerViewModel), "Error calculating equity for player " + item.CurrentAction.PlayerName + " after hand with issue!", e);
                }
            }
        }

        /// <summary>
        /// This is called before _stateIndex changes, so StateIndex still holds the previous index.
        /// Moving from 5 to 4 only reverts the active seat, while moving from 5 to 2 is backward
        /// and more than one step away, so every seat is rebuilt from history by UpdatePlayers.
        /// </summary>
        private void ProcessStateChanging(int index)
        {
            if (index < 0 || index >= GetReplaySteps().Count)
            {
                return;
            }

            bool isBackward = index < StateIndex;
            bool isOutDiapason = System.Math.Abs(index - StateIndex) > 1;

            ReplayerActionApplier state = GetReplaySteps()[index];

            // Recounting happens before CurrentStreet is set, and RefreshShowdownState must run
            // after it, because that method reads CurrentStreet.
            RecountRemainingPlayers(state);

            this.CurrentStreet = state.CurrentStreet;
            this.CurrentPotValue = state.CurrentPotValue;
            SetNewTotalPot(state.TotalPotValue);

            RefreshShowdownState();

            ResetActivePlayer(isBackward);

            if (isOutDiapason)
            {
                UpdatePlayers(state);
            }

            // A street marker clears every seat's bet and ends here, since it has no acting
            // player.
            if (state.IsRevealed)
            {
                ClearPlayersBet(GetReplayerPlayers());

                return;
            }

            // Update all stats for all Players (UI)
            ReplayerPlayerViewModel actionedPlayerViewModel = GetActionedPlayer(state);

            if (actionedPlayerViewModel != null)
            {
                // A win step clears every other seat's bet, leaving only the winner's amount
                // shown.
                if (actionedPlayerViewModel.IsWin)
                {
                    ClearPlayersBet(GetReplayerPlayers().AsQueryable().Where(x => x != actionedPlayerViewModel));
                }

                actionedPlayerViewModel.RefreshActionRound();
            }
        }

        /// <summary>
        /// From Showdown on, by enum order, all cards are shown whatever the flags say. Before that
        /// the hero and opponent flags decide. The method returns while seats do not exist yet.
        /// </summary>
        private void RefreshShowdownState()
        {
            if (GetReplayerPlayers() == null)
            {
                return;
            }

            foreach (var replayerPlayerViewModel in GetReplayerPlayers())
            {
                if (this.CurrentStreet > Street.River)
                {
                    replayerPlayerViewModel.ShowCards();
                    continue;
                }

                // Hide opponent cards
                if ((!replayerPlayerViewModel.IsHero && this.HideOpponentCards) || (replayerPlayerViewModel.IsHero && this.HideHeroCards))
                {
                    replayerPlayerViewModel.HideCards();
                }
                else
                {
                    replayerPlayerViewModel.ShowCards();
                }
            }
        }

        /// <summary>
        /// Each seat takes its last snapshot before the target step; the target step itself is
        /// applied afterwards by GetActionedPlayer. A seat with no earlier step is restored to the
        /// old bank and amount of its first step. Seats that never act are left as they are.
        /// </summary>
        private void UpdatePlayers(ReplayerActionApplier currentState)
        {
            var historyFromBeginning = GetReplaySteps().Take(GetReplaySteps().IndexOf(currentState));

            foreach (ReplayerPlayerViewModel dataPlayer in GetReplayerPlayers())
            {
                var lastAction = historyFromBeginning.LastOrDefault(x => x.PlayerViewModel?.Name == dataPlayer.Name);

                if (lastAction == null)
                {
                    lastAction = GetReplaySteps().FirstOrDefault(x => x.PlayerViewModel.Name == dataPlayer.Name);

                    if (lastAction != null)
                    {
                        dataPlayer.Bank = lastAction.PlayerViewModel.OldBank;
                        dataPlayer.ActiveAmount = lastAction.PlayerViewModel.OldAmount;
                        dataPlayer.IsActive = lastAction.PlayerViewModel.IsActive;
                        dataPlayer.RefreshActionRound();
                    }

                    continue;
                }

                ReplayerPlayerViewModel.Update(lastAction.PlayerViewModel, dataPlayer);
            }
        }

        /// <summary>
        /// The step's snapshot is copied into the seat matched by name. The method returns null for
        /// marker-free steps with no matching seat and for steps without a snapshot.
        /// </summary>
        private ReplayerPlayerViewModel GetActionedPlayer(ReplayerActionApplier state)
        {
            if (state.PlayerViewModel == null)
            {
                return null;
            }

            ReplayerPlayerViewModel playerViewModel = GetReplayerPlayers().FirstOrDefault(x => x.Name == state.PlayerViewModel.Name);

            if (playerViewModel != null)
            {
                ReplayerPlayerViewModel.Update(state.PlayerViewModel, playerViewModel);
            }

            return playerViewModel;
        }

        /// <summary>
        /// Deactivates the active player, optionally reverting the last round action
        /// </summary>
        private void ResetActivePlayer(bool revertLastAction = false)
        {
            // Only the first seat flagged active is handled.
            ReplayerPlayerViewModel playerViewModel = GetReplayerPlayers().FirstOrDefault(x => x.IsActive);

            if (playerViewModel != null)
            {
                playerViewModel.IsActive = false;
                playerViewModel.ActionString = string.Empty;

                if (revertLastAction)
                {
                    // Revert last round action
                    playerViewModel.Bank = playerViewModel.OldBank;
                    playerViewModel.ActiveAmount = playerViewModel.OldAmount;
                    playerViewModel.RefreshActionRound();

                    playerViewModel.IsFinished = false;
                }
            }
        }

        /// <summary>
        /// Besides zeroing the bet, the seat's chip shape content is cleared so no chips are drawn
        /// for it.
        /// </summary>
        private void ClearPlayersBet(IEnumerable<ReplayerPlayerViewModel> viewModels)
        {
            viewModels.ForEach(x =>
            {
                x.ActiveAmount = decimal.Zero;
                x.IsActive = false;
                x.ActionString = string.Empty;
                x.ChipsContainer.ChipsShape.Content = null;
            });
        }

        /// <summary>
        /// Chips are re-rendered only when the total actually changes.
        /// </summary>
        private void SetNewTotalPot(decimal currentValue)
        {
            if (TotalPotValue != currentValue)
            {
                TotalPotValue = currentValue;

                GetChipsContainer().RenderChips(TotalPotValue);
            }
        }

        /// <summary>
        /// Three seat layouts are handled. One-based seats with no zero and the highest seat at
        /// most maxPlayers map to seat minus one (seat 6 at six-max becomes 5). Zero-based seats
        /// with the highest below maxPlayers map to the seat number itself. Any other layout uses
        /// the player's position among seats sorted ascending. More players than maxPlayers throws.
        /// </summary>
        private int GetPlayerIndex(Player player, PlayerList allPlayers, int maxPlayers)
        {
            if (allPlayers.Count > maxPlayers)
            {
                throw new ArgumentException(string.Format("The allPlayers.Count is too big =>  {0}", maxPlayers), "allPlayers");
            }

            bool existsZeroSeat = allPlayers.Any(p => p.SeatNumber == 0);
            int maxSeat = allPlayers.Max(p => p.SeatNumber);

            if(!existsZeroSeat && maxSeat <= maxPlayers)
            {
                return player.SeatNumber - 1;
            }
            else if (existsZeroSeat && maxSeat < maxPlayers)
            {
                return player.SeatNumber;
            }

            return allPlayers.OrderBy(p => p.SeatNumber).ToList().IndexOf(player);
        }

        /// <summary>
        /// Settings are loaded, changed and saved, so other settings are kept.
        /// </summary>
        private void SaveSettings()
        {
            SettingsModel settings = _applicationSettingsProvider.Load();
            settings.HideHeroCards = HideHeroCards;
            settings.HideOpponentCards = HideOpponentCards;

            _applicationSettingsProvider.Save(settings);
        }

        #region Commands

        /// <summary>
        /// Play stops, bets are cleared, and seats whose snapshot is finished in any step are
        /// marked finished. The move to the last step recounts that step, and the second recount
        /// with the Summary step, if one exists, then replaces the board and equity.
        /// </summary>
        private void OnEndButtonClick(object data)
        {
            OnStopButtonClick(null);

            ClearPlayersBet(GetReplayerPlayers());

            GetReplayerPlayers()
                .Where(x => !x.IsFinished && GetReplaySteps().Any(t => t.PlayerViewModel.Name == x.Name && t.PlayerViewModel.IsFinished))
                .ForEach(x => x.IsFinished = true);

            StateIndex = GetReplaySteps().Count - 1;

            var state = GetReplaySteps().FirstOrDefault(x => x.CurrentStreet == Street.Summary);

            RecountRemainingPlayers(state);
        }

        /// <summary>
        /// At the last step the setter rejects the increment and the index stays put.
        /// </summary>
        private void OnNextButtonClick(object data)
        {
            OnStopButtonClick(null);
            StateIndex++;
        }

        private void OnPrevButtonClick(object data)
        {
            OnStopButtonClick(null);
            StateIndex--;
        }

        /// <summary>
        /// Seats that act in any step are marked unfinished again before the jump to step 0.
        /// </summary>
        private void OnStartButtonClick(object data)
        {
            OnStopButtonClick(null);

            GetReplayerPlayers()
                .Where(x => x.IsFinished && GetReplaySteps().Any(t => t.PlayerViewModel.Name == x.Name))
                .ForEach(x => x.IsFinished = false);

            StateIndex = 0;
        }

        private void OnPlayButtonClick(object data)
        {
            if (!_timer.IsEnabled)
                _timer.Start();
        }

        private void OnStopButtonClick(object data)
        {
            if (_timer.IsEnabled)
                _timer.Stop();
        }

        /// <summary>
        /// The argument's string must parse as a Street name. The jump lands on the first step of
        /// that street, which for flop, turn and river is the marker step. Nothing happens if no
        /// step has that street.
        /// </summary>
        private void OnToStreetClick(object data)
        {
            if (data == null)
                return;

            OnStopButtonClick(null);

            if (Enum.TryParse(data.ToString(), out Street street))
            {
                ReplayerActionApplier state = GetReplaySteps().FirstOrDefault(x => x.CurrentStreet == street);

                if (state != null)
                {
                    // Jumping to preflop or earlier marks acting seats unfinished again, as
                    // OnStartButtonClick does.
                    if (street <= Street.Preflop)
                    {
                        GetReplayerPlayers()
                            .Where(x => x.IsFinished && GetReplaySteps().Any(t => t.PlayerViewModel.Name == x.Name))
                            .ForEach(x => x.IsFinished = false);
                    }

                    StateIndex = GetReplaySteps().IndexOf(state);

                    RecountRemainingPlayers(GetReplaySteps().FirstOrDefault(x => x.CurrentStreet == street));
                }
            }
        }

        /// <summary>
        /// Only a HandHistorySource argument with a loaded hand is exported. The formatted summary
        /// goes to the clipboard, and either a success or a failure message is published, so any
        /// exception is logged and reported rather than thrown.
        /// </summary>
        private void OnExportClick(object data)
        {
            if (!(data is HandHistorySource) || GetCurrentHand() == null)
            {
                return;
            }

            HandHistorySource exportSource = (HandHistorySource)data;

            LocalizableString title;
            LocalizableString message;

            try
            {
                HandContext handContext = new HandContext();
                handContext.SetCurrentHand(GetCurrentHand());
                handContext.SetFilter(exportSource);
                handContext.SetLeakStats(GetStatsByPlayer());
                // Stats count as enabled whenever the map is non-null. This includes the empty map
                // stored when the HUD is off.
                handContext.SetIsEnabled(GetStatsByPlayer() != null);

                Clipboard.SetText(HandSummaryFormatter.FormatHandSummary(handContext));

                title = new LocalizableString(HudResources.ReplayerViewModel_StatusBarMessage_Success);
                message = new LocalizableString(HudResources.ReplayerViewModel_StatusBarMessage_Hand_hystory_wes_exported_succesfully);
            }
            catch (Exception ex)
            {
                LogProvider.Log.Error(this, string.Format("Failed to export HandHistory. GameNumber => {0}, Export => {1}", GetCurrentHand().HandId, exportSource), ex);

                title = new LocalizableString(HudResources.ReplayerViewModel_OnExportClick_Fail);
                message = new LocalizableString(HudResources.ReplayerViewModel_OnExportClick_An_error_occured_exporting_the_Hand_History_for_Hand__0, GetCurrentHand().HandId);
            }

            _applicationEventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(title, message));
        }

        #endregion

        internal HandHistory GetCurrentHand()
        {
            return _handHistory;
        }

        internal void SetCurrentHand(HandHistory handHistory)
        {
            _handHistory = handHistory;
        }

        internal Dictionary<string, IList<ILeakBusterStat>> GetStatsByPlayer()
        {
            return _allPlayerStats;
        }

        internal void SetStatsByPlayer(Dictionary<string, IList<ILeakBusterStat>> stats)
        {
            _allPlayerStats = stats;
        }

        public ObservableCollection<ReplayerPlayerViewModel> GetReplayerPlayers()
        {
            return _replayerPlayerViewModels;
        }

        public void SetReplayerPlayers(ObservableCollection<ReplayerPlayerViewModel> players)
        {
            _replayerPlayerViewModels = players;
        }

        internal List<ReplayerActionApplier> GetReplaySteps()
        {
            return _replaySteps;
        }

        internal void SetReplaySteps(List<ReplayerActionApplier> steps)
        {
            _replaySteps = steps;
        }

        public decimal CurrentPotValue
        {
            get { return _currentPotValue; }
            set { this.RaiseAndSetIfChanged(ref _currentPotValue, value); }
        }

        public decimal TotalPotValue
        {
            get { return _totalPotValue; }
            set { this.RaiseAndSetIfChanged(ref _totalPotValue, value); }
        }

        /// <summary>
        /// An out-of-range value stops the timer and leaves the index and its notification
        /// unchanged. ProcessStateChanging must run before the field is stored, because it compares
        /// the new value with the old one.
        /// </summary>
        public int StateIndex
        {
            get => _stateIndex;
            set
            {
                if (value < 0 || value >= GetReplaySteps().Count)
                {
                    OnStopButtonClick(null);
                    return;
                }

                ProcessStateChanging(value);

                this.RaiseAndSetIfChanged(ref _stateIndex, value);
            }
        }

        internal IList<ReplayerCardViewModel> GetBoardCardModels()
        {
            return _communityCards;
        }

        internal void SetBoardCardModels(IList<ReplayerCardViewModel> cards)
        {
            _communityCards = cards;
        }

        internal ReplayerChipsContainer GetChipsContainer()
        {
            return _replayerChipsContainer;
        }

        internal void SetChipsContainer(ReplayerChipsContainer chipsContainer)
        {
            _replayerChipsContainer = chipsContainer;
        }

        /// <summary>
        /// The highest valid StateIndex, set by InitPlayerData.
        /// </summary>
        public int SliderMax
        {
            get { return _sliderMax; }
            set { this.RaiseAndSetIfChanged(ref _sliderMax, value); }
        }

        public Canvas Diagram
        {
            get { return _diagram; }
            set { this.RaiseAndSetIfChanged(ref _diagram, value); }
        }

        public HudDragCanvas HudDiagram
        {
            get { return _hudDiagram; }
            set { this.RaiseAndSetIfChanged(ref _hudDiagram, value); }
        }

        /// <summary>
        /// Every assignment refreshes the visible cards and saves the settings, even when the value
        /// is unchanged.
        /// </summary>
        public bool HideOpponentCards
        {
            get => _hideOpponentCards;
            set
            {
                this.RaiseAndSetIfChanged(ref _hideOpponentCards, value);
                RefreshShowdownState();

                SaveSettings();
            }
        }

        /// <summary>
        /// Same as HideOpponentCards, but applies to the hero's seat only.
        /// </summary>
        public bool HideHeroCards
        {
            get => _hideHeroCards;
            set
            {
                this.RaiseAndSetIfChanged(ref _hideHeroCards, value);
                RefreshShowdownState();

                SaveSettings();
            }
        }
    }
}
