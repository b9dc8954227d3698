// Stand-in of the smaller parts of Mono.Android that the app calls: Android.OS, Android.Net,
// Android.Provider, Android.Runtime, Android.Util, Android.Resource and Java.IO.
using System;
using System.IO;
using AndroidHost;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public interface IParcelable
    {
    }

    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(Path.Combine(Phone.Storage, type));
    }
}

namespace Android.Net
{
    public class Uri : Android.OS.IParcelable
    {
        Uri(string path) => Path = path;

        public string Path { get; }

        public static Uri FromFile(Java.IO.File file) => new Uri(file.Path);
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }
}

namespace Android.Database
{
    /// <summary>Only so that the namespace exists: the app names it in a using directive and calls nothing in it.</summary>
    internal interface ICursor
    {
    }
}

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        static bool updated;

        /// <summary>Hands the app's resource ids to the libraries' Resource classes, once.</summary>
        public static void UpdateIdValues()
        {
            if (updated || Phone.App == null) return;
            updated = true;
            Phone.ResourceClass.GetMethod("UpdateIdValues")?.Invoke(null, null);
        }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Dip = 1 }

    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }

    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            // Returns 0, whereas Android's Log.d returns the number of bytes written.
            System.Diagnostics.Debug.WriteLine(tag + ": " + msg);
            return 0;
        }
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string pathname) => Path = pathname;

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child))
        {
        }

        public string Path { get; }

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);

        public bool Mkdirs()
        {
            if (Exists()) return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool Delete()
        {
            // Only files are deleted, so an empty directory gives false, while Java's File.delete
            // also removes an empty directory.
            if (!System.IO.File.Exists(Path)) return false;
            System.IO.File.Delete(Path);
            return true;
        }
    }
}
