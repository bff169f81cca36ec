/*
 * Code-behind for an analysis user control with its own mouse-wheel scrolling for nested scroll
 * viewers. PreviewMouseWheel passes the element under the pointer to GetScrollableScrollViewer,
 * which walks up the visual tree to the nearest ScrollViewer that can still move in the wheel's
 * direction. If no such viewer is found, the handler scrolls the sender instead, moving it by the
 * raw wheel delta.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for OverallAnalysisView.xaml
    /// </summary>
    public partial class OverallAnalysisView : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OverallAnalysisView()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Starts the search at the element actually hit, not at the sender, so an inner viewer
            // gets the first chance to scroll.
            var scrollable = GetScrollableScrollViewer(e.OriginalSource as DependencyObject, e.Delta);
            var s = scrollable ?? (sender as ScrollViewer);
            // Subtracting the delta moves the content toward the top for a positive delta: at
            // offset 300 with delta 120 the new offset is 180.
            s.ScrollToVerticalOffset(s.VerticalOffset - e.Delta);
            // Handling the preview event stops the bubbling MouseWheel event, so default
            // ScrollViewer handling does not scroll a second time.
            e.Handled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ScrollViewer GetScrollableScrollViewer(DependencyObject o, int delta)
        {
            if (o != null)
            {
                var sv = o as ScrollViewer;
                if (sv != null)
                {
                    // A positive delta lowers the offset in PreviewMouseWheel, so it only counts
                    // when the offset is above 0.
                    var down = delta > 0;
                    var canScrollDown = sv.VerticalOffset > 0;

                    var up = delta < 0;
                    // A negative delta raises the offset, so it only counts while the offset is
                    // below ScrollableHeight. At offset 0 with delta 120, neither test passes and
                    // the search moves to the parent.
                    var canScrollUp = sv.VerticalOffset < sv.ScrollableHeight;

                    if ((down && canScrollDown) || (up && canScrollUp))
                    {
                        return sv;
                    }
                }

                // Checks o itself first and then recurses to its visual parent. Above the root,
                // GetParent yields null and the search returns null.
                return GetScrollableScrollViewer(VisualTreeHelper.GetParent(o), delta);
            }
            return null;
        }
    }
}
