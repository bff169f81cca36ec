/*
 * User control with an integer Accuracy dependency property that defaults to 0 and binds two-way
 * by default, so a binding on it sends changes back to its source without setting Mode=TwoWay.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace LeakBuster.Controls
{
    /// <summary>
    /// Interaction logic for AccuracyMeter.xaml
    /// </summary>
    public partial class AccuracyMeter : UserControl
    {
        public static readonly DependencyProperty AccuracyProperty = DependencyProperty.Register(
            "Accuracy", typeof(int), typeof(AccuracyMeter), new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public AccuracyMeter()
        {
            InitializeComponent();
        }

        [Bindable(true)]
        public int Accuracy
        {
            // XAML bindings reach AccuracyProperty directly rather than through this wrapper, so
            // logic added to the getter or setter would be skipped by them.
            get => (int)GetValue(AccuracyProperty);
            set => SetValue(AccuracyProperty, value);
        }
    }
}
