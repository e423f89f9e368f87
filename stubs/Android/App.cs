// Stand-in for Android.App, AppCompat (Android.Support.V7.App) and the device (Android.Runtime):
// activities inflate their layouts from the app's Resources folder; the device loads the app,
// starts its launcher activity, keeps the back stack, and reads taps (a view id, or "back") from
// standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : Context
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        internal readonly List<View> views = new List<View>();
        public Window Window { get; } = new Window();
        public View CurrentFocus => null;
        public Resources Resources => new Resources(GetType().Assembly);

        /// <summary>
        /// The body is empty here, unlike Android, where the base OnCreate does the activity's
        /// setup and must be called.
        /// </summary>
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID)
        {
            string layout = Resources.Name("Layout", layoutResID);
            Console.WriteLine($"{GetType().Name} {layout}");
            // Only elements with an android:id become views here, and no attributes are applied,
            // whereas Android inflates the whole layout tree.
            foreach (var element in Resources.Load("layout/" + layout).Descendants().Where(e => e.Attribute(android + "id") != null))
            {
                var type = typeof(View).Assembly.GetTypes().First(t => t.Name == element.Name.LocalName.Split('.').Last());
                var view = (View)Activator.CreateInstance(type);
                view.Name = element.Attribute(android + "id").Value.Split('/').Last();
                views.Add(view);
            }
        }

        public T FindViewById<T>(int id) where T : View
        {
            string name = Resources.Name("Id", id);
            return (T)views.FirstOrDefault(v => v.Name == name);
        }

        public void StartActivity(Intent intent)
        {
            // This starts the activity and runs its OnCreate before returning, whereas Android
            // starts activities asynchronously.
            if (intent.activity != null) Device.Start(intent.activity);
            else Console.WriteLine($"open {intent.data}");
        }

        /// <summary>
        /// The action runs at once on the caller's thread, unlike Android, which posts it when it
        /// is called off the UI thread.
        /// </summary>
        public void RunOnUiThread(Action action) => action();
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Android.Runtime
{
    public static class Device
    {
        public static List<Activity> Stack { get; } = new List<Activity>();
        public static Activity Top => Stack.LastOrDefault();

        static void Main(string[] args)
        {
            Launch(Assembly.LoadFrom(args[0]));
            string line;
            while (Top != null && (line = Console.ReadLine()?.Trim()) != null)
            {
                if (line == "back") Back();
                else Tap(line);
            }
        }

        public static void Launch(Assembly app)
        {
            Stack.Clear();
            Start(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true));
        }

        internal static void Start(Type type)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            Stack.Add(activity);
            activity.OnCreate(null);
        }

        public static void Tap(string id)
        {
            var view = Top.views.FirstOrDefault(v => v.Name == id);
            if (view == null) Console.WriteLine($"no view {id}");
            else view.PerformClick();
        }

        public static void Back()
        {
            Stack.RemoveAt(Stack.Count - 1);
            if (Top != null) Console.WriteLine($"back {Top.GetType().Name}");
        }
    }
}
