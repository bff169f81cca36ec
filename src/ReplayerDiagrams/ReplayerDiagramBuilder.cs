/*
 * Draws one hand of the replayer onto two WPF canvases: the table image, every seat with its hole
 * cards, dealer button and chip stack, the pot labels, the board cards, and per-player HUD stat
 * boxes. Render clears and rebuilds everything from a ReplayerViewModel. Most elements are bound
 * to that view model rather than given fixed values, so later changes (active player, street,
 * amounts) update visibility, backgrounds and text without another render. The seat count chosen
 * by GetEnumForDisplay selects the layout: table size, seat coordinates from
 * IPositionStatsProvider, and chip container coordinates from the tables built in the constructor.
 */
using HandHistories.Objects.Cards;
using HandHistories.Objects.GameDescription;
using HandHistories.Objects.Hand;
using HandHistories.Objects.Players;
using LeakBuster.Common.Log;
using LeakBuster.Common.Reflection;
using LeakBuster.Common.Wpf.Converters;
using LeakBuster.Converters;
using LeakBuster.Models.Replayer;
using Model.Extensions;
using LeakBuster.ViewModels.Hud;
using ZalvoTra.ViewModels.Replayer;
using LeakBuster.ViewModels.ReplayerPanel;
using LeakBuster.Views.Hud;
using LeakBuster.Controls;
using HudRendering;
using TableLayouts;
using ReactiveUI;
using Replayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using Microsoft.Practices.ServiceLocation;
using HandHistory = HandHistories.Objects.Hand.HandHistory;

namespace ReplayerDiagrams
{
    /// <summary>
    /// Holds per-render state in _tableType and _tableShape, so one Render call must finish before
    /// another starts on the same instance.
    /// </summary>
    internal class ReplayerDiagramBuilder : IHudRenderer
    {
        /// <summary>
        /// Set at the start of every Render; its int value is the key into _tableSizes,
        /// _potContainerPositions and the provider's seat positions, which exist only for 6, 9 and
        /// 10.
        /// </summary>
        private EnumReplayerTableType _tableType;
        private readonly Point _communityCardPosition;
        private readonly Point _totalPotPosition;
        /// <summary>
        /// Keyed by seat count; Item1 is used as the table height and Item2 as the width, so every
        /// layout is 420 high and 820 wide.
        /// </summary>
        private readonly Dictionary<int, Tuple<double, double>> _tableSizes;
        /// <summary>
        /// One row per seat index, holding the X and Y of that seat's chip container; row counts
        /// (6, 9, 10) must match the key, because DisplayPots indexes rows 0 to seat count minus
        /// one.
        /// </summary>
        private readonly Dictionary<int, double[,]> _potContainerPositions;
        /// <summary>
        /// Created by DisplayHud and read by DisplayHoleCards to centre the board, so DisplayHud
        /// must run first.
        /// </summary>
        private DiagramShape _tableShape;

        /// <summary>
        /// Fills fixed layout tables only; no drawing happens until Render.
        /// </summary>
        public ReplayerDiagramBuilder()
        {
            _communityCardPosition = new Point(120, 60);
            _totalPotPosition = new Point(560, 100);

            _tableSizes = new Dictionary<int, Tuple<double, double>>
            {
                {6, new Tuple<double, double>(420, 820)},
                {9, new Tuple<double, double>(420, 820)},
                {10, new Tuple<double, double>(420, 820)}
            };

            _potContainerPositions = new Dictionary<int, double[,]>
            {
                {6, new double[,] {{240, 260}, {360, 120}, {680, 120}, {820, 260}, {680, 320}, {370, 320}}},
                {9, new double[,] {{240, 270}, {250, 160}, {390, 150}, {680, 160}, {790, 190}, {790, 270}, {700, 320}, {520, 320}, {310, 320}}},
               {10, new double[,] {{280, 150}, {370, 160}, {645, 160}, {760, 150}, {780, 230}, {760, 320}, {620, 320}, {410, 320}, {250, 320}, {240, 250}}},
            };
        }

        /// <summary>
        /// Rebuilds the replayer view for the given hand; any exception in the steps below is
        /// logged and the canvas is left partly drawn.
        /// </summary>
        public void Render(Canvas renderingTarget, HudDragCanvas hudElementDragTarget, ReplayerViewModel prevHand)
        {
           
                    try
            {
               
                // With no current hand nothing is cleared, so the previous drawing stays on
                // screen.
                if (prevHand == null || prevHand.GetCurrentHand() == null)
                {
                    LBLogExtensions.Info(LogProvider.Log, Strings.ERROR_NO_HANDHISTORY_SELECTED);
                    return;
                }

                _tableType = GetEnumForDisplay(prevHand);

                // Must come first: it clears renderingTarget and creates _tableShape, which
                // DisplayHoleCards later needs.
                DisplayHud(renderingTarget);

                DisplayPots(renderingTarget, prevHand);

                DisplayCommunityCards(renderingTarget, prevHand);

                DisplayTotalPot(renderingTarget, prevHand);

                DisplayHudStatistics(hudElementDragTarget, prevHand);

                DisplayHoleCards(renderingTarget, prevHand);
            }
            catch (Exception ex)
            {
                LBLogExtensions.Error(LogProvider.Log, this, Strings.ERROR_HANDLE_INCOMING_PREVIOUSHAND, ex);
            }
        }

        /// <summary>
        /// Rebuilds the stat boxes on the drag canvas; players are matched to seats by name, and a
        /// name with no seat is logged and skipped.
        /// </summary>
        private void DisplayHudStatistics(HudDragCanvas statisticRenderTarget, ReplayerViewModel prevHand)
        {
            ClearStatistics(statisticRenderTarget);

            if (prevHand == null || prevHand.GetStatsByPlayer() == null || prevHand.GetCurrentHand() == null || prevHand.GetCurrentHand().Players == null)
            {
                return;
            }

            // The same seat count picks the coordinate row set, so a box sits at its player's
            // seat.
            int numberOfSeats = (int)_tableType;

            int[,] seatPositions = ServiceLocator.Current.GetInstance<IPositionStatsProvider>().Positions[numberOfSeats];
            // Maps each player name to its index in the replayer player list; for duplicate names
            // GroupBy plus First keeps the lowest index.
            Dictionary<string, int> playerSeats = prevHand.GetReplayerPlayers().Select((x, i) => new { PlayerName = x.Name, Seat = i }).GroupBy(x => x.PlayerName).ToDictionary(x => x.Key, x => x.First().Seat);

            foreach (KeyValuePair<string, IList<SelvoLio.ILeakBusterStat>> stats in prevHand.GetStatsByPlayer())
            {

                int playerSeat;


                if (!playerSeats.TryGetValue(stats.Key, out playerSeat))
                    LBLogExtensions.Warn(LogProvider.Log, this, Strings.WARN_PLAYERNOTINHISTORY + stats.Key + Strings.WARN_IN_HAND + prevHand.GetCurrentHand().HandId);
                else
                {
                    var vmStats = stats.Value.Select(x => new HudStatViewModel(x)).ToList();
                    var vmStatsWithLineBreaks = new List<HudStatViewModel>();
                    // Inserts a line break before every fourth stat after the first; for ten stats
                    // breaks land before index 4 and 8, giving rows of 4, 4 and 2.
                    for (int i = 0; i < vmStats.Count; i++)
                    {
                        if (i != 0 && i % 4 == 0)
                        {
                            vmStatsWithLineBreaks.Add(new HudLineBreakViewModel());
                        }
                        vmStatsWithLineBreaks.Add(vmStats[i]);
                    }

                    var box = new HudPlainBox
                    {
                        DataContext = new ReactiveList<HudStatViewModel>(vmStatsWithLineBreaks),
                        ToolTip = stats.Key,
                    };


                    statisticRenderTarget.Children.Add(box);
                    Canvas.SetLeft(box, seatPositions[playerSeat, 0]);
                    // Boxes are shifted 60 below the seat point so they do not cover the player
                    // shape drawn there.
                    Canvas.SetTop(box, seatPositions[playerSeat, 1] + 60);
                }
            }
        }

        private void ClearStatistics(HudDragCanvas statisticRenderTarget)
        {
            // ToList takes a copy first, because removing from Children while enumerating it
            // directly would throw.
            foreach (var child in statisticRenderTarget.Children.OfType<FrameworkElement>().ToList())
            {
                statisticRenderTarget.Children.Remove(child);
            }
            statisticRenderTarget.UpdateLayout();
        }

        /// <summary>
        /// Clears the whole canvas, then adds the table background sized from _tableSizes; for 6
        /// seats it is 820 wide and 420 high, placed at (120, 60).
        /// </summary>
        private void DisplayHud(Canvas tableshape)
        {
            tableshape.Children.Clear();
            int numberOfSeats = (int)_tableType;

            _tableShape = new DiagramShape
            {
                Name = "diagramShape1",
                Background = new ImageBrush(
                    new BitmapImage(new Uri(BaseUriHelper.GetBaseUri(tableshape), "/Resources/tableViewModel.png"))),
                Height = _tableSizes[numberOfSeats].Item1,
                Width = _tableSizes[numberOfSeats].Item2,
                StrokeThickness = 0,
                IsEnabled = false,
            };
            _tableShape.X = _communityCardPosition.X;
            _tableShape.Y = _communityCardPosition.Y;
            tableshape.Children.Add(_tableShape);
        }

        /// <summary>
        /// Draws every seat: player shape, its cards and dealer button, its chip container and the
        /// bound amount label.
        /// </summary>
        private void DisplayPots(Canvas renderTarget, ReplayerViewModel prevHand)
        {
            int numberOfSeats = (int)_tableType;

            int[,] seatPositions = ServiceLocator.Current.GetInstance<IPositionStatsProvider>().Positions[numberOfSeats];

            // Uses the largest hole card count among players holding cards, else 2; a hand where
            // anyone shows 4 cards draws 4 card slots for every seat. Any other count makes the
            // card layout throw.
            var minStackCallup = prevHand.GetCurrentHand().Players.Any(x => x.hasHoleCards) ? prevHand.GetCurrentHand().Players.Where(x => x.hasHoleCards).Max(x => x.HoleCards.Count) : 2;

            // Expects GetReplayerPlayers to hold at least one entry per seat, indexed in the same
            // order as the seat coordinates.
            for (int i = 0; i < numberOfSeats; i++)
            {
                ReplayerPlayerViewModel vmPlayer = prevHand.GetReplayerPlayers()[i];
                DiagramShape playerShape = CreateShapeForPlayer(vmPlayer);

                // assign X and Y to place the player in the correct seat
                playerShape.X = seatPositions[i, 0];
                playerShape.Y = seatPositions[i, 1];

                // Called after X and Y are set, because card and dealer positions are derived from
                // the player shape's coordinates.
                VisibilityHandlerForMaximumNumberOfCardsThatAreShownOnTheTable(renderTarget, playerShape, minStackCallup);

                // place the players stack
                vmPlayer.ChipsContainer.ChipsShape.X = _potContainerPositions[numberOfSeats][i, 0];
                vmPlayer.ChipsContainer.ChipsShape.Y = _potContainerPositions[numberOfSeats][i, 1];
                // The amount label is placed from the same container coordinates, offset by a
                // margin inside CreateTextForChips.
                CreateTextForChips(renderTarget, prevHand.GetReplayerPlayers()[i], _potContainerPositions[numberOfSeats][i, 0], _potContainerPositions[numberOfSeats][i, 1]);

                // Finally add created shape to container and move on to next player
                renderTarget.Children.Add(playerShape);
                renderTarget.Children.Add(vmPlayer.ChipsContainer.ChipsShape);
            }
        }

        /// <summary>
        /// Adds a label bound to the player's ActiveAmount, formatted by DecimalToPotConverter with
        /// a euro sign; the margin places it 15 left of and 20 below the given point. On error the
        /// label is logged and not added.
        /// </summary>
        private void CreateTextForChips(Canvas renderTarget, ReplayerPlayerViewModel vmPlayer, double left, double top)
        {
           try
            {
                    var lb = new Label();
                    var binding = new Binding(ReflectionHelper.GetPath<ReplayerPlayerViewModel>(x => x.ActiveAmount)) { Source = vmPlayer, Mode = BindingMode.TwoWay, Converter = new DecimalToPotConverter(), ConverterParameter = "€" };
                    lb.SetBinding(ContentControl.ContentProperty, binding);

                    lb.Foreground = Brushes.White;
                    lb.Margin = new Thickness(left - 15, top + 20, 100, 100);

                    renderTarget.Children.Add(lb);
               
            }
            catch (Exception ex)
            {
                LBLogExtensions.Error(LogProvider.Log, this, ex);
            }


        }

        /// <summary>
        /// Builds the seat shape; its background follows the property named by
        /// Strings.IS_ACTIVE_BINDNIG through ReplayerBrushPlayerConverter, so the colour changes as
        /// the player becomes active or not.
        /// </summary>
        private DiagramShape CreateShapeForPlayer(ReplayerPlayerViewModel vmPlayer)
        {
            var shape = new DiagramShape()
            {
                DataContext = vmPlayer,
                Tag = vmPlayer,
                Height = 60,
                Width = 150,
                StrokeThickness = 0,
                BorderThickness = new Thickness(0),
                IsEnabled = false,
                IsHitTestVisible = false,
                FontSize = 13,
                ContentTemplate = (DataTemplate)Application.Current.TryFindResource("SmallUserShapeViewModelViewTemplate")
            };
            // Removes any existing background binding before the new one is attached.
            BindingOperations.ClearBinding(shape, Control.BackgroundProperty);
            var binding = new Binding(Strings.IS_ACTIVE_BINDNIG) { Source = vmPlayer, Mode = BindingMode.TwoWay, Converter = new ReplayerBrushPlayerConverter()  };
            shape.SetBinding(Control.BackgroundProperty, binding);

            return shape;
        }

        /// <summary>
        /// Adds holecards card shapes above the player and, for the dealer, a button on the left;
        /// only 2 or 4 cards are laid out, any other count throws.
        /// </summary>
        private void VisibilityHandlerForMaximumNumberOfCardsThatAreShownOnTheTable(Canvas renderTarget, DiagramShape playerShape, int holecards = 2)
        {
            ReplayerPlayerViewModel vmPlayer = playerShape.DataContext as ReplayerPlayerViewModel;
            if (vmPlayer == null)
            {
                // The card and dealer bindings take their source from this view model, so a shape
                // without one cannot be laid out.
                throw new ArgumentNullException(typeof(ReplayerPlayerViewModel).ToString(), Strings.ERROR_DATACONTEXT_PLAYERSHAPE);
            }
            // One binding object is reused for all cards; each card is collapsed while the
            // player's active property converts to false.
            var binding = new Binding(Strings.IS_ACTIVE_BINDNIG) { Source = vmPlayer, Mode = BindingMode.TwoWay, Converter = new BoolToVisibilityConverter(), ConverterParameter = Visibility.Collapsed };
            for (int i = 0; i < holecards; i++)
            {
                DiagramShape cardShape = CreateShapeForCard(renderTarget, vmPlayer.Cards[i]);
                cardShape.SetBinding(UIElement.VisibilityProperty, binding);
                // With 84-wide cards and a 150-wide player: step width 21, start at X minus 19,
                // step 171 / 5 = 34.2, so cards sit at X-19, X+15.2, X+49.4 and X+83.6,
                // overlapping.
                if (holecards == 4)
                {
                    var cardShapeWidth = cardShape.Width / 4;
                    var cardShapeStartPosition = playerShape.X - cardShapeWidth + 2;
                    var playerWidth = playerShape.Width + cardShapeWidth;
                    cardShape.X = cardShapeStartPosition + i * playerWidth / 5;
                   
                }
                else if (holecards == 2)
                    cardShape.X = playerShape.X + 5 + (i * (playerShape.Width - 10 - cardShape.Width));
                else
                    throw new ArgumentOutOfRangeException(Strings.ERROR_MAX_REACHED_CARDS_DISPLAY, Strings.ERROR_MORE_THEN_4_CARDS);

                // Cards sit 60 above the player's top.
                cardShape.Y = playerShape.Y - 60;
                renderTarget.Children.Add(cardShape);
            }

            // The button is only created for the player who is dealer at render time; its bound
            // visibility then follows the dealer property.
            if (vmPlayer.IsDealer)
            {
                DiagramShape dealerShape = CreateShapeForDealerButton(renderTarget, vmPlayer);
                dealerShape.X = playerShape.X - 31 - 5;
                // 31 button width plus a 5 gap to the left; vertically, half the 60 player height
                // minus 15 roughly centres the 31-high button.
                dealerShape.Y = playerShape.Y + playerShape.Height / 2 - 15;
                renderTarget.Children.Add(dealerShape);
            }
        }

        /// <summary>
        /// Builds an 84 by 112 card whose background is produced by IntToCardConverter from the
        /// card value, with the shape itself passed as converter parameter. If binding fails the
        /// error is logged and a blank shape is still returned.
        /// </summary>
        private DiagramShape CreateShapeForCard(Canvas renderTarget, ReplayerCardViewModel holecard)
        {
            var cardShape = new DiagramShape
            {
                Height = 112,
                Width = 84,
                MaxHeight = 112,
                MaxWidth = 84,
                StrokeThickness = 0,
                BorderThickness = new Thickness(0),
                IsEnabled = false,
                IsHitTestVisible = false,
                DataContext = holecard
            };
            try
            {
                BindingOperations.ClearBinding(cardShape, UIElement.VisibilityProperty);
                BindingOperations.ClearBinding(cardShape, Control.BackgroundProperty);
                var binding = new Binding(Strings.CARDVALUE_BINDING) { Source = holecard, Mode = BindingMode.TwoWay, Converter = new IntToCardConverter(), ConverterParameter = cardShape };
                cardShape.SetBinding(Control.BackgroundProperty, binding);
            }
            catch (Exception ex)
            {

                LBLogExtensions.Error(LogProvider.Log, ex);
            }
            return cardShape;
        }



        private DiagramShape CreateShapeForDealerButton(Canvas renderTarget, ReplayerPlayerViewModel vmPlayer)
        {
            var cardShape = new DiagramShape
            {
                Background =
                    new ImageBrush(
                        new BitmapImage(new Uri(BaseUriHelper.GetBaseUri(renderTarget),
                            @"/Resources/Dealer.png"))),
                Height = 31,
                Width = 31,
                StrokeThickness = 0,
                IsEnabled = false
            };
            var binding = new Binding(Strings.IS_DEALER_BINDING) { Source = vmPlayer, Mode = BindingMode.TwoWay, Converter = new BoolToVisibilityConverter() };

            cardShape.SetBinding(UIElement.VisibilityProperty, binding);

            return cardShape;
        }

        /// <summary>
        /// Adds a boxed label at margin (480, 315) bound to CurrentPotValue, formatted with a euro
        /// sign.
        /// </summary>
        private void DisplayCommunityCards(Canvas renderTarget, ReplayerViewModel prevhand)
        {
            var lb = new Label();
            var binding = new Binding(ReflectionHelper.GetPath<ReplayerViewModel>(x => x.CurrentPotValue)) { Source = prevhand, Mode = BindingMode.TwoWay, Converter = new DecimalToPotConverter(), ConverterParameter = "€" };
            lb.SetBinding(ContentControl.ContentProperty, binding);
            lb.Background = Brushes.LightGray;
            lb.Foreground = Brushes.Black;
            lb.BorderBrush = Brushes.Black;
            lb.BorderThickness = new Thickness(1);
            lb.Padding = new Thickness(3, 3, 3, 3);
            lb.Margin = new Thickness(480, 315, 100, 100);
            renderTarget.Children.Add(lb);

        }

        /// <summary>
        /// Adds the total pot label at margin (480, 100) and places the hand-level chip container
        /// at _totalPotPosition, (560, 100), just right of it.
        /// </summary>
        private void DisplayTotalPot(Canvas renderTarget, ReplayerViewModel prevhand)
        {
            var lb = new Label();
            var binding = new Binding(ReflectionHelper.GetPath<ReplayerViewModel>(x => x.TotalPotValue)) { Source = prevhand, Mode = BindingMode.TwoWay, Converter = new DecimalToPotConverter(), ConverterParameter = "€" };
            lb.SetBinding(ContentControl.ContentProperty, binding);
            lb.Foreground = Brushes.White;
            lb.Margin = new Thickness(480, 100, 100, 100);
            renderTarget.Children.Add(lb);


            prevhand.GetChipsContainer().ChipsShape.X = _totalPotPosition.X;
            prevhand.GetChipsContainer().ChipsShape.Y = _totalPotPosition.Y;
            renderTarget.Children.Add(prevhand.GetChipsContainer().ChipsShape);
        }

        /// <summary>
        /// Lays the board cards in one row centred on the table; with the table at (120, 60), 820
        /// by 420, the first card is at left 310, top 194, and each next card 89 further right.
        /// </summary>
        private void DisplayHoleCards(Canvas renderTarget, ReplayerViewModel prevhand)
        {
            var top = _tableShape.Y + _tableShape.Height / 2 - 56 - 20;
            var left = _tableShape.X + _tableShape.Width / 2 - 42 - 168 - 10;
            for (int i = 0; i < prevhand.GetBoardCardModels().Count; i++)
            {
                // Card index chooses the street that reveals it: indexes 0 to 2 show from the
                // flop, 3 from the turn, and 4 or later from the river.
                var isActiveBinding = new Binding(ReflectionHelper.GetPath<ReplayerViewModel>(x => x.CurrentStreet)) { Source = prevhand, Mode = BindingMode.TwoWay, Converter = new StreetToVisibilityConverter(), ConverterParameter = i < 3 ? Street.Flop : i < 4 ? Street.Turn : Street.River };
                var cardShape = CreateShapeForCard(renderTarget, prevhand.GetBoardCardModels()[i]);
                cardShape.SetBinding(UIElement.VisibilityProperty, isActiveBinding);

                cardShape.X = left;
                cardShape.Y = top;
                renderTarget.Children.Add(cardShape);
                left = cardShape.X + 84 + 5;
            }
        }

        /// <summary>
        /// Maps the hand's maximum players to a layout: up to 6 gives Six, 7 to 9 gives Nine (an
        /// 8-max hand uses the 9-seat layout), and anything above 9 gives Ten.
        /// </summary>
        private EnumReplayerTableType GetEnumForDisplay(ReplayerViewModel handContainer)
        {
            SeatType seatType = SeatType.FromMaxPlayers(handContainer.GetCurrentHand().GameDescription.SeatType.MaxPlayers, true);

            if (seatType.MaxPlayers <= 6)
            {
                return EnumReplayerTableType.Six;
            }

            if (seatType.MaxPlayers > 6 && seatType.MaxPlayers <= 9)
            {
                return EnumReplayerTableType.Nine;
            }

            return EnumReplayerTableType.Ten;
        }
    }
}
