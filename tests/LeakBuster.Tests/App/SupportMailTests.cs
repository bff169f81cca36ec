using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using Exporting;
using Mailing;
using MailServer;
using Xunit;

namespace LeakBuster.Tests.App
{
    public class SupportMailTests
    {
        private static ReportMailer MailerFor(SmtpServerStandIn server)
        {
            Environment.SetEnvironmentVariable("LEAKBUSTER_SMTP_PORT", server.Port.ToString());
            return new ReportMailer();
        }

        private static MemoryStream ArchiveWithLog()
        {
            var logs = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(logs, "LeakBuster.log"), "log line");
            return new DiagnosticsArchiver { LogsDirectory = logs }.ExportToStream();
        }

        [Fact]
        public void SentLogsArriveAtTheMailServerWithTheArchive()
        {
            using var server = new SmtpServerStandIn();
            var mailer = MailerFor(server);

            mailer.Send2(mailer.BuildMessage("Tester", "tester@example.org", "It crashed", ArchiveWithLog()));

            var raw = server.Messages.Single();
            Assert.Contains("tester@example.org", raw);
            Assert.Contains("It crashed", raw);
            var lines = raw.Split('\n').Select(l => l.TrimEnd('\r')).SkipWhile(l => !l.StartsWith("Content-Disposition: attachment")).Skip(1)
                .SkipWhile(l => l.Length > 0).Skip(1).TakeWhile(l => l.Length > 0 && !l.StartsWith("--"));
            using var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(string.Concat(lines))));
            Assert.Equal("Logs/LeakBuster.log", zip.Entries.Single().FullName);
        }

        [Fact]
        public void RefusingServerOrEmptyAddressFails()
        {
            using var server = new SmtpServerStandIn { Refuse = true };
            var mailer = MailerFor(server);

            Assert.ThrowsAny<ArgumentException>(() => mailer.BuildMessage("Tester", "", "text", null));
            Assert.Throws<SmtpException>(() => mailer.Send2(mailer.BuildMessage("Tester", "tester@example.org", "text", null)));
            Assert.Empty(server.Messages);
        }
    }
}
