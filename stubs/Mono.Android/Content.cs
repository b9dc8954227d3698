// Stand-in of Android.Content, Android.Content.PM and Android.Content.Res (Mono.Android): contexts,
// intents, the package manager, the display and the app's assets, over AndroidHost.Phone.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Provider;
using Android.Util;
using AndroidHost;

namespace Android.Content
{
    public abstract class Context
    {
        public Resources Resources { get; } = new Resources();
        public AssetManager Assets { get; } = new AssetManager();
        public PackageManager PackageManager { get; } = new PackageManager();

        /// <summary>
        /// Only an intent with a Component type can start here, while Android also resolves an
        /// intent that names just an action.
        /// </summary>
        public void StartActivity(Intent intent) => Phone.Start(intent);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        /// <summary>No receiver on this device listens for broadcasts.</summary>
        public void SendBroadcast(Intent intent)
        {
        }
    }

    public class Intent
    {
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";

        /// <summary>
        /// The context is ignored.
        /// </summary>
        public Intent(Context packageContext, Type type) => Component = type;

        public Intent(string action) => Action = action;

        public string Action { get; }
        public Type Component { get; }
        public Android.Net.Uri Data { get; private set; }
        public Dictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            Extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var value) ? value as string : null;

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }

    public enum PackageInfoFlags { MatchDefaultOnly = 65536 }

    public class ResolveInfo
    {
    }

    public class PackageManager
    {
        /// <summary>The one app that answers an intent on this device is the camera.</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            var found = new List<ResolveInfo>();
            // The flags are ignored.
            if (intent.Action == MediaStore.ActionImageCapture) found.Add(new ResolveInfo());
            return found;
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        /// <summary>A fixed phone: 1080 x 1920 pixels at density 2.75.</summary>
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 2.75f };

        public class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }
    }

    public class AssetManager
    {
        /// <summary>A file under the app's Assets folder.</summary>
        public Stream Open(string fileName) => Phone.Open("Assets/" + fileName);
    }
}
