/*
 * Holds what the error dialog shows and does: a title, a message, whether the send-logs button is
 * visible, and an optional exception and action exposed through get/set methods. The exception and
 * action default to null, and ErrorViewModel null-checks both before use.
 */
using System;

namespace ErrorDialogData
{
    internal class ErrorInfo
    {
        #region Fields
        private Exception _Exception;
        private Action _SendLogsAction;
        #endregion

        #region Properties
        public string Title { get; set; }
        public string ErrorMessage { get; set; }
        public bool IsSendLogsButtonVisible { get; set; }
        #endregion

        #region Methods
        public Exception GetException()
        {
            return this._Exception;
        }
        public void SetException(Exception exception)
        {
            this._Exception = exception;
        }
        public Action GetSendLogsAction()
        {
            return this._SendLogsAction;
        }
        public void SetSendLogsAction(Action action)
        {
            this._SendLogsAction = action;
        }
        #endregion
    }
}
