// Temporary (h-hh) until h-common's stubs/Practices lands: Microsoft.Practices.ServiceLocation.ServiceLocator.
namespace Microsoft.Practices.ServiceLocation
{
    internal static class ServiceLocator
    {
        public static CommonServiceLocator.IServiceLocator Current
        {
            get { return CommonServiceLocator.ServiceLocator.Current; }
        }
    }
}
