/*
 * Drives a media player window from a MediaElement. Configure takes a MediaSource and parses its
 * URL. It then subscribes to the element's properties to work out the visibility and enabled state
 * of each control, and binds play, pause and stop commands to the element. MediaElement must be
 * assigned before Configure runs, because the bindings read it at once. Stored volume and mute
 * values are applied once, and each later change to them is written back to the settings store.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using App.Media;
using LeakBuster.Common.Log;
using LeakBuster.Common.Wpf.Mvvm;
using LeakBuster.ViewModels;
using SettingsStorage;
using Microsoft.Practices.ServiceLocation;
using ReactiveUI;
using Unosquare.FFME;
using Unosquare.FFME.Common;

namespace LeakBuster.VideoPlayer
{
    internal class VideoPlayerViewModel : WindowViewModelBase<VideoPlayerViewModel>, IVideoPlayerViewModel
    {
        private readonly ISettingsStore _settings;
        private Uri _videoUrl;
        private MediaElement _mediaElement;
        private MediaOptions _currentMediaOptions;
        private Visibility _seekBarVisibility;
        private Visibility _bufferingProgressVisibility;
        private Visibility _downloadProgressVisibility;
        private Visibility _isMediaOpenVisibility;
        private bool _isAudioControlEnabled;
        private Visibility _audioControlVisibility;
        private Visibility _pauseButtonVisibility;
        private Visibility _playButtonVisibility;
        private Visibility _stopButtonVisibility;

        public VideoPlayerViewModel()
        {
            // Resolved from the global service locator, so the locator must be set up before this
            // view model is constructed.
            _settings = ServiceLocator.Current.GetInstance<ISettingsStore>();
            // Audio control starts enabled; the HasAudio subscription overwrites this as soon as
            // bindings are set up.
            _isAudioControlEnabled = true;
        }

        public override void Configure(object parameters)
        {
            // Any other parameter type leaves the view model unconfigured: no bindings, no
            // commands and no OnInitialized call.
            if (!(parameters is MediaSource param)) return;
            try
            {
                VideoUrl = new Uri(param.VideoUrl);
            }
            catch (Exception e)
            {
                // A malformed URL is logged and configuration stops, so no bindings or commands
                // are created and VideoUrl keeps its previous value.
                LogProvider.Log.Error(this, "Video Player tried to open invalid url: " + param.VideoUrl, e);
                return;
            }
            // Bindings are set up before commands, and both before OnInitialized signals that
            // configuration is complete.
            setupReactiveExtensionBindings();

            setupReactiveCommands();

            OnInitialized();
        }

        private void setupReactiveExtensionBindings()
        {
            // The visibility lambdas capture this local, so they keep reading the element that was
            // current at configuration time.
            var mediaElement = MediaElement;
            // WhenAnyValue emits the current value on subscription, so each visibility is
            // initialised immediately, not just on the first change.
            mediaElement.WhenAnyValue(x => x.IsOpen)
                .Subscribe(x => IsMediaOpenVisibility = mediaElement.IsOpen ? Visibility.Visible : Visibility.Hidden);
            mediaElement.WhenAnyValue(x => x.HasAudio)
                .Subscribe(x =>
                {
                    AudioControlVisibility = mediaElement.HasAudio ? Visibility.Visible : Visibility.Hidden;
                    IsAudioControlEnabled = mediaElement.HasAudio;
                });
            // Play, pause and stop use Collapsed, which removes the button from layout, while the
            // other indicators use Hidden, which keeps their space.
            mediaElement.WhenAnyValue(x => x.CanPause, x => x.IsPlaying)
                .Subscribe(x =>
                    PauseButtonVisibility = mediaElement.CanPause && mediaElement.IsPlaying
                        ? Visibility.Visible
                        : Visibility.Collapsed);
            // Play shows only for open, idle media. Once media has ended, play is collapsed and
            // stop becomes visible.
            mediaElement.WhenAnyValue(x => x.IsOpen, x => x.IsPlaying, x => x.HasMediaEnded, x => x.IsSeeking, x => x.IsChanging)
                .Subscribe(x => PlayButtonVisibility = mediaElement.IsOpen && !mediaElement.IsPlaying &&
                                                       !mediaElement.HasMediaEnded && !mediaElement.IsSeeking &&
                                                       !mediaElement.IsChanging
                    ? Visibility.Visible
                    : Visibility.Collapsed);
            // Stop shows when the media is open, not changing and not seeking, and it has either
            // ended or is seekable and not already stopped. A non-seekable stream that is still
            // playing keeps stop hidden.
            mediaElement.WhenAnyValue(x => x.IsOpen, x => x.HasMediaEnded,  x => x.IsSeekable, x => x.MediaState, x => x.IsChanging, x => x.IsSeeking)
                .Subscribe(x => StopButtonVisibility = mediaElement.IsOpen && !mediaElement.IsChanging && !mediaElement.IsSeeking && (mediaElement.HasMediaEnded || (mediaElement.IsSeekable && mediaElement.MediaState != MediaPlaybackState.Stop))
                    ? Visibility.Visible
                    : Visibility.Hidden);
            mediaElement.WhenAnyValue(x => x.IsSeekable).Subscribe(x => SeekBarVisibility = mediaElement.IsSeekable ? Visibility.Visible : Visibility.Hidden);
            // Position is watched so the check runs again as playback moves. For example,
            // buffering at 0.5 shows the indicator, and at 0.97 it hides it.
            mediaElement.WhenAnyValue(x => x.IsOpening, x => x.IsBuffering, x => x.BufferingProgress, x => x.Position)
                .Subscribe(x => BufferingProgressVisibility =
                    mediaElement.IsOpening || (mediaElement.IsBuffering && mediaElement.BufferingProgress < 0.95) ? Visibility.Visible : Visibility.Hidden);
            // For example, progress 0.4 shows the bar, while 0 or 0.96 hides it. A live stream
            // keeps it visible while open and not ended, whatever its progress.
            mediaElement.WhenAnyValue(x => x.IsOpen, x => x.HasMediaEnded, x => x.DownloadProgress, x => x.IsLiveStream)
                .Subscribe(x => DownloadProgressVisibility =
                    mediaElement.IsOpen && !mediaElement.HasMediaEnded &&
                    ((mediaElement.DownloadProgress > 0 && mediaElement.DownloadProgress < 0.95) || mediaElement.IsLiveStream)
                        ? Visibility.Visible
                        : Visibility.Hidden);

            // Settings are applied before the save subscription. That subscription's immediate
            // first emission then writes back the loaded values, not the element's defaults.
            applyStoredSettings();
            
            mediaElement.WhenAnyValue(x => x.Volume, x => x.IsMuted).Subscribe(x =>
            {
                // Each change to volume or mute loads the whole settings object, edits two fields
                // and saves it, leaving other stored settings unchanged.
                var storedSettings = _settings.Load();
                storedSettings.MediaPlayerVolume = MediaElement.Volume;
                storedSettings.MediaPlayerMuted = MediaElement.IsMuted;
                _settings.Save(storedSettings);
            });
        }

        private void setupReactiveCommands()
        {
            // Each command forwards to the matching MediaElement call.
            PauseCommand = ReactiveCommand.Create(pauseVideoAsync);
            PlayCommand = ReactiveCommand.Create(playVideoAsync);
            StopCommand = ReactiveCommand.Create(stopVideoAsync);
        }

        private void applyStoredSettings()
        {
            var storedSettings = _settings.Load();
            MediaElement.Volume = storedSettings.MediaPlayerVolume;
            MediaElement.IsMuted = storedSettings.MediaPlayerMuted;
        }

        private async Task<bool> pauseVideoAsync()
        {
            // The bool result comes straight from the media element.
            return await MediaElement.Pause();
        }

        private async Task<bool> playVideoAsync()
        {
            return await MediaElement.Play();
        }

        private async Task<bool> stopVideoAsync()
        {
            return await MediaElement.Stop();
        }

        public override bool OnClosing()
        {
            // Closing behaviour is entirely the base class's.
            return base.OnClosing();
        }

        #region UI-Query Properties

        public Uri VideoUrl
        {
            get => _videoUrl;
            // Set only by Configure after the source URL parses.
            private set => this.RaiseAndSetIfChanged(ref _videoUrl, value);
        }

        public MediaElement MediaElement
        {
            get => _mediaElement;
            // Assigned from outside, such as by the view; Configure depends on it being non-null.
            set => this.RaiseAndSetIfChanged(ref _mediaElement, value);
        }

        public MediaOptions CurrentMediaOptions
        {
            get => _currentMediaOptions;
            // Unlike the other properties, this one raises no change notification.
            set =>  _currentMediaOptions = value;
        }

        public Visibility SeekBarVisibility
        {
            get => _seekBarVisibility;
            set => this.RaiseAndSetIfChanged(ref _seekBarVisibility, value);
        }

        public Visibility BufferingProgressVisibility
        {
            get => _bufferingProgressVisibility;
            set => this.RaiseAndSetIfChanged(ref _bufferingProgressVisibility, value);
        }

        public Visibility DownloadProgressVisibility
        {
            get => _downloadProgressVisibility;
            set => this.RaiseAndSetIfChanged(ref _downloadProgressVisibility, value);
        }

        public Visibility IsMediaOpenVisibility
        {
            get => _isMediaOpenVisibility;
            set => this.RaiseAndSetIfChanged(ref _isMediaOpenVisibility, value);
        }

        public bool IsAudioControlEnabled
        {
            get => _isAudioControlEnabled;
            set => this.RaiseAndSetIfChanged(ref _isAudioControlEnabled, value);
        }

        public Visibility AudioControlVisibility
        {
            get => _audioControlVisibility;
            set => this.RaiseAndSetIfChanged(ref _audioControlVisibility, value);
        }

        public Visibility PauseButtonVisibility
        {
            get => _pauseButtonVisibility;
            set => this.RaiseAndSetIfChanged(ref _pauseButtonVisibility, value);
        }

        public Visibility PlayButtonVisibility
        {
            get => _playButtonVisibility;
            set => this.RaiseAndSetIfChanged(ref _playButtonVisibility, value);
        }

        public Visibility StopButtonVisibility
        {
            get => _stopButtonVisibility;
            set => this.RaiseAndSetIfChanged(ref _stopButtonVisibility, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// These stay null until Configure completes successfully.
        /// </summary>
        public ICommand PauseCommand { get; private set; }
        public ICommand PlayCommand { get; private set; }
        public ICommand StopCommand { get; private set; }

        #endregion

    }
}
