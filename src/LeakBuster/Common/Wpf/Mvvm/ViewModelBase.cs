using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LeakBuster.Common.Wpf.Mvvm
{
    /// <summary>
    /// A plain bindable view model.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
