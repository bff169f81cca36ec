/*
 * A WPF user control whose X, Y and ZIndex setters both cache the value and write it to the
 * matching Canvas attached property, so moving or restacking takes effect once the control is a
 * child of a Canvas.
 */
using System.Windows.Controls;

namespace LeakBuster.Models.Replayer
{
    public class DiagramShape : UserControl
    {
        double x;


        public double X
        {
            // The getter returns the cached field, so a position set directly through
            // Canvas.SetLeft is not reflected here.
            get { return x; }
            set { x = value; Canvas.SetLeft(this, value); }
        }
        double y;

        public double Y
        {
            get { return y; }
            set { y = value; Canvas.SetTop(this, value); }
        }

        int zIndex;

        public int ZIndex
        {
            get { return zIndex; }
            set { zIndex = value; Canvas.SetZIndex(this, value); }
        }

        public double StrokeThickness { get; set; }

    }
}
