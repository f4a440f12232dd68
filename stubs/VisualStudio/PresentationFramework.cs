// Stands in for Visual Studio (the host): WPF's PresentationFramework, which Mono lacks. The SDK's ThreadHelper
// names System.Windows.Application in code the host runs, so the assembly must resolve; this one is made in memory
// with that type (no current application) and the attributes the SDK's assemblies carry.
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Threading;

namespace VisualStudio
{
    internal static class PresentationFramework
    {
        private static Assembly _assembly;

        public static void Register()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
                new AssemblyName(e.Name).Name == "PresentationFramework" ? _assembly ?? (_assembly = Build()) : null;
        }

        private static Assembly Build()
        {
            AssemblyName name = new AssemblyName("PresentationFramework") { Version = new Version(4, 0, 0, 0) };
            AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
            ModuleBuilder module = assembly.DefineDynamicModule("PresentationFramework");
            TypeBuilder application = module.DefineType("System.Windows.Application", TypeAttributes.Public, typeof(DispatcherObject));
            MethodBuilder getCurrent = application.DefineMethod("get_Current", MethodAttributes.Public | MethodAttributes.Static
                | MethodAttributes.SpecialName, application, Type.EmptyTypes);
            ILGenerator il = getCurrent.GetILGenerator();
            il.Emit(OpCodes.Ldnull);
            il.Emit(OpCodes.Ret);
            application.DefineProperty("Current", PropertyAttributes.None, application, null).SetGetMethod(getCurrent);
            application.CreateType();
            EnumBuilder location = module.DefineEnum("System.Windows.ResourceDictionaryLocation", TypeAttributes.Public, typeof(int));
            Type locationType = location.CreateType();
            TypeBuilder themeInfo = module.DefineType("System.Windows.ThemeInfoAttribute", TypeAttributes.Public, typeof(Attribute));
            il = themeInfo.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { locationType, locationType })
                .GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(Attribute).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null));
            il.Emit(OpCodes.Ret);
            themeInfo.CreateType();
            return assembly;
        }
    }
}
