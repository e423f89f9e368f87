// Stand-in for Android.Content, Android.Content.Res, Android.Net and Android.OS: intents, the
// app's string resources, URIs and the device's API level.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Views.InputMethods;

namespace Android.Content
{
    public class Context
    {
        public const string InputMethodService = "input_method";

        public object GetSystemService(string name) => name == InputMethodService ? new InputMethodManager() : null;
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        internal Type activity;
        internal Net.Uri data;

        public Intent(Context packageContext, Type type) { activity = type; }
        public Intent(string action, Net.Uri uri) { data = uri; }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        readonly Assembly app;

        public Resources(Assembly app) { this.app = app; }

        public string GetString(int id) =>
            Load("values/strings").Root.Elements().First(e => (string)e.Attribute("name") == Name("String", id)).Value;

        // Maps an id to its name through the app's generated Resource class.
        internal string Name(string kind, int id) =>
            app.GetTypes().First(t => t.Name == "Resource").GetNestedType(kind).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;

        internal XDocument Load(string path) =>
            XDocument.Load(Path.Combine(Path.GetDirectoryName(app.Location), "Resources", path + ".xml"));
    }
}

namespace Android.Net
{
    public class Uri
    {
        string text;

        public static Uri Parse(string uriString) => new Uri { text = uriString };

        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public class Bundle { }

    public static class Build
    {
        public static class VERSION
        {
            // The device's API level; a test may set it.
            public static int SdkInt = 36;
        }
    }
}
