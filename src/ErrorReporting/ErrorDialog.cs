using System;
using System.Windows;

using LeakBuster.Views;

namespace ErrorReporting
{
    internal class ErrorDialog
    {
        /// <summary>
        /// Handles the specified exception.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="ex">The exception.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="cancelAction">The cancel action.</param>
        /// <param name="isSendLogsButtonVisible">if set to <c>true</c> [is send logs button visible] .</param>
        public static void Show(
            string title,
            Exception ex,
            string errorMessage = null,
            Action cancelAction = null,
            bool isSendLogsButtonVisible = true)
        {
            var vm = new global::ErrorDialog.ErrorViewModel();
            var errorWindow = new ErrorWindow(vm);

            // set the owner when main dialog has already been shown
            var mainWindow = Application.Current.MainWindow;
            // The owner is set only once a main window exists, so an error during early startup
            // shows an unowned dialog.
            if (mainWindow != null && errorWindow.Owner != mainWindow)
            {
                errorWindow.Owner = mainWindow;
            }

            var vmData = new ErrorDialogData.ErrorInfo
            {
                Title = title,
                ErrorMessage = errorMessage
            };
            vmData.SetException(ex);
            vmData.SetSendLogsAction(cancelAction);
            vmData.IsSendLogsButtonVisible = isSendLogsButtonVisible;
            vm.Configure(vmData);
            // Closing the view model closes the window, which ends the modal call below.
            vm.Closed += (s, a) => errorWindow?.Close();
            // This blocks until the dialog closes, so callers such as the unhandled-exception
            // handlers shut down only afterwards.
            errorWindow.ShowDialog();
        }
    }
}
