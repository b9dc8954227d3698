/*
 * Login screen and app entry point. The login button posts name and password to the check
 * endpoint. A reply containing "OK" is split on ':', its second part goes to MenuActivity as
 * INHABER_GUID, and its first part is saved in the session as currentMAGUID2; any other reply is
 * shown as the error text. Two other buttons open the registration and password-reset screens.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Widget;
using ZXing;
using ZXing.Mobile;

namespace MIRETEC
{
    [Activity(Label = "WELNODOR_BMM", MainLauncher = true, Icon = "@drawable/icon", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Endpoint that checks the login name and password.
        /// </summary>
        string azureurl = "https://equipment-portal.example/FRONTENT/PasswordCheck.aspx";
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            DisplayMetrics displayMetrics = this.Resources.DisplayMetrics;

            int widthInDp = ConvertPixelsToDp(displayMetrics.WidthPixels);
            int heightInDp = ConvertPixelsToDp(displayMetrics.HeightPixels);
            SetContentView(Resource.Layout.main);
            Button biMenu = FindViewById<Button>(Resource.Id.blueUser);
            Button redUser = FindViewById<Button>(Resource.Id.redUser);
            Button forgotPW = FindViewById<Button>(Resource.Id.changePW);

            TextView error = FindViewById<TextView>(Resource.Id.LoginError);
            TextView user  = FindViewById<TextView>(Resource.Id.LoginUser);
            TextView pw = FindViewById<TextView>(Resource.Id.LoginPassword);
            TextView txtLogin = FindViewById<TextView>(Resource.Id.txtLogin);
            TextView txtPW = FindViewById<TextView>(Resource.Id.txtPassword);


            // The font is loaded from the app assets, so fonts/calibri.ttf must be packaged for
            // this screen to open.
            Typeface typeface = Typeface.CreateFromAsset(Assets, "fonts/calibri.ttf");
            biMenu.SetTypeface(typeface, TypefaceStyle.Normal);
            user.SetTypeface(typeface, TypefaceStyle.Normal);
            pw.SetTypeface(typeface, TypefaceStyle.Normal);
            txtLogin.SetTypeface(typeface, TypefaceStyle.Normal);
            txtPW.SetTypeface(typeface, TypefaceStyle.Normal);

            /*SET BUTTON NAMES*/
            biMenu.Text = "Anmelden"; 

            biMenu.Click += async delegate
            {
                var result = "";
                string[] anames = new string[] { "MA_LOGINNAME", "MA_PASS" };
                string[] avalues = new string[] { user.Text, pw.Text };
                ClientGetAsync client = new ClientGetAsync();
                try
                {
                    // Only WebException is caught. Its message then goes through the same "OK"
                    // test as a normal reply.
                    result = await client.APostRequest(azureurl, anames, avalues);
                }
                catch (System.Net.WebException ex)
                {
                    result = ex.Message;
                }

               // Contains is a substring test, so "OK" anywhere in the reply counts as success.
               if (result.Contains("OK"))
               {
                   Intent activity = new Intent(this, typeof(MenuActivity));
                   // For a reply of the form "x:y", y becomes INHABER_GUID for the menu and x is
                   // kept in the session as currentMAGUID2.
                   String[] spliter = result.Split(':');
                   String INHABER_GUID = spliter[1];
                   activity.PutExtra("INHABER_GUID", INHABER_GUID);
                   WELNODOR_BMM_SESSION.currentMAGUID2 = spliter[0];
                   this.StartActivity(activity);
               }
               else
               {
                   // Otherwise the raw server reply, or why the portal could not be reached, is shown
                   // as the error text.
                   error.Text = result;
               }
            };

            redUser.Click += delegate
            {
                StartActivity(typeof(CRUActivity));
            };

            // Opens the screen that asks for the e-mail address used for a password reset.
            forgotPW.Click += delegate
            {
                StartActivity(typeof(PWFActivity));
            };
        }

        /// <summary>
        /// Divides by the screen density and truncates. For example, 1080 pixels at density 3.0
        /// gives 360 dp.
        /// </summary>
        private int ConvertPixelsToDp(float pixelValue)
        {
            return (int)(pixelValue / Resources.DisplayMetrics.Density);
        }
    }
}
