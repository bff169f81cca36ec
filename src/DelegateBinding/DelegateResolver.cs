using System.Reflection;

namespace DelegateBinding
{
	internal class DelegateResolver
	{
		internal delegate void ObjectCallback(object o);

		internal static Module ManifestModule;

		static DelegateResolver()
		{
			ManifestModule = typeof(DelegateResolver).Assembly.ManifestModule;
		}

		internal static void BindDelegateFields(int typemdt)
		{
			// Adding 0x02000000 forms a TypeDef token. Each field is then matched to the MethodDef
			// that has the same row number.
			var type = ManifestModule.ResolveType(0x02000000 + typemdt);
			foreach (var fieldInfo in type.GetFields())
			{
				var methodInfo = (MethodInfo)ManifestModule.ResolveMethod(fieldInfo.MetadataToken + 0x06000000);
				// The fields are set as static fields, with a null target.
				fieldInfo.SetValue(null, System.Delegate.CreateDelegate(type, methodInfo));
			}
		}
	}
}
