/*
 * Holds the plain title and message text for a message dialog.
 */
namespace MessageDialogRequests
{
    class MessageDialogRequest
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
