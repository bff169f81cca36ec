/*
 * Contract for drawing a HUD onto WPF canvases for the replayer view model.
 */
using System.Windows.Controls;
using LeakBuster.Controls;
using LeakBuster.ViewModels.ReplayerPanel;

namespace HudRendering
{
    internal interface IHudRenderer
    {
        void Render(Canvas canvas, HudDragCanvas dragCanvas, ReplayerViewModel viewModel);
    }
}
