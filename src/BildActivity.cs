/*
 * Shows and replaces the photo of one equipment record. OnCreate reads BM_GUID, MA_GUID and Modus
 * from the intent; in CHANGE mode it downloads the server picture to CameraAppDemo/<BM_GUID>.jpg
 * under the public Pictures folder and shows it. If a camera app is installed, the button starts
 * it with a file named after BM_GUID as output. OnActivityResult then scales that capture to the
 * screen, writes a rotated JPEG to the same .jpg path the download uses, deletes the raw capture
 * and shows the result. Directory, capture file and bitmap pass between these steps through the
 * static fields App._dir, App._file and App.bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Webkit;
using Android.Widget;
using System.Threading.Tasks;
using System.Net;
using System.IO;
using Android.Net;
using Java.IO;
using Android.Database;
using Android.Provider;
using Android.Graphics;
using Android.Content.PM;

namespace MIRETEC
{
    [Activity(Label = "BildActivity")]
    public class BildActivity : Activity
    {
        string BM_GUID = "";
        string MA_GUID = "";
        ImageView _imageView;
        NetworkCredential pw = new NetworkCredential("USER_PLACEHOLDER", "PASSWORD_PLACEHOLDER");
        bool picbool = true;
        string Modus;

        

        protected override async void OnCreate(Bundle savedInstanceState)
        {

            // Missing extras fall back to fixed text; for Modus that means no download, since only
            // "CHANGE" triggers one.
            BM_GUID = Intent.GetStringExtra("BM_GUID") ?? "Data not available";
            MA_GUID = Intent.GetStringExtra("MA_GUID") ?? "Data not abailable";
            Modus = Intent.GetStringExtra("Modus") ?? "Data not abailable";

            base.OnCreate(savedInstanceState);




            SetContentView(Resource.Layout.Kamera);

            _imageView = FindViewById<ImageView>(Resource.Id.MyImageView);




            if (Modus.Equals("CHANGE"))
            {
                CreateDirectoryForPictures();
                // The download is awaited before the image is set, so the view reads the freshly
                // written file.
                await DownloadBMpic(BM_GUID);
                var uri = Android.Net.Uri.FromFile(new Java.IO.File("/storage/emulated/0/Pictures/CameraAppDemo/" + BM_GUID + ".jpg"));
                _imageView.SetImageURI(uri);
            }






            // Without an app that handles ActionImageCapture, the button gets no handler and the
            // picture can only be viewed.
            if (IsThereAnAppToTakePictures())
            {
                Button button = FindViewById<Button>(Resource.Id.MyButton);
                _imageView = FindViewById<ImageView>(Resource.Id.MyImageView);
                CreateDirectoryForPictures();

                button.Click += TakeAPicture;
            }
        }

        private void CreateDirectoryForPictures()
        {

            // Sets the shared App._dir that TakeAPicture builds its file in, so this must run
            // before the button is tapped.
            App._dir = new Java.IO.File(
                Android.OS.Environment.GetExternalStoragePublicDirectory(
                    Android.OS.Environment.DirectoryPictures), "CameraAppDemo");
            if (!App._dir.Exists())
            {
                App._dir.Mkdirs();
            }
        }

        private bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            IList<ResolveInfo> availableActivities =
                PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            // MatchDefaultOnly limits the query to activities that accept the implicit intent.
            return availableActivities != null && availableActivities.Count > 0;
        }

        private void TakeAPicture(object sender, EventArgs eventArgs)
        {
            Intent intent = new Intent(MediaStore.ActionImageCapture);
            // The capture file has no extension; ExportBitmapAsJPG later appends ".jpg", so the
            // raw capture and the final picture are two different files.
            App._file = new Java.IO.File(App._dir, BM_GUID);
            intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
            // OnActivityResult does not check request code 0; any OK result is treated as a
            // finished capture.
            StartActivityForResult(intent, 0);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled or failed capture leaves the view unchanged and the raw file in place.
            if (resultCode != Result.Ok)
                return;



            // Make it available in the gallery
            Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(App._file);
            mediaScanIntent.SetData(contentUri);
            SendBroadcast(mediaScanIntent);

            int height = Resources.DisplayMetrics.HeightPixels;
            int width = Resources.DisplayMetrics.WidthPixels;

            // Scales to the screen size and, as a side effect, writes the rotated JPEG next to the
            // capture. The raw capture is deleted only after that.
            App.bitmap = BitmapHelpers.LoadAndResizeBitmap(App._file.Path, width, height);
            App._file.Delete();

            if (App.bitmap != null)
            {
                _imageView.SetImageBitmap(App.bitmap);
                // The static reference is cleared once the view holds the bitmap, and GC.Collect
                // below then requests a collection.
                App.bitmap = null;
            }

            GC.Collect();


        }

        /// <summary>
        /// Any exception, such as a picture missing on the server, is caught and discarded. The
        /// caller goes on and shows whatever file is at the path.
        /// </summary>
        private async Task DownloadBMpic(string BM_GUID)
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    System.Uri BMpic = new System.Uri("https://equipment.example/pics/" + BM_GUID + ".jpg");
                    await webClient.DownloadFileTaskAsync(BMpic, "/storage/emulated/0/Pictures/CameraAppDemo/" + BM_GUID + ".jpg");
                }
            }
            catch (Exception ex) { }
        }


    }


    public static class BitmapHelpers
    {
        /// <summary>
        /// Extension method on a file path. It decodes twice: first bounds only, to read the size,
        /// then the pixels at a reduced sample size.
        /// </summary>
        public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
        {
            // First we get the the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(fileName, options);

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            if (outHeight > height || outWidth > width)
            {
                // Integer ratio of one side: the height when the image is landscape, otherwise the
                // width. Example: a 3000x4000 portrait photo on a 1080x1920 screen gives 3000 /
                // 1080 = 2, halving each side; a 4000x3000 landscape photo gives 3000 / 1920 = 1,
                // no reduction. BitmapFactory rounds InSampleSize down to a power of two.
                inSampleSize = outWidth > outHeight ? outHeight /
                                                   height : outWidth / width;
            }



            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            Bitmap resizedBitmap = BitmapFactory.DecodeFile(fileName, options);
            ExportBitmapAsJPG(resizedBitmap, 75, fileName, "/storage/emulated/0/Pictures/CameraAppDemo/");

            // The returned bitmap is the unrotated one; only the file written above is rotated.
            return resizedBitmap;
        }

        /// <summary>
        /// Rotates by 90 degrees and writes a JPEG at the given quality, which Compress takes on a
        /// 0 to 100 scale.
        /// </summary>
        public static void ExportBitmapAsJPG(Bitmap bitmap, int quality, String filename, String path)
        {
            Matrix matrix = new Matrix();

            //And this is code line from camera rotate bitmap the bitmap
            matrix.PostRotate(90);
            Bitmap rotatedBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);


            // Path.Combine returns the second part unchanged when it is an absolute path, which
            // fileName is here. A capture at .../CameraAppDemo/abc is written to
            // .../CameraAppDemo/abc.jpg, the file DownloadBMpic and CQActivity use;
            // FileMode.Create overwrites it.
            var filePath = System.IO.Path.Combine(path, filename + ".jpg");
            var stream = new FileStream(filePath, FileMode.Create);
            rotatedBitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, stream);
            stream.Close();
        }
    }


}
