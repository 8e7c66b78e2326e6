// Stand-in of the APK's resource table: an id maps to its resource by the constant's name in the
// app's Resource class, and the files ship beside the app's assembly (Resources/, Assets/).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Runtime;

namespace StandIn
{
    /// <summary>
    /// Finds the app's resources by id or by name; a missing one throws NotFoundException.
    /// </summary>
    public static class ResourceTable
    {
        private static Assembly _app;
        private static Dictionary<int, (string Kind, string Name)> _byId;
        private static Dictionary<string, int> _byName;
        private static Dictionary<string, string> _strings;

        public static Assembly App
        {
            get
            {
                if (_app == null)
                {
                    Load(AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetCustomAttribute<ResourceDesignerAttribute>()?.IsApplication == true));
                }
                return _app;
            }
        }

        public static string BaseDir => Path.GetDirectoryName(App.Location);

        /// <summary>
        /// Reads the Resource class that the assembly's ResourceDesigner attribute names.
        /// </summary>
        public static void Load(Assembly app)
        {
            if (app == null || app == _app)
            {
                return;
            }
            var designer = app.GetCustomAttribute<ResourceDesignerAttribute>()
                ?? throw new InvalidOperationException(app.GetName().Name + " has no ResourceDesigner attribute");
            var resource = app.GetType(designer.FullName, true);
            _byId = new Dictionary<int, (string, string)>();
            _byName = new Dictionary<string, int>();
            foreach (var kind in resource.GetNestedTypes())
            {
                if (kind.Name == "Styleable")
                {
                    continue;
                }
                foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)field.GetValue(null);
                    _byId[id] = (kind.Name, field.Name);
                    _byName[kind.Name + "/" + field.Name] = id;
                }
            }
            _app = app;
            _strings = null;
        }

        public static (string Kind, string Name) Find(int id)
        {
            if (App != null && _byId.TryGetValue(id, out var entry))
            {
                return entry;
            }
            throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
        }

        public static string NameOf(int id)
        {
            return App != null && _byId.TryGetValue(id, out var entry) ? entry.Name : null;
        }

        /// <summary>
        /// The id of "@+id/x", "@string/x", "@drawable/x" and the like.
        /// </summary>
        public static int IdOf(string reference)
        {
            var text = reference.TrimStart('@').Replace("+", "");
            var slash = text.IndexOf('/');
            var kind = text.Substring(0, slash);
            var name = text.Substring(slash + 1);
            var className = kind == "anim" ? "Animation" : char.ToUpperInvariant(kind[0]) + kind.Substring(1);
            if (App != null && _byName.TryGetValue(className + "/" + name, out var id))
            {
                return id;
            }
            throw new Android.Content.Res.Resources.NotFoundException("Resource " + reference);
        }

        /// <summary>
        /// The file of a layout, drawable or anim; the name must match the constant's name.
        /// </summary>
        public static string FileOf(int id, string expectedKind)
        {
            var (kind, name) = Find(id);
            if (kind != expectedKind)
            {
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is a " + kind + ", not a " + expectedKind);
            }
            var folder = Path.Combine(BaseDir, "Resources", kind == "Animation" ? "anim" : kind.ToLowerInvariant());
            var file = Directory.Exists(folder)
                ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == name)
                : null;
            return file ?? throw new Android.Content.Res.Resources.NotFoundException(kind + " resource " + name + " (#0x" + id.ToString("x") + ")");
        }

        public static string GetString(int id)
        {
            var (kind, name) = Find(id);
            if (_strings == null)
            {
                _strings = new Dictionary<string, string>();
                var folder = Path.Combine(BaseDir, "Resources", "values");
                foreach (var file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml") : new string[0])
                {
                    foreach (var element in XDocument.Load(file).Root.Elements("string"))
                    {
                        _strings[(string)element.Attribute("name")] = element.Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
                    }
                }
            }
            if (kind == "String" && _strings.TryGetValue(name, out var value))
            {
                return value;
            }
            throw new Android.Content.Res.Resources.NotFoundException("String resource " + name + " (#0x" + id.ToString("x") + ")");
        }

        public static string AssetPath(string path)
        {
            return Path.Combine(BaseDir, "Assets", path);
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's resources, read from the table above.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }

        public string GetString(int id)
        {
            return StandIn.ResourceTable.GetString(id);
        }
    }

    /// <summary>
    /// The app's assets folder.
    /// </summary>
    public class AssetManager : Java.Lang.Object
    {
    }
}
