// Stand-in for what the registration tool (regasm /codebase) and Excel's list of automation
// add-ins do, without COM (there is none here). Registering writes CLSID\{guid}\InprocServer32
// for each COM-visible class of the assembly, then calls the class's [ComRegisterFunction]
// method, in that order. Loading makes every class whose CLSID key has a Programmable subkey,
// from the class name and code base that its InprocServer32 key holds. Under Mono the keys live
// in Mono's own file-based registry (/etc/mono/registry for root, else ~/.mono/registry).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ExcelHost
{
    public static class Registration
    {
        public static void Register(Assembly assembly)
        {
            foreach (Type type in assembly.GetExportedTypes())
            {
                if (!type.IsClass || type.IsAbstract || !IsComVisible(type) || type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                string clsid = @"CLSID\{" + type.GUID.ToString().ToUpperInvariant() + "}";
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(clsid))
                {
                    key.SetValue("", type.FullName);
                }
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(clsid + @"\InprocServer32"))
                {
                    key.SetValue("", "mscoree.dll");
                    key.SetValue("ThreadingModel", "Both");
                    key.SetValue("Class", type.FullName);
                    key.SetValue("Assembly", assembly.FullName);
                    key.SetValue("RuntimeVersion", assembly.ImageRuntimeVersion);
                    key.SetValue("CodeBase", assembly.CodeBase);
                }
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                {
                    if (method.IsDefined(typeof(ComRegisterFunctionAttribute), false))
                        method.Invoke(null, new object[] { type });
                }
            }
        }

        public static List<object> LoadAutomationAddIns()
        {
            List<object> addIns = new List<object>();
            using (RegistryKey clsids = Registry.ClassesRoot.OpenSubKey("CLSID"))
            {
                if (clsids == null)
                    return addIns;
                foreach (string clsid in clsids.GetSubKeyNames())
                {
                    using (RegistryKey programmable = clsids.OpenSubKey(clsid + @"\Programmable"))
                    using (RegistryKey server = clsids.OpenSubKey(clsid + @"\InprocServer32"))
                    {
                        if (programmable == null || server == null)
                            continue;
                        string className = server.GetValue("Class") as string;
                        string codeBase = server.GetValue("CodeBase") as string;
                        if (className == null || codeBase == null || !File.Exists(new Uri(codeBase).LocalPath))
                            continue;
                        object addIn = Assembly.LoadFrom(new Uri(codeBase).LocalPath).CreateInstance(className);
                        if (addIn != null)
                            addIns.Add(addIn);
                    }
                }
            }
            return addIns;
        }

        static bool IsComVisible(Type type)
        {
            object[] attributes = type.GetCustomAttributes(typeof(ComVisibleAttribute), false);
            if (attributes.Length == 0)
                attributes = type.Assembly.GetCustomAttributes(typeof(ComVisibleAttribute), false);
            return attributes.Length == 0 || ((ComVisibleAttribute)attributes[0]).Value;
        }
    }
}
