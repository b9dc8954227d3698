/*
 * Shows one equipment record, identified by an "owner|equipment" string in the QR extra, and
 * offers the actions on it. OnCreate splits that string, stores both GUIDs in WELNODOR_BMM_SESSION
 * for the screens it opens, fetches the record from GetBM and parses it with BetriebsMittel. It
 * then colours the next inspection date, renders the fields as HTML in a WebView and downloads the
 * record's picture. The buttons open CRBActivity or BM_KOMA for editing, or post a booking with
 * the typed location to InsertBMApp and reopen this screen; the Up arrow returns to MenuActivity.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using ZXing.Mobile;
using Android.Content.PM;
using ZXing;

namespace MIRETEC
{
    [Activity(Label = "CQActifity", WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CQActivity : Activity
    {
        string azureurl = "https://equipment.example/REST/GetBM.aspx";
        bool picbool = true;
        string MA_GUID = "";
        string buchurl = "https://equipment.example/REST/InsertBMApp.aspx";

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ActionBar.SetHomeButtonEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);


            // The fallback text has no '|', so a missing extra takes the same exit as a foreign
            // code below.
            String texti = Intent.GetStringExtra("QR") ?? "Data not available";
            if (texti != null)
                SetContentView(Resource.Layout.CQ);

                var herausgeben = FindViewById<Button>(Resource.Id.buttherausgeben);
                var bmänder = FindViewById<Button>(Resource.Id.buttbmändern);
                var kommentar = FindViewById<Button>(Resource.Id.buttkommentar);
                var pic = FindViewById<ImageView>(Resource.Id.imageView1);
                var text = FindViewById<WebView>(Resource.Id.webView1);
                var oldort = FindViewById<TextView>(Resource.Id.textort);
                var autoort = FindViewById<EditText>(Resource.Id.autotextort);
                Android.Graphics.Typeface tf = Android.Graphics.Typeface.CreateFromAsset(this.Assets, "fonts/calibri.ttf");
                string wartcolor = "";
                autoort.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);



                DateTime warttermin = DateTime.Now;



                // A code that is no equipment label ("owner|equipment") opens nothing: back to the menu.
                if (!texti.Contains("|"))
                {
                    Toast.MakeText(this, "Kein Betriebsmittel-Etikett", ToastLength.Long).Show();
                    Finish();
                    return;
                }
                // Only the first two parts are used; any further '|' parts are ignored.
                MA_GUID = texti.Split('|')[0];
                string BM_GUID = texti.Split('|')[1];
                // Stored in the session because BM_KOMA reads the GUIDs from there, not from the
                // extras it is given.
                WELNODOR_BMM_SESSION.currentBMGUID = BM_GUID;
                WELNODOR_BMM_SESSION.currentMAGUID = MA_GUID;



                string[] argnames = new string[2] { "BM_INHABER_GUID", "BM_GUID" };
                string[] argvalues = new string[2] { MA_GUID, BM_GUID };
                ClientGetAsync client = new ClientGetAsync();
                BetriebsMittel BM = new BetriebsMittel();
                string resulte = await client.APostRequest(azureurl, argnames, argvalues);
                BM.GetBM(resulte);
                // BM_GUID stays "" from the constructor when the response holds no BM_GUID field;
                // that is how an unknown record shows.
                if (BM.BM_GUID.Equals(""))
                {
                    Toast.MakeText(this, "Betriebsmittel nicht gefunden", ToastLength.Long).Show();
                    Finish();
                    return;
                }


                // The date arrives as month/day/year with a time after a space: "3/15/2025 12"
                // gives 15 March 2025.
                string mont = BM.BM_WART_DATUM.Split('/')[0];
                string days = BM.BM_WART_DATUM.Split('/')[1];
                string year = BM.BM_WART_DATUM.Split('/')[2].Split(' ')[0];
                warttermin = new DateTime(int.Parse(year), int.Parse(mont), int.Parse(days));

                // Same scheme as the list screen: green more than 14 days ahead, yellow within 14
                // days, red for today or earlier.
                if (warttermin > DateTime.Now)
                {
                    wartcolor = "#00ff33";
                    if (warttermin < DateTime.Now.AddDays(14))
                        wartcolor = "#ffff00";
                }
                else
                {
                    wartcolor = "#ff0000";
                }

            string Einsatz = "nein";
            string Freigabe = "nein";
            // A flag counts as set only when it is exactly "1"; anything else, including an absent
            // field, shows "nein".
            if (BM.BM_VERFUEGBAR_KZ.Equals("1"))
            { Einsatz = "ja"; }
            if (BM.BM_FREIGABE_KZ.Equals("1"))
            { Freigabe = "ja"; }

            // Every server value is HTML-encoded before it goes into the markup. Dates are
            // reordered to day.month.year, so "3/15/2025 12" shows as 15.3.2025.
            text.LoadData("<html><body style=\"font-size:14px;font-family:Calibri,Candara,Segoe,Segoe UI,Optima,Arial,sans-serif;\"><ul style=\"list-style-type:none\" ><li>Betriebsmittelnummer : </li><li>" + WebUtility.HtmlEncode(BM.BM_NR) + "</li><li>Bezeichnung :</li><li>" + WebUtility.HtmlEncode(BM.BM_NAME) + "</li><li>Seriennummer :</li><li>" + WebUtility.HtmlEncode(BM.BM_SERIENNUMMER) + "</li><li>Wartungstermin :</li><li style=\"color:" + wartcolor + "\" >" + WebUtility.HtmlEncode(BM.BM_WART_DATUM.Split('/')[1] + "." + BM.BM_WART_DATUM.Split('/')[0] + "." + BM.BM_WART_DATUM.Split('/')[2].Split(' ')[0]) + "</li><li>Wartungsinterval(Monate) :</li><li>" + WebUtility.HtmlEncode(BM.BM_WART_INTERVALL) + "</li><li>Lieferant :</li><li>" + WebUtility.HtmlEncode(BM.LF_STM) + "</li><li>Lieferdatum:</li><li>" + WebUtility.HtmlEncode(BM.BM_DAT_LIEFERUNG.Split('/')[1] + "." + BM.BM_DAT_LIEFERUNG.Split('/')[0] + "." + BM.BM_DAT_LIEFERUNG.Split('/')[2].Split(' ')[0]) + "</li><li>Hersteller: </li><li>" + WebUtility.HtmlEncode(BM.BM_IDHERSTELLER) + "</li><li>Einsetzbar: </li><li>"+Einsatz+"</li><li>Freigegeben: </li><li>"+Freigabe+"</li></ul><body/> <html/>", "text/html", null);

            oldort.Text = BM.BM_IDEINSATZORT;




                // The directory must exist before the download writes into it; CreateDirectory
                // does nothing if it already exists.
                Directory.CreateDirectory("/storage/emulated/0/Pictures/CameraAppDemo/");
                await DownloadBMpic(BM_GUID);

                // Read from the local file after the download; if the download failed, an earlier
                // file at the same path, if any, is shown.
                var uri = Android.Net.Uri.FromFile(new Java.IO.File("/storage/emulated/0/Pictures/CameraAppDemo/" + BM_GUID + ".jpg"));


                pic.SetImageURI(uri);
                


                
                

                bmänder.Click += (sender, e) => {

                    var activity3 = new Intent(this, typeof(CRBActivity));

                    activity3.PutExtra("Modus", "CHANGE");
                    activity3.PutExtra("BM_GUID", BM_GUID);
                    activity3.PutExtra("MA_GUID", MA_GUID);
                    StartActivity(activity3);
                };

                kommentar.Click += (sender, e) => {

                    var activity3 = new Intent(this, typeof(BM_KOMA));


                    activity3.PutExtra("Modus", "CHANGE");
                    activity3.PutExtra("BM_GUID", BM_GUID);
                    activity3.PutExtra("MA_GUID", MA_GUID);
                    StartActivity(activity3);
                };

                // Books the record to the location typed in autoort, sending number and name from
                // the fetched record. After the post, the screen is opened anew with the same QR
                // pair, so it reloads the record and shows the new location.
                herausgeben.Click += async (sender, e) => {


                    string[] argnamesbuch = new string[6] { "BM_GUID", "BM_INHABER_GUID", "BM_NR", "BM_NAME", "BM_IDEINSATZORT", "Modus" };
                    string[] argvaluesbuch = new string[6] { BM_GUID, MA_GUID, BM.BM_NR, BM.BM_NAME, autoort.Text, "Buchen" };
                    string result = await client.APostRequest(buchurl, argnamesbuch, argvaluesbuch);
                    var activity3 = new Intent(this, typeof(CQActivity));
                    activity3.PutExtra("QR", MA_GUID + "|" + BM_GUID);
                    StartActivity(activity3);
                };








        }

        /// <summary>
        /// The Up arrow closes this screen and opens the menu, handing over the owner GUID as
        /// INHABER_GUID.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    var activity3 = new Intent(this, typeof(MenuActivity));
                    activity3.PutExtra("INHABER_GUID", MA_GUID);
                    StartActivity(activity3);
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Works as in BildActivity: it writes pics/&lt;BM_GUID&gt;.jpg into the local picture
        /// folder and swallows every exception.
        /// </summary>
        private async Task DownloadBMpic(string BM_GUID)
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    Uri BMpic = new Uri("https://equipment.example/pics/" + BM_GUID + ".jpg");
                    await webClient.DownloadFileTaskAsync(BMpic, "/storage/emulated/0/Pictures/CameraAppDemo/" + BM_GUID + ".jpg");
                }
            }
            catch (Exception ex) { }
        }

    }


}
