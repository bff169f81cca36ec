using System.CodeDom.Compiler;

namespace LeakBuster.Licensing
{
    [GeneratedCode("wsdl", "4.6.1055.0")]
    public delegate void DispatchCompletedEventHandler(object sender, DispatchCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.6.1055.0")]
    public delegate void GetExpiryDateCompletedEventHandler(object sender, GetExpiryDateCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.6.1055.0")]
    public delegate void RegisterLegacySerialCompletedEventHandler(object sender, RegisterLegacySerialCompletedEventArgs e);

    [GeneratedCode("wsdl", "4.6.1055.0")]
    public delegate void RegisterTrialCompletedEventHandler(object sender, RegisterTrialCompletedEventArgs e);
}
