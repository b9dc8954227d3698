/*
 * Password reset screen. The button posts the entered text as EMAIL to the reset endpoint and
 * awaits the reply. The screen stays open afterwards, and neither a message nor navigation
 * follows.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;


namespace MIRETEC
{
    [Activity(Label = "PWFActivity")]
    public class PWFActivity : Activity
    {
        /// <summary>
        /// Endpoint that receives the reset request.
        /// </summary>
        string azureurl = "https://equipment-portal.example/FRONTENT/PasswordReset.aspx";
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.PasswordForget);

            Button btnPW = FindViewById<Button>(Resource.Id.ButtonPW);
            EditText PWFText = FindViewById<EditText>(Resource.Id.PWFText);

            btnPW.Click += async delegate
            {
                string[] bnames = new string[] { "EMAIL" };
                string[] bvalues = new string[] { PWFText.Text };
                ClientGetAsync client = new ClientGetAsync();
                var result = await client.APostRequest(azureurl, bnames, bvalues);
            };
        }
    }
}
