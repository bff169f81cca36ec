/*
 * Code-behind for a stats user control that only loads its XAML and sets no data context, so its
 * bindings use whatever it inherits or its XAML sets.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace LeakBuster.Views
{
    /// <summary>
    /// Interaction logic for PositionalStatsView.xaml
    /// </summary>
    public partial class PositionalStatsView : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PositionalStatsView()
        {
            InitializeComponent();
        }
    }
}
