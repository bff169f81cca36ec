// Stand-in for Unosquare FFME (Unosquare.FFME, Unosquare.FFME.Common, FFmpeg.AutoGen's load
// modes), written from the calls the program makes. It is a media renderer: this plain stand-in
// decodes and shows nothing; setting Source (a dependency property, as the view binds it) opens the
// element at once, and Play, Pause and Stop only move the state that the player's view model watches.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Unosquare.FFME.Common;

namespace Unosquare.FFME
{
    public static class Library
    {
        public static string FFmpegDirectory { get; set; }

        public static int FFmpegLoadModeFlags { get; set; }

        public static bool EnableWpfMultiThreadedVideo { get; set; }
    }

    public class MediaElement : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
            "Source", typeof(Uri), typeof(MediaElement), new PropertyMetadata(null, (d, e) => ((MediaElement)d).OnSourceChanged((Uri)e.NewValue)));

        private bool isOpen;
        private bool isPlaying;
        private MediaPlaybackState mediaState = MediaPlaybackState.Close;
        private double volume = 1.0;
        private bool isMuted;

        public event PropertyChangedEventHandler PropertyChanged;

        public Uri Source
        {
            get { return (Uri)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public bool IsOpen
        {
            get { return isOpen; }
            private set { isOpen = value; OnPropertyChanged(); }
        }

        public bool IsOpening { get; private set; }

        public bool IsChanging { get; private set; }

        public bool IsSeeking { get; private set; }

        public bool IsSeekable { get; private set; }

        public bool IsBuffering { get; private set; }

        public double BufferingProgress { get; private set; }

        public double DownloadProgress { get; private set; }

        public bool IsLiveStream { get; private set; }

        public bool HasAudio { get; private set; }

        public bool HasMediaEnded { get; private set; }

        public bool CanPause { get; private set; }

        public TimeSpan Position { get; set; }

        public bool IsPlaying
        {
            get { return isPlaying; }
            private set { isPlaying = value; OnPropertyChanged(); }
        }

        public MediaPlaybackState MediaState
        {
            get { return mediaState; }
            private set { mediaState = value; OnPropertyChanged(); }
        }

        public double Volume
        {
            get { return volume; }
            set { volume = value; OnPropertyChanged(); }
        }

        public bool IsMuted
        {
            get { return isMuted; }
            set { isMuted = value; OnPropertyChanged(); }
        }

        public Task<bool> Play()
        {
            return Task.FromResult(MoveTo(IsOpen, true, MediaPlaybackState.Play));
        }

        public Task<bool> Pause()
        {
            return Task.FromResult(MoveTo(IsPlaying, false, MediaPlaybackState.Pause));
        }

        public Task<bool> Stop()
        {
            Position = TimeSpan.Zero;
            return Task.FromResult(MoveTo(IsOpen, false, MediaPlaybackState.Stop));
        }

        // A source opens the element (a seekable, pausable media stopped at its start); no source
        // closes it.
        private void OnSourceChanged(Uri source)
        {
            IsPlaying = false;
            CanPause = IsSeekable = source != null;
            MediaState = source != null ? MediaPlaybackState.Stop : MediaPlaybackState.Close;
            IsOpen = source != null;
            OnPropertyChanged(nameof(CanPause));
            OnPropertyChanged(nameof(IsSeekable));
        }

        private bool MoveTo(bool allowed, bool playing, MediaPlaybackState state)
        {
            if (!allowed) return false;
            IsPlaying = playing;
            MediaState = state;
            return true;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace Unosquare.FFME.Common
{
    public enum MediaPlaybackState
    {
        Play,
        Close,
        Pause,
        Stop
    }

    public class MediaOptions
    {
    }
}

namespace FFmpeg.AutoGen
{
    public static class FFmpegLoadMode
    {
        public const int FullFeatures = 0x7F;
    }
}
