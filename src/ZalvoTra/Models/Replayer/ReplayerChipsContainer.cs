/*
 * Turns a decimal amount into a drawn stack of chips. RenderChips clears the shape, then
 * UpdateChips splits the amount into chip colors and counts, taking the largest denomination
 * first. It then builds a panel of small overlapping chip shapes whose backgrounds bind to each
 * chip's color through a converter. Chips holds the split from the latest call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using LeakBuster.Common.Reflection;
using LeakBuster.Converters;
using LeakBuster.Models.Replayer;
using Prism.Mvvm;

namespace ZalvoTra.Models.Replayer;

public class ReplayerChipsContainer : BindableBase
{
	/// <summary>
	/// Maps each denomination to a chip color, and several colors repeat across denominations.
	/// SortedDictionary keeps the keys ascending, which UpdateChips reverses.
	/// </summary>
	private SortedDictionary<decimal, EnumChipColor> _colors;

	private DiagramShape _chipsShape;

	public DiagramShape ChipsShape
	{
		get
		{
			return _chipsShape;
		}
		set
		{
			SetProperty(ref _chipsShape, value, "ChipsShape");
		}
	}

	public ObservableCollection<ChipModel> Chips { get; set; }

	internal ReplayerChipsContainer()
	{
		_colors = new SortedDictionary<decimal, EnumChipColor>
		{
			{ 5000.0m, EnumChipColor.Red },
			{ 2000.0m, EnumChipColor.Yellow },
			{ 1000.0m, EnumChipColor.Grey },
			{ 500.0m, EnumChipColor.Purple },
			{ 100.0m, EnumChipColor.Black },
			{ 50.0m, EnumChipColor.Orange },
			{ 10.0m, EnumChipColor.Blue },
			{ 5.0m, EnumChipColor.Green },
			{ 1.00m, EnumChipColor.Grey },
			{ 0.25m, EnumChipColor.Purple },
			{ 0.10m, EnumChipColor.Red },
			{ 0.05m, EnumChipColor.Yellow }
		};
		Chips = new ObservableCollection<ChipModel>();
		ChipsShape = new DiagramShape
		{
			Height = 35.0,
			Width = 35.0,
			StrokeThickness = 0.0,
			BorderThickness = new System.Windows.Thickness(0.0),
			Tag = "Seat",
			Visibility = System.Windows.Visibility.Visible,
			Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent)
		};
	}

	internal void RenderChips(decimal amount)
	{
		ChipsShape.Content = null;
		UpdateChips(amount);
		// An amount of zero, a negative amount, or one below the smallest denomination leaves
		// Chips empty, so the shape stays blank.
		if (!Chips.Any())
		{
			return;
		}
		System.Windows.Controls.StackPanel stackPanel = new System.Windows.Controls.StackPanel
		{
			HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
			VerticalAlignment = System.Windows.VerticalAlignment.Bottom
		};
		foreach (ChipModel chip in Chips)
		{
			for (int i = 0; i < chip.Count; i++)
			{
				// The margin of -22 on a 25-high chip overlaps the chips, so each one shows only 3
				// pixels below its neighbour.
				DiagramShape diagramShape = new DiagramShape
				{
					Height = 25.0,
					Width = 25.0,
					StrokeThickness = 0.0,
					BorderThickness = new System.Windows.Thickness(0.0),
					Tag = "Seat",
					Visibility = System.Windows.Visibility.Visible,
					DataContext = chip,
					Margin = new System.Windows.Thickness(0.0, -22.0, 0.0, 0.0),
					ZIndex = stackPanel.Children.Count
				};
				System.Windows.Data.Binding binding = new System.Windows.Data.Binding(ReflectionHelper.GetPath<ChipModel>((ChipModel m) => (object)m.ChipColor))
				{
					Source = chip,
					Mode = System.Windows.Data.BindingMode.OneTime,
					Converter = new ColorToChipsConverter(),
					ConverterParameter = diagramShape
				};
				diagramShape.SetBinding(System.Windows.Controls.Control.BackgroundProperty, binding);
				// Inserting at index 0 puts each new chip above the previous ones, so the largest
				// denominations sit at the bottom. The rising ZIndex draws later chips over
				// earlier ones.
				stackPanel.Children.Insert(0, diagramShape);
			}
		}
		// The panel's Height is never set, so this copies its default NaN. That lets the shape
		// size to its content instead of the 35 set in the constructor.
		ChipsShape.Height = stackPanel.Height;
		ChipsShape.Content = stackPanel;
	}

	private void UpdateChips(decimal a)
	{
		Chips.Clear();
		// A zero amount just leaves Chips cleared.
		if (!(a == 0m))
		{
			foreach (decimal item in _colors.Keys.Reverse())
			{
				// The cast truncates. For 7.35 this gives 1 green at 5, then 2 grey at 1, then 1
				// purple at 0.25 and 1 red at 0.10, leaving 0. Any remainder below 0.05 is not
				// drawn.
				int num = (int)(a / item);
				if (num > 0)
				{
					Chips.Add(new ChipModel
					{
						ChipColor = _colors[item],
						Count = num
					});
					a %= item;
					if (a == 0m)
					{
						break;
					}
				}
			}
		}
	}
}
