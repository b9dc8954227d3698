/*
 * Main menu, opened after login or after saving equipment. It copies the INHABER_GUID extra into
 * the session, which is where CRBActivity reads the owner from. Its buttons open an empty
 * equipment form, a QR scan whose text goes to CQActivity together with the owner GUID, and the
 * equipment management list with "VERWALTEN" as Mod.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using ZXing;
using ZXing.Mobile;

namespace MIRETEC
{
    [Activity(Label = "Menü", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MenuActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Menu);
            Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/calibri.ttf");
            // The scanner library has to be initialised with the application before Scan is called
            // below.
            MobileBarcodeScanner.Initialize(Application);
            Button bmDetail = FindViewById<Button>(Resource.Id.button3);
            Button einsatzBM = FindViewById<Button>(Resource.Id.button6);
            Button manBM = FindViewById<Button>(Resource.Id.button5);
            Button scanBtn = FindViewById<Button>(Resource.Id.button4);
            bmDetail.SetTypeface(typeface, TypefaceStyle.Normal);
            manBM.SetTypeface(typeface, TypefaceStyle.Normal);
            scanBtn.SetTypeface(typeface, TypefaceStyle.Normal);
            


            // If the extra is missing, the fallback text itself becomes the session owner value.
            String MA_GUID = Intent.GetStringExtra("INHABER_GUID") ?? "Data not available";
            String data = Intent.GetStringExtra("mydata") ?? "Data not available";
            // Each time the menu opens, the session owner is overwritten with the value the caller
            // passed.
            WELNODOR_BMM_SESSION.currentMAGUID = MA_GUID;

            // No Modus extra is added, so the form opens in new-record mode.
            bmDetail.Click += delegate
            {
                Intent activity = new Intent(this, typeof(CRBActivity));
                this.StartActivity(activity);
            };

            scanBtn.Click += async delegate
            {
                var scanner = new ZXing.Mobile.MobileBarcodeScanner();

                //Start scanning
                scanner.AutoFocus();
                var result = await scanner.Scan();
                // A null result, as when scanning ends without a code, opens no screen.
                if (result != null)
                {
                    Intent activity = new Intent(this, typeof(CQActivity));
                    activity.PutExtra("QR", result.ToString());
                    activity.PutExtra("MA_GUID", MA_GUID);
                    System.Threading.Thread.Sleep(300);

                    this.StartActivity(activity);
                }
            };

            manBM.Click += delegate
            {
                Intent activity = new Intent(this, typeof(BMSUActivity));
                activity.PutExtra("Mod", "VERWALTEN");
                this.StartActivity(activity);
            };
        }
    }
}
