/*
 * Edits the free-text note of the current equipment record. OnCreate takes both GUIDs from
 * WELNODOR_BMM_SESSION rather than from the intent extras, fetches the record from GetBM and puts
 * its BM_TXT into the text field. Save posts the edited text to InsertBMApp with Modus "Kommentar"
 * and then reopens CQActivity for the same record; reset reopens it without posting.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Webkit;
using Android.Widget;
using Android.Net;
using Android.Content.PM;
using Android.Views;

namespace MIRETEC
{
    [Activity(Label = "BM_KOMA", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BM_KOMA : Activity
    {
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            
            

            base.OnCreate(savedInstanceState);


            SetContentView(Resource.Layout.BM_KOMA);

            var save = FindViewById<Button>(Resource.Id.buttonsave);
            var reset = FindViewById<Button>(Resource.Id.buttonreset);
            var BM_TXT = FindViewById<EditText>(Resource.Id.BMTXT);
            string BM_GUID = "";
            string azureurl2 = "https://equipment.example/REST/GetBM.aspx";
            string azureurl = "https://equipment.example/REST/InsertBMApp.aspx";
            string azurefile = "https://equipment.example/FRONTENT/WebFileManagement.aspx";
            string mod = "";
            string MA_GUID = "";


            BM_GUID = WELNODOR_BMM_SESSION.currentBMGUID;
            mod = (Intent.GetStringExtra("Modus") ?? "");
            MA_GUID = WELNODOR_BMM_SESSION.currentMAGUID;

            string[] argnames = new string[2] { "BM_GUID", "BM_INHABER_GUID" };
            string[] argvalues = new string[2] { BM_GUID, MA_GUID };
            ClientGetAsync client = new ClientGetAsync();
            // BetriebsMittel.GetBM takes the note from BM_NOTIZ to the end of the response, so
            // colons and semicolons in the note survive the round trip.
            string resulte = await client.APostRequest(azureurl2, argnames, argvalues);
            BetriebsMittel BM = new BetriebsMittel();
            BM.GetBM(resulte);
            BM_TXT.Text = BM.BM_TXT;
 





            save.Click += async (sender, e) =>
            {
                // The edited text is also kept in the session before the request is sent.
                WELNODOR_BMM_SESSION.currentKommentar = BM_TXT.Text;






                string[] argname = new string[] { "BM_GUID", "BM_INHABER_GUID", "BM_TXT", "Modus" };
                string[] argvalue = new string[] { BM_GUID, MA_GUID, BM_TXT.Text, "Kommentar" };
                string result = await client.APostRequest(azureurl, argname, argvalue);

                // Opening CQActivity with the "owner|equipment" pair makes it fetch the record
                // afresh rather than reuse anything from this screen.
                var activity3 = new Intent(this, typeof(CQActivity));
                activity3.PutExtra("QR", MA_GUID + "|" + BM_GUID);
                StartActivity(activity3);


            };

            reset.Click += (sender, e) =>
            {
                var activity3 = new Intent(this, typeof(CQActivity));
                activity3.PutExtra("QR", MA_GUID + "|" + BM_GUID);
                StartActivity(activity3);
            };

        }
    }
}
