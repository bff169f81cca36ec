// Stand-in for the old Microsoft.Practices.Unity names the program uses (RegisterType with a
// lifetime manager or a name, ContainerControlledLifetimeManager). Everything hands on to the
// served Unity package (namespace Unity).
using Unity;

namespace Microsoft.Practices.Unity
{
    public class ContainerControlledLifetimeManager : global::Unity.Lifetime.ContainerControlledLifetimeManager
    {
    }

    public static class UnityContainerExtensions
    {
        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, ContainerControlledLifetimeManager lifetimeManager) where TTo : TFrom
        {
            return global::Unity.UnityContainerExtensions.RegisterType<TFrom, TTo>(container, lifetimeManager);
        }

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container, string name) where TTo : TFrom
        {
            return global::Unity.UnityContainerExtensions.RegisterType<TFrom, TTo>(container, name);
        }

        public static IUnityContainer RegisterType<TFrom, TTo>(this IUnityContainer container) where TTo : TFrom
        {
            return global::Unity.UnityContainerExtensions.RegisterType<TFrom, TTo>(container);
        }

        public static IUnityContainer RegisterInstance<TInterface>(this IUnityContainer container, TInterface instance)
        {
            return global::Unity.UnityContainerExtensions.RegisterInstance<TInterface>(container, instance);
        }

        public static T Resolve<T>(this IUnityContainer container)
        {
            return global::Unity.UnityContainerExtensions.Resolve<T>(container);
        }

        public static T Resolve<T>(this IUnityContainer container, string name)
        {
            return global::Unity.UnityContainerExtensions.Resolve<T>(container, name);
        }
    }
}
