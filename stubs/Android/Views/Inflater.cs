// Stands in for Android.Views.LayoutInflater: reads the app's XML layouts from the resource folder
// (TorriDor.Droid/Resources/layout/<name>.xml, the names of the app's Resource.Layout), creates each
// view class by its tag and gives each view the value of its Resource.Id field.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type> (StringComparer.OrdinalIgnoreCase);
		static readonly HashSet<string> warned = new HashSet<string> ();

		readonly Context context;

		protected LayoutInflater (Context context) { this.context = context; }
		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }
		public Context Context => context;
		public LayoutInflater CloneInContext (Context newContext) { return new LayoutInflater (newContext); }

		public View Inflate (int resource, ViewGroup root) { return Inflate (resource, root, root != null); }

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var name = Host.Device.ResourceName ("Layout", resource);
			XElement element = null;
			if (name != null && Host.Device.ResourceFolder != null) {
				var path = Path.Combine (Host.Device.ResourceFolder, "layout", name + ".xml");
				if (File.Exists (path))
					element = XDocument.Load (path).Root;
			}
			// A missing layout gives an empty FrameLayout and one warning per name, where the real
			// LayoutInflater throws a Resources.NotFoundException.
			if (element == null) {
				var label = name ?? "0x" + resource.ToString ("x");
				lock (warned)
					if (warned.Add (label))
						Console.Error.WriteLine ("[device] no layout file for " + label + "; an empty FrameLayout stands in");
				var empty = new FrameLayout (context);
				if (root != null && attachToRoot) {
					root.AddView (empty);
					return root;
				}
				return empty;
			}
			// With a null root a new FrameLayout takes the merged children, where the real
			// LayoutInflater throws an InflateException, as merge needs a root and attachToRoot.
			if (element.Name.LocalName == "merge") {
				var target = root ?? new FrameLayout (context);
				AddChildren (element, target);
				return target;
			}
			var view = Create (element, root);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		View Create (XElement element, ViewGroup parent)
		{
			string tag = element.Name.LocalName;
			if (tag == "include") {
				var layout = (string) element.Attribute ("layout");
				int id = Host.Device.ResourceId ("Layout", LastPart (layout));
				var included = Inflate (id, null, false);
				var includeId = (string) element.Attribute (AndroidNs + "id");
				if (includeId != null)
					included.Id = Host.Device.ResourceId ("Id", LastPart (includeId));
				return included;
			}
			if (tag == "view")
				tag = (string) element.Attribute ("class") ?? "View";
			var attrs = new XmlAttributeSet (element);
			View view;
			// A fragment tag gets an empty FrameLayout, and no fragment is created, unlike the
			// real inflater, which instantiates it.
			if (tag == "fragment" || tag == "androidx.fragment.app.FragmentContainerView")
				view = new FrameLayout (context);
			else
				view = Instantiate (tag, attrs) ?? new FrameLayout (context);
			Apply (view, element);
			// As the parent's generateLayoutParams: the parent's kind of params, from layout_width/height.
			if (view.LayoutParameters == null && parent != null) {
				int width = Size ((string) element.Attribute (AndroidNs + "layout_width")), height = Size ((string) element.Attribute (AndroidNs + "layout_height"));
				view.LayoutParameters = parent is FrameLayout ? new FrameLayout.LayoutParams (width, height)
					: parent is LinearLayout ? new LinearLayout.LayoutParams (width, height) : new ViewGroup.MarginLayoutParams (width, height);
			}
			if (view is ViewGroup group)
				AddChildren (element, group);
			view.FinishInflate ();
			return view;
		}

		/// match_parent, wrap_content, or the number of a dimension (dp taken as pixels).
		static int Size (string value)
		{
			if (value == null || value == "wrap_content")
				return ViewGroup.LayoutParams.WrapContent;
			if (value == "match_parent" || value == "fill_parent")
				return ViewGroup.LayoutParams.MatchParent;
			return int.TryParse (new string (value.TakeWhile (char.IsDigit).ToArray ()), out var size) ? size : ViewGroup.LayoutParams.WrapContent;
		}

		void AddChildren (XElement element, ViewGroup group)
		{
			foreach (var child in element.Elements ()) {
				if (child.Name.LocalName == "requestFocus")
					continue;
				group.AddView (Create (child, group));
			}
		}

		View Instantiate (string tag, IAttributeSet attrs)
		{
			var type = FindType (tag);
			// An unknown tag gives null and the caller uses a FrameLayout, where the real
			// LayoutInflater throws an InflateException.
			if (type == null) {
				lock (warned)
					if (warned.Add (tag))
						Console.Error.WriteLine ("[device] no view class for <" + tag + ">; a FrameLayout stands in");
				return null;
			}
			var withAttrs = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			if (withAttrs != null)
				return (View) withAttrs.Invoke (new object [] { context, attrs });
			var plain = type.GetConstructor (new [] { typeof (Context) });
			return plain == null ? null : (View) plain.Invoke (new object [] { context });
		}

		static Type FindType (string tag)
		{
			lock (typesByName) {
				if (typesByName.Count == 0)
					foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
						foreach (var t in SafeTypes (assembly))
							if (typeof (View).IsAssignableFrom (t) && !t.IsAbstract) {
								typesByName [t.FullName.Replace ('+', '.')] = t;
								if (!typesByName.ContainsKey (t.Name) || t.Namespace.StartsWith ("Android.", StringComparison.Ordinal) && !typesByName [t.Name].Namespace.StartsWith ("Android.Widget", StringComparison.Ordinal))
									typesByName [t.Name] = t;
							}
				if (typesByName.TryGetValue (tag, out var type))
					return type;
				foreach (var prefix in new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
					if (typesByName.TryGetValue (prefix + tag, out type))
						return type;
				// Java-style names (android.support.v7.widget.RecyclerView, md5 or lower-case namespaces)
				// fall back to the class name.
				return typesByName.TryGetValue (LastPart (tag), out type) ? type : null;
			}
		}

		static IEnumerable<Type> SafeTypes (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}

		static string LastPart (string reference)
		{
			if (reference == null)
				return "";
			int slash = reference.LastIndexOf ('/');
			int dot = reference.LastIndexOf ('.');
			return reference.Substring (Math.Max (slash, dot) + 1);
		}

		void Apply (View view, XElement element)
		{
			foreach (var a in element.Attributes ()) {
				if (a.Name.Namespace != AndroidNs)
					continue;
				string value = a.Value;
				switch (a.Name.LocalName) {
				case "id":
					view.Id = Host.Device.ResourceId ("Id", LastPart (value));
					break;
				case "visibility":
					view.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
					break;
				case "text":
					if (view is TextView tv)
						tv.Text = Text (value);
					break;
				case "hint":
					if (view is TextView hv)
						hv.Hint = Text (value);
					break;
				case "checked":
					if (view is CompoundButton cb)
						cb.Checked = value == "true";
					break;
				case "enabled":
					view.Enabled = value != "false";
					break;
				case "clickable":
					view.Clickable = value == "true";
					break;
				case "orientation":
					if (view is LinearLayout ll)
						ll.Orientation = value == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
					break;
				case "tag":
					view.Tag = new Java.Lang.String (value);
					break;
				case "contentDescription":
					view.ContentDescription = Text (value);
					break;
				}
			}
		}

		string Text (string value)
		{
			if (value.StartsWith ("@string/", StringComparison.Ordinal)) {
				int id = Host.Device.ResourceId ("String", LastPart (value));
				return id != 0 ? context.GetString (id) : Android.Content.Res.Resources.Instance.GetString (LastPart (value));
			}
			return value;
		}
	}

	/// The attributes of one layout element.
	class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly XElement element;
		public XmlAttributeSet (XElement element) { this.element = element; }
		public int AttributeCount => element.Attributes ().Count ();
		public string GetAttributeName (int index) { return element.Attributes ().ElementAt (index).Name.LocalName; }
		public string GetAttributeValue (int index) { return element.Attributes ().ElementAt (index).Value; }
		public string GetAttributeValue (string namespaceURI, string name)
		{
			var a = namespaceURI == null ? element.Attributes ().FirstOrDefault (x => x.Name.LocalName == name) : element.Attribute (XName.Get (name, namespaceURI));
			return a?.Value;
		}
		public bool GetAttributeBooleanValue (string namespaceURI, string attribute, bool defaultValue)
		{
			var v = GetAttributeValue (namespaceURI, attribute);
			return v == null ? defaultValue : v == "true";
		}
		public int GetAttributeIntValue (string namespaceURI, string attribute, int defaultValue)
		{
			return int.TryParse (GetAttributeValue (namespaceURI, attribute), out var v) ? v : defaultValue;
		}
		/// <summary>
		/// Always the default, while the real attribute set resolves an @ reference to its resource
		/// id.
		/// </summary>
		public int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue) { return defaultValue; }
	}
}

namespace Android.Util
{
	public interface IAttributeSet : Android.Runtime.IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceURI, string name);
		bool GetAttributeBooleanValue (string namespaceURI, string attribute, bool defaultValue);
		int GetAttributeIntValue (string namespaceURI, string attribute, int defaultValue);
		int GetAttributeResourceValue (string namespaceURI, string attribute, int defaultValue);
	}
}
