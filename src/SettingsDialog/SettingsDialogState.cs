namespace SettingsDialog
{
    /// <summary>
    /// Dialog state passed in as the Configure parameter, which tells the caller whether the data
    /// source changed.
    /// </summary>
    class SettingsDialogState
    {
        bool _repositoryChanged;
        /***
         * Boolean determining if the repository type was changed
         **/
        public bool IsDirty()
        {
            return _repositoryChanged;
        }

        public void SetDirty(bool value)
        {
            // Overwritten on every save, so a save with no change clears an earlier flag.
            _repositoryChanged = value;
        }
    }
}
