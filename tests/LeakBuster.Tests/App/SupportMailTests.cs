using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Input;
using Exporting;
using LeakBuster.Common.Log;
using Mailing;
using MailServer;
using Microsoft.Practices.ServiceLocation;
using Prism.Events;
using Prism.Unity;
using SupportContact;
using Unity;
using Xunit;

namespace LeakBuster.Tests.App
{
    [Collection("ServiceLocator")]
    public class SupportMailTests
    {
        private static ReportMailer MailerFor(SmtpServerStandIn server)
        {
            Environment.SetEnvironmentVariable("LEAKBUSTER_SMTP_PORT", server.Port.ToString());
            return new ReportMailer();
        }

        [Fact]
        public void SendingLogsFromTheSupportFormDeliversTheMessageAndArchive()
        {
            using var server = new SmtpServerStandIn();
            Environment.SetEnvironmentVariable("LEAKBUSTER_SMTP_PORT", server.Port.ToString());
            var container = new UnityContainer();
            container.RegisterType<IMailSender, ReportMailer>();
            container.RegisterType<IReportExporter, DiagnosticsArchiver>();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            var locator = new UnityServiceLocatorAdapter(container);
            ServiceLocator.SetLocatorProvider(() => locator);
            LogProvider.Log.Info("support test");
            var vm = new SupportViewModel { Name = "Tester", Email = "tester@example.org", Message = "It crashed" };
            var closed = new ManualResetEventSlim();
            vm.Closed += (s, e) => closed.Set();
            vm.Configure(null);

            ((ICommand)vm.SendCommand).Execute(null);

            Assert.True(closed.Wait(TimeSpan.FromSeconds(20)));
            var raw = server.Messages.Single();
            Assert.Contains("tester@example.org", raw);
            Assert.Contains("It crashed", raw);
            var lines = raw.Split('\n').Select(l => l.TrimEnd('\r')).SkipWhile(l => !l.StartsWith("Content-Disposition: attachment")).Skip(1)
                .SkipWhile(l => l.Length > 0).Skip(1).TakeWhile(l => l.Length > 0 && !l.StartsWith("--"));
            using var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(string.Concat(lines))));
            Assert.Contains(zip.Entries, e => e.FullName == "Logs/LeakBuster.log");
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
