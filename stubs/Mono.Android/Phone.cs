// Stand-in of the Android device's insides (Android itself cannot be had here): the main looper, the
// activity stack, the open dialog, the camera with its lens, the layout inflater, the app's resources
// and the hosts setting that routes the app's servers to this machine.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Provider;
using Android.Views;
using Android.Widget;
using SkiaSharp;

namespace AndroidHost
{
    /// <summary>
    /// The main looper: one thread with a SynchronizationContext on which every lifecycle call, click and
    /// callback runs. It counts queued callbacks and the app's async work, so idle means the app is done.
    /// </summary>
    public sealed class Looper : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int work;

        public Looper() => new Thread(Loop) { IsBackground = true, Name = "main" }.Start();

        public override void Post(SendOrPostCallback d, object state)
        {
            Interlocked.Increment(ref work);
            queue.Add(() => d(state));
        }

        public override void OperationStarted() => Interlocked.Increment(ref work);

        public override void OperationCompleted() => Interlocked.Decrement(ref work);

        public bool WaitIdle(TimeSpan timeout) => SpinWait.SpinUntil(() => Volatile.Read(ref work) == 0, timeout);

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var callback in queue.GetConsumingEnumerable())
            {
                // An exception that escapes the app, also from an async void method, is a crash.
                try { callback(); }
                catch (Exception e) { Phone.Crashed(e); }
                Interlocked.Decrement(ref work);
            }
        }
    }

    /// <summary>The phone: what the app runs on, and what a user (the device console, a test) does with it.</summary>
    public static class Phone
    {
        public const string Storage = "/storage/emulated/0";
        static readonly Dictionary<string, string> hosts = new Dictionary<string, string>();
        static Looper looper;

        public static Assembly App { get; private set; }
        public static Application Application { get; } = new Application();
        public static List<Activity> Activities { get; } = new List<Activity>();
        public static Activity Top => Activities.LastOrDefault();
        public static Dialog Dialog { get; internal set; }
        /// <summary>The text of the toast shown last, until the screen has shown it once.</summary>
        public static string Toast { get; set; }
        public static Exception Crash { get; private set; }
        /// <summary>The picture file in front of the camera, or null.</summary>
        public static string Lens { get; set; }

        /// <summary>Starts the app: its activity marked MainLauncher, on a phone with empty screens.</summary>
        public static void Launch(Assembly app)
        {
            looper = looper ?? new Looper();
            looper.WaitIdle(TimeSpan.FromSeconds(30));
            App = app;
            Activities.Clear();
            Dialog = null;
            Toast = null;
            Crash = null;
            Lens = null;
            Directory.CreateDirectory(Path.Combine(Storage, Android.OS.Environment.DirectoryPictures));
            var main = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Application.StartActivity(main);
        }

        /// <summary>Runs a user's action on the main looper.</summary>
        public static void Run(Action action) => looper.Post(_ => action(), null);

        public static bool WaitIdle(TimeSpan timeout) => looper.WaitIdle(timeout);

        /// <summary>The back key: closes the open dialog, else the top activity.</summary>
        public static void Back()
        {
            if (Dialog != null) Dialog = null;
            else Top?.Finish();
        }

        /// <summary>The action bar's up button, where the activity shows it.</summary>
        public static void Up()
        {
            if (Top?.ActionBar.DisplayHomeAsUp == true) Top.OnOptionsItemSelected(new MenuItem(Android.Resource.Id.Home));
        }

        /// <summary>The hosts setting: the named host, by http and https, goes to address (host:port) on this machine.</summary>
        public static void Route(string host, string address)
        {
            lock (hosts)
            {
                if (!hosts.ContainsKey(host))
                {
                    WebRequest.RegisterPrefix("http://" + host + "/", new HostRoute());
                    WebRequest.RegisterPrefix("https://" + host + "/", new HostRoute());
                }
                hosts[host] = address;
            }
        }

        sealed class HostRoute : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                string[] address;
                lock (hosts) address = hosts[uri.Host].Split(':');
                return WebRequest.CreateHttp(new UriBuilder(uri) { Scheme = "http", Host = address[0], Port = int.Parse(address[1]) }.Uri);
            }
        }

        sealed class MenuItem : IMenuItem
        {
            public MenuItem(int itemId) => ItemId = itemId;
            public int ItemId { get; }
        }

        internal static void Crashed(Exception e)
        {
            Crash = e;
            Activities.Clear();
            Dialog = null;
        }

        internal static void Start(Intent intent) => looper.Post(_ =>
        {
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Activities.Add(activity);
            activity.Create();
        }, null);

        /// <summary>The camera app: writes the picture in front of the lens as a JPEG to the intent's output file.</summary>
        internal static void TakePicture(Activity activity, Intent intent, int requestCode) => looper.Post(_ =>
        {
            var result = Result.Canceled;
            if (intent.Action == MediaStore.ActionImageCapture && Lens != null)
            {
                var output = (Android.Net.Uri)intent.Extras[MediaStore.ExtraOutput];
                using (var picture = SKBitmap.Decode(Lens))
                using (var file = File.Create(output.Path))
                    picture.Encode(file, SKEncodedImageFormat.Jpeg, 90);
                result = Result.Ok;
            }
            activity.ReceiveResult(requestCode, result, null);
        }, null);

        /// <summary>The name of the app's resource of that kind (Layout, Id, Drawable) with that value, or null.</summary>
        public static string ResourceName(string kind, int value) =>
            ResourceFields(kind).FirstOrDefault(f => (int)f.GetValue(null) == value)?.Name;

        public static int ResourceValue(string kind, string name) =>
            (int)(ResourceFields(kind).FirstOrDefault(f => f.Name == name) ?? throw new Resources.NotFoundException(kind + " " + name)).GetValue(null);

        static IEnumerable<FieldInfo> ResourceFields(string kind) => ResourceClass.GetNestedType(kind).GetFields();

        /// <summary>The app's generated Resource class.</summary>
        internal static Type ResourceClass => App.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);

        internal static Stream Open(string path) =>
            App.GetManifestResourceStream(path) ?? throw new FileNotFoundException(path);

        internal static string Drawable(int value)
        {
            string name = ResourceName("Drawable", value);
            if (name == null || !App.GetManifestResourceNames().Any(n => n.StartsWith("Resources/drawable/" + name + ".")))
                throw new Resources.NotFoundException("Drawable " + value);
            return name;
        }

        /// <summary>The layout inflater: builds the views of Resources/layout/NAME.axml.</summary>
        internal static View Inflate(Context context, int layout)
        {
            string name = ResourceName("Layout", layout) ?? throw new Resources.NotFoundException("Layout " + layout);
            using (var stream = Open("Resources/layout/" + name + ".axml"))
                return Inflate(context, XElement.Load(stream));
        }

        static View Inflate(Context context, XElement element)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            var kind = element.Name.LocalName;
            var type = typeof(View).Assembly.GetType("Android.Widget." + kind) ?? typeof(View).Assembly.GetType("Android.Webkit." + kind)
                ?? throw new InvalidOperationException("Error inflating class " + kind);
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)element.Attribute(android + "id");
            if (id != null) view.Id = ResourceValue("Id", id.Substring(id.IndexOf('/') + 1));
            if (view is TextView text) text.Text = (string)element.Attribute(android + "text") ?? "";
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Inflate(context, child));
            return view;
        }
    }
}
