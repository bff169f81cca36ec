/*
 * Holds one version label and its notes as a bindable pair; both setters go through Prism's
 * SetProperty, so bound views are notified only when an assigned value differs from the stored
 * one.
 */
using Prism.Mvvm;

namespace ReleaseNotes
{
    internal class ReleaseNote : BindableBase
    {
        private string _version;
        private string _notes;

        public ReleaseNote()
        {
        }

        public ReleaseNote(string version, string notes)
        {
            Version = version;
            Notes = notes;
        }

        public string Version
        {
            get { return _version; }
            set { SetProperty(ref _version, value); }
        }

        public string Notes
        {
            get { return _notes; }
            set { SetProperty(ref _notes, value); }
        }
    }
}
