// Stand-in of the Java interop layer of Xamarin.Android (Java.Lang, Java.Interop, Android.Runtime):
// the base object of every view, fragment and adapter, and the attributes and enums the app names.
using System;
using System.Linq;
using System.Reflection;

namespace Java.Lang
{
    /// <summary>
    /// Base of every Java-backed object; disposable like the Xamarin peer.
    /// </summary>
    public class Object : IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>
    /// java.lang.RuntimeException, as thrown by the platform.
    /// </summary>
    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }
}

namespace Java.Interop
{
    /// <summary>
    /// Exports a method to Java under the given name; the stand-in only keeps the name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ExportAttribute : Attribute
    {
        public string Name { get; }

        public ExportAttribute(string name)
        {
            Name = name;
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Field | AttributeTargets.Property)]
    public class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the Java class that a C# type stands for, so a layout can name it by its Java name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterAttribute : Attribute
    {
        public string Name { get; }

        public RegisterAttribute(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Marks the assembly's Resource class, as Resource.Designer.cs does.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ResourceDesignerAttribute : Attribute
    {
        public string FullName { get; }
        public bool IsApplication { get; set; }

        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }
    }

    /// <summary>
    /// Copies the application's resource ids into the libraries' Resource classes.
    /// </summary>
    public static class ResourceIdManager
    {
        private static bool _updated;

        public static void UpdateIdValues()
        {
            if (_updated)
            {
                return;
            }
            _updated = true;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var attribute = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
                if (attribute == null || !attribute.IsApplication)
                {
                    continue;
                }
                var method = assembly.GetType(attribute.FullName)?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static);
                method?.Invoke(null, null);
            }
        }
    }
}
