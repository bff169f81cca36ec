// Stand-in for the licensing web service client (the wsdl-generated DeployLXLicensingServer proxy
// and its *CompletedEventArgs), written from the calls the program makes. There is no licence
// server: every call fails as an unreachable service does.
using System;
using System.ComponentModel;
using System.Net;

namespace ZalvoTra.Licensing
{
    public class DeployLXLicensingServer : IDisposable
    {
        public int Timeout { get; set; }

        public DateTime[] GetExpiryDate(string[] serialNumbers) => throw Refused();

        public void Dispose()
        {
        }

        private static WebException Refused()
        {
            return new WebException("The licensing service is not available.", WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace LeakBuster.Licensing
{
    public class DispatchCompletedEventArgs : AsyncCompletedEventArgs
    {
        public DispatchCompletedEventArgs(Exception error, object userState) : base(error, false, userState) { }
    }

    public class GetExpiryDateCompletedEventArgs : AsyncCompletedEventArgs
    {
        public GetExpiryDateCompletedEventArgs(Exception error, object userState) : base(error, false, userState) { }
    }

    public class RegisterLegacySerialCompletedEventArgs : AsyncCompletedEventArgs
    {
        public RegisterLegacySerialCompletedEventArgs(Exception error, object userState) : base(error, false, userState) { }
    }

    public class RegisterTrialCompletedEventArgs : AsyncCompletedEventArgs
    {
        public RegisterTrialCompletedEventArgs(Exception error, object userState) : base(error, false, userState) { }
    }
}
