/*
 * Process-wide static slots for a file, a directory and a bitmap.
 */
using Java.IO;
using Android.App;
using Android.Graphics;

namespace MIRETEC
{
    public static class App
    {
        public static File _file;
        public static File _dir;
        public static Bitmap bitmap;

    }
}
