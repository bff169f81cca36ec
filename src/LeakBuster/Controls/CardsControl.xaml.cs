/*
 * Turns a compact card string into a bindable list of card items for display. Setting Cards runs
 * OnCardsChanged, which calls UpdateCards. That method strips commas and reads the rest as
 * rank-suit character pairs. For each pair, GetImageInfo returns the suit's image path and brush
 * from the suit properties. The built CardItem objects are added to CardsItems, which is cleared
 * and reused once it exists. Suit images and brushes are read only when the cards are rebuilt, and
 * changing them later does not update existing items.
 */
namespace LeakBuster.Controls
{
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Media;
	using System.Collections.ObjectModel;
	using Prism.Mvvm;

	/// <summary>
	/// Interaction logic for CardsControl.xaml
	/// </summary>
	public partial class CardsControl 
	{
		#region Cards Dependency
		[Bindable(true)]
		public string Cards
		{
			get { return (string)GetValue(CardsProperty); }
			set { SetValue(CardsProperty, value); }
		}

		/// <summary>
		/// Defaults to string.Empty, and the callback runs only when the value actually changes, so
		/// assigning the same string again does not rebuild the items.
		/// </summary>
		public static readonly DependencyProperty CardsProperty = DependencyProperty.Register(
			name: "Cards",
			propertyType: typeof(string),
			ownerType: typeof(CardsControl),
			typeMetadata: new PropertyMetadata(string.Empty, OnCardsChanged)
		);

		private static void OnCardsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			// The callback is static and shared, so the sender is checked before it is used as
			// this control.
			if (!(sender is CardsControl control))
				return;

			control.UpdateCards();
		}
		#endregion

		#region CardsItems Dependency
		[Bindable(true)]
		public ObservableCollection<CardItem> CardsItems
		{
			get { return (ObservableCollection<CardItem>)GetValue(CardsItemsProperty); }
			set { SetValue(CardsItemsProperty, value); }
		}

		/// <summary>
		/// Registered without metadata, so the value starts as null and UpdateCards creates the
		/// collection the first time it runs.
		/// </summary>
		public static readonly DependencyProperty CardsItemsProperty = DependencyProperty.Register(
			name: "CardsItems",
			propertyType: typeof(ObservableCollection<CardItem>),
			ownerType: typeof(CardsControl)
		);
		#endregion

		#region SpadesBrush Dependency
		[Bindable(true)]
		public Brush SpadesBrush
		{
			get { return (Brush)GetValue(SpadesBrushProperty); }
			set { SetValue(SpadesBrushProperty, value); }
		}

		public static readonly DependencyProperty SpadesBrushProperty = DependencyProperty.Register(
			name: "SpadesBrush",
			propertyType: typeof(Brush),
			ownerType: typeof(CardsControl));
		#endregion

		#region HeartsBrush Dependency
		[Bindable(true)]
		public Brush HeartsBrush
		{
			get { return (Brush)GetValue(HeartsBrushProperty); }
			set { SetValue(HeartsBrushProperty, value); }
		}

		public static readonly DependencyProperty HeartsBrushProperty = DependencyProperty.Register(
			name: "HeartsBrush",
			propertyType: typeof(Brush),
			ownerType: typeof(CardsControl));
		#endregion

		#region ClubsBrush Dependency
		[Bindable(true)]
		public Brush ClubsBrush
		{
			get { return (Brush)GetValue(ClubsBrushProperty); }
			set { SetValue(ClubsBrushProperty, value); }
		}

		public static readonly DependencyProperty ClubsBrushProperty = DependencyProperty.Register(
			name: "ClubsBrush",
			propertyType: typeof(Brush),
			ownerType: typeof(CardsControl));
		#endregion

		#region DiamondsBrush Dependency
		[Bindable(true)]
		public Brush DiamondsBrush
		{
			get { return (Brush)GetValue(DiamondsBrushProperty); }
			set { SetValue(DiamondsBrushProperty, value); }
		}

		public static readonly DependencyProperty DiamondsBrushProperty = DependencyProperty.Register(
			name: "DiamondsBrush",
			propertyType: typeof(Brush),
			ownerType: typeof(CardsControl));
		#endregion

		#region SpadesImageSource Dependency
		[Bindable(true)]
		public string SpadesImageSource
		{
			get { return (string)GetValue(SpadesImageSourceProperty); }
			set { SetValue(SpadesImageSourceProperty, value); }
		}

		public static readonly DependencyProperty SpadesImageSourceProperty = DependencyProperty.Register(
			name: "SpadesImageSource",
			propertyType: typeof(string),
			ownerType: typeof(CardsControl));
		#endregion

		#region HeartsImageSource Dependency
		[Bindable(true)]
		public string HeartsImageSource
		{
			get { return (string)GetValue(HeartsImageSourceProperty); }
			set { SetValue(HeartsImageSourceProperty, value); }
		}

		public static readonly DependencyProperty HeartsImageSourceProperty = DependencyProperty.Register(
			name: "HeartsImageSource",
			propertyType: typeof(string),
			ownerType: typeof(CardsControl));
		#endregion

		#region ClubsImageSource Dependency
		[Bindable(true)]
		public string ClubsImageSource
		{
			get { return (string)GetValue(ClubsImageSourceProperty); }
			set { SetValue(ClubsImageSourceProperty, value); }
		}

		public static readonly DependencyProperty ClubsImageSourceProperty = DependencyProperty.Register(
			name: "ClubsImageSource",
			propertyType: typeof(string),
			ownerType: typeof(CardsControl));
		#endregion

		#region DiamondsImageSource Dependency
		[Bindable(true)]
		public string DiamondsImageSource
		{
			get { return (string)GetValue(DiamondsImageSourceProperty); }
			set { SetValue(DiamondsImageSourceProperty, value); }
		}

		public static readonly DependencyProperty DiamondsImageSourceProperty = DependencyProperty.Register(
			name: "DiamondsImageSource",
			propertyType: typeof(string),
			ownerType: typeof(CardsControl));
		#endregion

		public CardsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Example: "As,Kh" becomes "AsKh", which has length 4 and yields two items: rank "A" with
		/// the spades image and brush, then "K" with the hearts ones.
		/// </summary>
		private void UpdateCards()
		{
			if (CardsItems == null)
			{
				CardsItems = new ObservableCollection<CardItem>();
			}
			else
			{
				CardsItems.Clear();
			}

			// A null or empty Cards value leaves CardsItems as an empty collection.
			if (string.IsNullOrEmpty(Cards))
				return;

			var cards = Cards.Replace(",", string.Empty);

			// An odd length means some rank has no suit character, as in "AsK". The whole string
			// is then ignored and the list stays empty.
			if (cards.Length % 2 != 0)
				return;

			for (int i = 0; i < cards.Length; i += 2)
			{
				// An unknown suit character throws from here out through the Cards setter. Items
				// added before it stay in the collection.
				var imageInfo = GetImageInfo(cards[i+1]);

				// Each rank is exactly one character, upper-cased, so a two-character rank cannot
				// be written in this format.
				var item = new CardItem
				{
					Rank = $"{cards[i]}".ToUpperInvariant(),
					ImageSource = imageInfo.Item1,
					Foreground = imageInfo.Item2
				};
				CardsItems.Add(item);
			}
		}

		private Tuple<string, Brush> GetImageInfo(char suit)
		{
			// Matching ignores case, so 'S' and 's' both select spades.
			switch (char.ToLowerInvariant(suit))
			{
				case 's':
					return Tuple.Create(SpadesImageSource, SpadesBrush);
				case 'h':
					return Tuple.Create(HeartsImageSource, HeartsBrush);
				case 'c':
					return Tuple.Create(ClubsImageSource, ClubsBrush);
				case 'd':
					return Tuple.Create(DiamondsImageSource, DiamondsBrush);
				default:
					// The default case also catches separators other than commas, such as spaces,
					// because they shift the pairing.
					throw new NotSupportedException($"Invalid card suit {suit}");
			}
		}

		/// <summary>
		/// Values are assigned once when the item is created, and these auto-properties raise no
		/// change notifications. Cards are therefore rebuilt rather than edited in place.
		/// </summary>
		public class CardItem : BindableBase
		{
			public string Rank { get; set; }
			public string ImageSource { get; set; }
			public Brush Foreground { get; set; }
		}
	}
}
