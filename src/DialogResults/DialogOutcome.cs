/*
 * Carries a single confirmed flag from a dialog back to its caller; it stays false until
 * SetConfirmed(true) is called.
 */
namespace DialogResults
{
    internal class DialogOutcome
    {
        #region Fields
        private bool _Confirmed;
        #endregion

        #region Methods
        public bool GetConfirmed()
        {
            return this._Confirmed;
        }
        public void SetConfirmed(bool confirmed)
        {
            this._Confirmed = confirmed;
        }
        #endregion
    }
}
