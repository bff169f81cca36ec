using System.Collections.ObjectModel;
using System.Linq;
using HandHistories.Objects.Cards;
using ReactiveUI;
using ZalvoTra.Models.Replayer;

namespace ZalvoTra.ViewModels.Replayer
{
    /// <summary>
    /// One card shown by the replayer: 0..51 is a card, 52 its back (IntToCardConverter).
    /// </summary>
    internal class ReplayerCardViewModel : ReactiveObject
    {
        internal const int CardBack = 52;

        private int _cardId = -1;

        public int CardId
        {
            get { return _cardId; }
            set { this.RaiseAndSetIfChanged(ref _cardId, value); }
        }
    }

    /// <summary>
    /// One seat of the replayer: name, stack, bet of the current street, cards and the last action.
    /// </summary>
    internal class ReplayerPlayerViewModel : ReactiveObject
    {
        private string _name;
        private decimal _bank;
        private decimal _activeAmount;
        private bool _isActive;
        private bool _isFinished;
        private bool _isDealer;
        private bool _isHero;
        private bool _isWin;
        private string _actionString;
        private decimal _equityWin = -1;
        private int[] _holeCards = new int[0];
        private bool _cardsHidden;
        private ReplayerChipsContainer _chipsContainer;

        public ReplayerPlayerViewModel()
        {
            Cards = new ObservableCollection<ReplayerCardViewModel>(Enumerable.Range(0, 4).Select(i => new ReplayerCardViewModel()));
        }

        public string Name { get { return _name; } set { this.RaiseAndSetIfChanged(ref _name, value); } }

        public decimal Bank { get { return _bank; } set { this.RaiseAndSetIfChanged(ref _bank, value); } }

        public decimal ActiveAmount { get { return _activeAmount; } set { this.RaiseAndSetIfChanged(ref _activeAmount, value); } }

        public bool IsActive { get { return _isActive; } set { this.RaiseAndSetIfChanged(ref _isActive, value); } }

        public bool IsFinished { get { return _isFinished; } set { this.RaiseAndSetIfChanged(ref _isFinished, value); } }

        public bool IsDealer { get { return _isDealer; } set { this.RaiseAndSetIfChanged(ref _isDealer, value); } }

        public bool IsHero { get { return _isHero; } set { this.RaiseAndSetIfChanged(ref _isHero, value); } }

        public bool IsWin { get { return _isWin; } set { this.RaiseAndSetIfChanged(ref _isWin, value); } }

        public string ActionString { get { return _actionString; } set { this.RaiseAndSetIfChanged(ref _actionString, value); } }

        /// <summary>
        /// Equity in percent; -1 when it does not apply.
        /// </summary>
        public decimal EquityWin { get { return _equityWin; } set { this.RaiseAndSetIfChanged(ref _equityWin, value); } }

        public decimal OldBank { get; set; }

        public decimal OldAmount { get; set; }

        public Street CurrentStreet { get; set; }

        public ObservableCollection<ReplayerCardViewModel> Cards { get; private set; }

        /// <summary>
        /// The chips drawn for the bet; made on first use.
        /// </summary>
        public ReplayerChipsContainer ChipsContainer
        {
            get { return _chipsContainer ?? (_chipsContainer = new ReplayerChipsContainer()); }
        }

        /// <summary>
        /// Sets the hole cards; hidden cards keep their values so that they can be shown later.
        /// </summary>
        public void SetHoleCards(int[] cards, bool isVisible)
        {
            _holeCards = cards ?? new int[0];
            _cardsHidden = !isVisible;
            RefreshCards();
        }

        public void HideCards()
        {
            _cardsHidden = true;
            RefreshCards();
        }

        public void ShowCards()
        {
            _cardsHidden = false;
            RefreshCards();
        }

        private void RefreshCards()
        {
            for (int i = 0; i < Cards.Count; i++)
            {
                Cards[i].CardId = i < _holeCards.Length ? (_cardsHidden ? ReplayerCardViewModel.CardBack : _holeCards[i]) : -1;
            }
        }

        /// <summary>
        /// Ends the action of the round: an empty action leaves no bet shown.
        /// </summary>
        public void RefreshActionRound()
        {
            if (ActiveAmount == decimal.Zero && !IsActive)
            {
                ActionString = string.Empty;
            }
        }

        /// <summary>
        /// Empties the seat; with keepName the player stays seated.
        /// </summary>
        public void Reset(bool keepName)
        {
            if (!keepName)
            {
                Name = null;
                IsHero = false;
                IsDealer = false;
                SetHoleCards(new int[0], true);
            }
            Bank = OldBank = OldAmount = ActiveAmount = decimal.Zero;
            IsActive = IsFinished = IsWin = false;
            ActionString = string.Empty;
            EquityWin = -1;
        }

        /// <summary>
        /// Copies the state of one seat onto another (a step's snapshot or the seat shown).
        /// </summary>
        public static void Update(ReplayerPlayerViewModel source, ReplayerPlayerViewModel target)
        {
            target.Name = source.Name;
            target.Bank = source.Bank;
            target.ActiveAmount = source.ActiveAmount;
            target.OldBank = source.OldBank;
            target.OldAmount = source.OldAmount;
            target.IsActive = source.IsActive;
            target.IsFinished = source.IsFinished;
            target.IsDealer = source.IsDealer;
            target.IsHero = source.IsHero;
            target.IsWin = source.IsWin;
            target.ActionString = source.ActionString;
            target.CurrentStreet = source.CurrentStreet;
            target.EquityWin = source.EquityWin;
            target._holeCards = source._holeCards;
            target._cardsHidden = source._cardsHidden;
            target.RefreshCards();
        }

        /// <summary>
        /// Shows a step's equity on the seat.
        /// </summary>
        public static void UpdateEquity(ReplayerPlayerViewModel source, ReplayerPlayerViewModel target)
        {
            if (source != null && target != null)
            {
                target.EquityWin = source.EquityWin;
            }
        }
    }
}
