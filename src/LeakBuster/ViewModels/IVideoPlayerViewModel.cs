/*
 * Video player view model contract for a disposable, closeable, configurable window that exposes
 * the video URI, an FFME media element with its options, and play, pause and stop commands.
 */
using System;
using System.Windows.Input;
using LeakBuster.Common.Wpf.Mvvm;
using Unosquare.FFME;
using Unosquare.FFME.Common;

namespace LeakBuster.ViewModels
{
    public interface IVideoPlayerViewModel : IWindowViewModelBase, IInitializedViewModel, ICloseableViewModel, IConfigurableViewModel, IDisposable
    {
        Uri VideoUrl { get; }

        MediaElement MediaElement { get; set; }

        MediaOptions CurrentMediaOptions { get; set; }

        ICommand PauseCommand { get; }

        ICommand PlayCommand { get; }

        ICommand StopCommand { get; }
    }
}
