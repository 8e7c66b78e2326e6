// Stand-in of the device's window and of layout inflation: views are built from the app's layout
// files through their (Context, IAttributeSet) constructors.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    /// <summary>
    /// A window: an activity's content or a dialog. Draws its invalidated views on the looper.
    /// </summary>
    internal class Window
    {
        /// <summary>
        /// Builds view trees from layout XML by reflection and redraws invalidated views on the
        /// looper, with a fixed 1080 by 1920 screen at density 3 where a device reports its own.
        /// </summary>
        public const int ScreenWidth = 1080;
        public const int ScreenHeight = 1920;
        public const int Density = 3;

        private readonly HashSet<View> _dirty = new HashSet<View>();
        private bool _drawScheduled;

        public readonly Activity Owner;
        public readonly ViewGroup Decor;
        public readonly string Title;
        public bool Open = true;

        public Window(Activity owner, string title)
        {
            Owner = owner;
            Title = title;
            Decor = new FrameLayout(owner);
            Decor.RootWindow = this;
        }

        public bool IsShowing => Open && Owner == Device.TopActivity;

        public void Invalidate(View view, bool withChildren)
        {
            if (!view.IsShown)
            {
                return;
            }
            Mark(view, withChildren);
            if (!_drawScheduled)
            {
                _drawScheduled = true;
                Looper.Main.Post(Draw, 0, false);
            }
        }

        private void Mark(View view, bool withChildren)
        {
            _dirty.Add(view);
            if (withChildren && view is ViewGroup group)
            {
                foreach (var child in group.Children)
                {
                    Mark(child, true);
                }
            }
        }

        private void Draw()
        {
            _drawScheduled = false;
            var dirty = _dirty.ToList();
            _dirty.Clear();
            foreach (var view in dirty)
            {
                if (view.IsShown && !view.WillNotDraw && view.Window == this)
                {
                    view.PerformDraw();
                }
            }
        }
    }

    /// <summary>
    /// The attributes of one layout element.
    /// </summary>
    internal class AttributeSet : IAttributeSet
    {
        private readonly XElement _element;

        public AttributeSet(XElement element)
        {
            _element = element;
        }

        public string GetAttributeValue(string namespaceUri, string name)
        {
            return (string)_element.Attribute(XName.Get(name, namespaceUri ?? ""));
        }
    }

    internal static class Inflater
    {
        public const string AndroidNs = "http://schemas.android.com/apk/res/android";

        private static readonly ConcurrentDictionary<string, Type> Types = new ConcurrentDictionary<string, Type>();

        public static View Inflate(Context context, int layoutId)
        {
            var file = ResourceTable.FileOf(layoutId, "Layout");
            return Build(context, XDocument.Load(file).Root, ResourceTable.NameOf(layoutId));
        }

        /// <summary>
        /// A widget by its short name, an app view or a library class by its full name.
        /// </summary>
        public static Type Resolve(string name)
        {
            return Types.GetOrAdd(name, n =>
            {
                if (!n.Contains('.'))
                {
                    var own = typeof(View).Assembly;
                    return own.GetType("Android.Widget." + n) ?? own.GetType("Android.Views." + n);
                }
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        types = e.Types.Where(t => t != null).ToArray();
                    }
                    var found = types.FirstOrDefault(t => t.FullName == n || t.GetCustomAttribute<Android.Runtime.RegisterAttribute>(false)?.Name == n.Replace('.', '/'));
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            });
        }

        private static View Build(Context context, XElement element, string layout)
        {
            var name = element.Name.LocalName;
            if (name == "fragment")
            {
                return BuildFragment(context, element, layout);
            }
            var type = Resolve(name) ?? throw new Java.Lang.RuntimeException("Binary XML file " + layout + ": Error inflating class " + name);
            var constructor = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) })
                ?? throw new Java.Lang.RuntimeException("Binary XML file " + layout + ": " + name + " has no (Context, IAttributeSet) constructor");
            View view;
            try
            {
                view = (View)constructor.Invoke(new object[] { context, new AttributeSet(element) });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            Apply(view, element);
            foreach (var child in element.Elements())
            {
                var group = view as ViewGroup ?? throw new Java.Lang.RuntimeException("Binary XML file " + layout + ": " + name + " cannot have children");
                group.AddView(Build(context, child, layout));
            }
            view.FinishInflate();
            return view;
        }

        private static string Attr(XElement element, string name)
        {
            return (string)element.Attribute(XName.Get(name, AndroidNs));
        }

        /// <summary>
        /// Only these attributes are applied here, and any other is read only if the view's own
        /// constructor reads the set, unlike Android, where framework views read their styled
        /// attributes such as padding or textSize.
        /// </summary>
        private static void Apply(View view, XElement element)
        {
            var id = Attr(element, "id");
            if (id != null)
            {
                view.Id = ResourceTable.IdOf(id);
            }
            var text = Attr(element, "text");
            if (text != null && view is TextView textView)
            {
                textView.Text = text.StartsWith("@string/") ? ResourceTable.GetString(ResourceTable.IdOf(text)) : text;
            }
            switch (Attr(element, "visibility"))
            {
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
            }
            var background = Attr(element, "background");
            if (background != null && background.StartsWith("@drawable/"))
            {
                view.SetBackgroundResource(ResourceTable.IdOf(background));
            }
            var src = Attr(element, "src");
            if (src != null && src.StartsWith("@drawable/") && view is ImageView image)
            {
                image.SetImageResource(ResourceTable.IdOf(src));
            }
            view.ExplicitWidth = Size(Attr(element, "layout_width"));
            view.ExplicitHeight = Size(Attr(element, "layout_height"));
        }

        /// <summary>
        /// An explicit size in pixels ("48dp" is 144 px on this xxhdpi screen), else -1.
        /// </summary>
        private static int Size(string value)
        {
            if (value == null)
            {
                return -1;
            }
            foreach (var unit in new[] { "dip", "dp", "sp", "px" })
            {
                if (value.EndsWith(unit) && float.TryParse(value.Substring(0, value.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                {
                    return (int)(number * (unit == "px" ? 1 : Window.Density));
                }
            }
            // Both match_parent and wrap_content end here as -1, while Android uses -1 for
            // match_parent and -2 for wrap_content.
            return -1;
        }

        /// <summary>
        /// A &lt;fragment&gt; element: the fragment is created and added to the activity's
        /// FragmentManager under the element's id, and its view takes the element's place.
        /// </summary>
        private static View BuildFragment(Context context, XElement element, string layout)
        {
            var name = Attr(element, "name") ?? (string)element.Attribute("class");
            var type = Resolve(name) ?? throw new Java.Lang.RuntimeException("Binary XML file " + layout + ": Error inflating fragment " + name);
            var activity = context as Activity ?? throw new Java.Lang.RuntimeException("A <fragment> needs an activity");
            var id = Attr(element, "id") != null ? ResourceTable.IdOf(Attr(element, "id")) : -1;
            var fragment = (Fragment)Activator.CreateInstance(type);
            // A fragment that creates no view gets an empty FrameLayout, unlike Android, which
            // throws because the fragment did not create a view.
            var view = activity.AppFragments.AddFromLayout(fragment, id, Attr(element, "tag")) ?? new FrameLayout(context);
            if (view.Id == -1)
            {
                view.Id = id;
            }
            return view;
        }
    }
}
