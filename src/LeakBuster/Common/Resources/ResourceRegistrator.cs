using System.Collections.Generic;

namespace LeakBuster.Common.Resources
{
    /// <summary>
    /// Registers the program's built-in (English) texts with the <see cref="CommonResourceManager"/>.
    /// </summary>
    public static class ResourceRegistrator
    {
        public static void Initialization()
        {
            CommonResourceManager.Instance.Register(new Dictionary<string, string>
            {
                { "App_Exception", "Unhandled application error" },
                { LangKeys.InternalErrorMessage, "An internal error occurred." },
                { "Common_Exception_General_Message", "An error occurred." },
                { "GeneralUnknownError", "An unknown error occurred." },
                { "DialogTitle", "LeakBuster" },
                { "NotificationAreYouSureHeader", "{0}" },
                { "ShowDialogNotification.Advice", "Advice" },
                { "FilterTextAllHands", "All hands" },
                { "FilterTextLastHands", "Last {0} hands" },
                { "Leak_PlayerNotSet", "Player not set" },
                { "No 2NL licenses", "No licence" },
                { "VersionMenuItemHeader", "Version {0}" },
                { "VideoStatExplainButton", "Watch the video on {0}" },
                { "UpgradeDownloading", "{0} the update... {1}" },
                { "UpdateAppFileName", "Updater.exe" },
                { "UpgradeUpdateError", "The update failed." },
                { "UpgradeUpdateRestarting", "Restarting to finish the update" },
                { "UpgradeUpdateValidateError", "The downloaded update is not valid." },
                { "ImportAndAnalyzeErrorMessage", "Import and analysis stopped" },
                { "ImportAndAnalyzeUnknownMessage", "An unknown error stopped the import and analysis." },
                { "msg_copyrightNoticeTitle", "LeakBuster" },
                { "msg_youMustAddYourName", "You must add your name." },
                { "msg_nameBetweenOneAndTwenty", "The name must have 1 to 20 characters." },
                { "msg_invalidEmail", "The e-mail address is not valid." },
                { "msg_yourMustInsertAMessage", "You must write a message." },
                { "msg_errorSendingMessage", "Error sending the message" },
                { "msg_messageNotSended", "The message was not sent." },
                { "msg_messageSended", "The message was sent." },
            });
        }
    }
}
