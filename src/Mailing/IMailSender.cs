/*
 * Contract for building mail messages with a memory-stream attachment and for sending them.
 */
using System.IO;
using System.Net.Mail;

namespace Mailing
{
    internal interface IMailSender
    {
        void Send2(MailMessage message);

        MailMessage BuildMessage(string fromAddress, string subject, string body, MemoryStream attachment);
    }
}
