using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LeakBuster.Controls
{
    /// <summary>
    /// Canvas whose children (the HUD stat boxes) the user can drag with the mouse.
    /// </summary>
    public class HudDragCanvas : Canvas
    {
        private UIElement _dragged;
        private Point _start;
        private double _left;
        private double _top;

        public bool AllowDragging { get; set; }

        public bool AllowDragOutOfView { get; set; }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            if (!AllowDragging)
                return;
            _dragged = FindChild(e.OriginalSource as DependencyObject);
            if (_dragged == null)
                return;
            _start = e.GetPosition(this);
            _left = double.IsNaN(GetLeft(_dragged)) ? 0 : GetLeft(_dragged);
            _top = double.IsNaN(GetTop(_dragged)) ? 0 : GetTop(_dragged);
            CaptureMouse();
            e.Handled = true;
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (_dragged == null)
                return;
            Point position = e.GetPosition(this);
            double left = _left + position.X - _start.X;
            double top = _top + position.Y - _start.Y;
            if (!AllowDragOutOfView)
            {
                left = System.Math.Max(0, System.Math.Min(left, ActualWidth - _dragged.RenderSize.Width));
                top = System.Math.Max(0, System.Math.Min(top, ActualHeight - _dragged.RenderSize.Height));
            }
            SetLeft(_dragged, left);
            SetTop(_dragged, top);
        }

        protected override void OnPreviewMouseUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseUp(e);
            if (_dragged == null)
                return;
            _dragged = null;
            ReleaseMouseCapture();
        }

        private UIElement FindChild(DependencyObject source)
        {
            while (source != null && !(source is UIElement element && Children.Contains(element)))
            {
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);
            }
            return source as UIElement;
        }
    }
}
