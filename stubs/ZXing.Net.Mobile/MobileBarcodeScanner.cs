// Stand-in of ZXing.Net.Mobile's scanner: instead of a camera preview, it decodes the picture in front
// of the device's lens (AndroidHost.Phone.Lens) with the real ZXing.Net.
using System;
using System.Threading.Tasks;
using Android.App;
using AndroidHost;
using SkiaSharp;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        static Application application;

        public static void Initialize(Application app) => application = app;

        /// <summary>A still picture in front of the lens has nothing to focus.</summary>
        public void AutoFocus()
        {
        }

        /// <summary>The code in front of the lens; null when there is none, as when the user cancels.</summary>
        public Task<Result> Scan()
        {
            if (application == null) throw new InvalidOperationException("MobileBarcodeScanner.Initialize was not called");
            return Task.Run(() =>
            {
                if (Phone.Lens == null) return null;
                using (var picture = SKBitmap.Decode(Phone.Lens))
                using (var pixels = picture.Copy(SKColorType.Bgra8888))
                    return new BarcodeReaderGeneric().Decode(pixels.Bytes, pixels.Width, pixels.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            });
        }
    }

    /// <summary>The scanner's resource ids, which the app's Resource.UpdateIdValues sets.</summary>
    public partial class Resource
    {
        public partial class Id
        {
            public static int contentFrame;
        }

        public partial class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }
}
