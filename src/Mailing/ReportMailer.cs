using System;
using System.IO;
using System.Net.Mail;

namespace Mailing
{
    /// <summary>
    /// Sends the support form over SMTP. The server and the support address are settings read from
    /// the environment (LEAKBUSTER_SMTP_HOST, LEAKBUSTER_SMTP_PORT, LEAKBUSTER_SUPPORT_ADDRESS); by
    /// default they point at a mail server on this machine.
    /// </summary>
    internal class ReportMailer : IMailSender
    {
        internal const string AttachmentName = "diagnostics.zip";

        public string Host { get; } = Environment.GetEnvironmentVariable("LEAKBUSTER_SMTP_HOST") ?? "127.0.0.1";

        public int Port { get; } = int.TryParse(Environment.GetEnvironmentVariable("LEAKBUSTER_SMTP_PORT"), out var port) ? port : 25;

        public string SupportAddress { get; } = Environment.GetEnvironmentVariable("LEAKBUSTER_SUPPORT_ADDRESS") ?? "support@localhost";

        public MailMessage BuildMessage(string name, string email, string message, MemoryStream attachment)
        {
            var mail = new MailMessage(new MailAddress(email, name), new MailAddress(SupportAddress))
            {
                Subject = "LeakBuster support: " + name,
                Body = message
            };
            if (attachment != null)
            {
                attachment.Position = 0;
                mail.Attachments.Add(new Attachment(attachment, AttachmentName, "application/zip"));
            }
            return mail;
        }

        public void Send2(MailMessage message)
        {
            using (var client = new SmtpClient(Host, Port))
            {
                client.Send(message);
            }
        }
    }
}
