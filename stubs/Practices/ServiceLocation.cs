// Stand-in for the old Microsoft.Practices.ServiceLocation names the program uses
// (ServiceLocator.Current.GetInstance<T>([key])). It hands on to the served CommonServiceLocator
// package, whose ServiceLocator the Prism stand-in's bootstrapper sets to the Unity container.
namespace Microsoft.Practices.ServiceLocation
{
    public static class ServiceLocator
    {
        public static CommonServiceLocator.IServiceLocator Current
        {
            get { return CommonServiceLocator.ServiceLocator.Current; }
        }

        public static bool IsLocationProviderSet
        {
            get { return CommonServiceLocator.ServiceLocator.IsLocationProviderSet; }
        }

        public static void SetLocatorProvider(CommonServiceLocator.ServiceLocatorProvider newProvider)
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(newProvider);
        }
    }
}
