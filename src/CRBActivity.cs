/*
 * Shows an equipment form that either creates a new record or, when the "Modus" extra is "CHANGE",
 * loads an existing one from the portal by the GUID held in WELNODOR_BMM_SESSION. Saving posts
 * every field with the owner GUID to the insert endpoint, starts a picture upload named after the
 * record GUID, and opens MenuActivity with the server reply. The date buttons are filled by
 * DatePickerFragment in d.M.yyyy form, and handelDateSql turns that into year-month-day before
 * sending. The photo button hands the same GUID to BildActivity, so the picture and the record
 * share one key.
 */
using Android.App;
using Android.OS;
using ZXing;
using ZXing.Mobile;
using System;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using System.Security.Cryptography;
using System.Net;

namespace MIRETEC
{
    [Activity(Label = "CRBActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CRBActivity : Activity
    {
        /// <summary>
        /// Key of the record on screen. It gets a fresh GUID for a new record, is replaced by the
        /// session GUID in change mode, and also names the uploaded picture file.
        /// </summary>
        string BM_GUID = "";
        /// <summary>
        /// Endpoint that returns an existing record for a record GUID and owner GUID.
        /// </summary>
        string azureurl2 = "https://equipment-portal.example/REST/GetBM.aspx";
        /// <summary>
        /// Endpoint that stores the form. It is used for both new and changed records, with "AppBM"
        /// sent as Modus.
        /// </summary>
        string azureurl = "https://equipment-portal.example/REST/InsertBMApp.aspx";
        string azurefile = "https://equipment-portal.example/FRONTENT/WebFileManagement.aspx";
        /// <summary>
        /// Mode from the starting intent. Only "CHANGE" alters behaviour, and any other value, or a
        /// missing extra, means a new record.
        /// </summary>
        string mod = "";
        /// <summary>
        /// Owner GUID taken from the session. It is sent as BM_INHABER_GUID and passed on to the
        /// next screens.
        /// </summary>
        string MA_GUID = "";

        /// <summary>
        /// The click handlers are attached only after the change-mode load has been awaited, so
        /// until the portal answers, the buttons do nothing.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CRB_ChangeDetail);
            Button createB = FindViewById<Button>(Resource.Id.button2);
            Button bildB = FindViewById<Button>(Resource.Id.button8);
            Button verwerfen = FindViewById<Button>(Resource.Id.button9);
            Button BM_DAT_LIEFERUNG = FindViewById<Button>(Resource.Id.DatLieferung);
            Button BM_WART_DATUM = FindViewById<Button>(Resource.Id.WartungsDatum);
            TextView BM_NR = FindViewById<TextView>(Resource.Id.Betriebsmittelnummer);
            TextView BM_NAME = FindViewById<TextView>(Resource.Id.Bezeichnung);
            TextView BM_SERIENNUMMER = FindViewById<TextView>(Resource.Id.Seriennummer);
            TextView BM_HERSTELLER = FindViewById<TextView>(Resource.Id.Hersteller);
            TextView BM_WART_INTERVALL = FindViewById<TextView>(Resource.Id.txtWartIntervall);
            TextView LF_STM = FindViewById<TextView>(Resource.Id.IDLieferant);
            TextView BM_IDEINSATZORT = FindViewById<TextView>(Resource.Id.IDEinsatzort);
            CheckBox BM_FREIGABE = FindViewById<CheckBox>(Resource.Id.cbFreigabe);
            CheckBox BM_EINSATZ = FindViewById<CheckBox>(Resource.Id.cbVerfuegbarkeit);



            // A missing extra becomes "", so the Equals checks below have a value to test.
            mod = Intent.GetStringExtra("Modus") ?? "";
            // MenuActivity writes this session value from its INHABER_GUID extra, so the menu has
            // to be opened before this screen.
            MA_GUID = WELNODOR_BMM_SESSION.currentMAGUID;

            // The field starts as "" on each new instance, so every new record gets its own GUID
            // here. Change mode then overwrites it.
            if(BM_GUID.Equals("") || BM_GUID == null)
            {
                BM_GUID = System.Guid.NewGuid().ToString();
            }
            if (mod.Equals("CHANGE"))
            {
                // In change mode, the record to edit is whichever GUID the session currently
                // holds.
                BM_GUID = WELNODOR_BMM_SESSION.currentBMGUID;
                string[] anames = new string[] { "BM_GUID", "BM_INHABER_GUID" };
                string[] avalues = new string[] { BM_GUID, MA_GUID };
                ClientGetAsync client = new ClientGetAsync();
                // The reply text is handed unchanged to BetriebsMittel.GetBM, which fills the
                // fields read below.
                var resulte = await client.APostRequest(azureurl2, anames, avalues);

                BetriebsMittel change = new BetriebsMittel();
                change.GetBM(resulte);

                BM_NR.Text = change.BM_NR;
                BM_NAME.Text = change.BM_NAME;
                BM_SERIENNUMMER.Text = change.BM_SERIENNUMMER;
                BM_HERSTELLER.Text = change.BM_IDHERSTELLER;
                // The server date is split on '/' as month/day/year followed by a time, then
                // reordered to day.month.year without the time. This is the same d.M.yyyy shape
                // the date picker writes and handelDateSql expects.
                BM_WART_DATUM.Text = change.BM_WART_DATUM.Split('/')[1] + "." + change.BM_WART_DATUM.Split('/')[0] + "." + change.BM_WART_DATUM.Split('/')[2].Split(' ')[0];
                BM_WART_INTERVALL.Text = change.BM_WART_INTERVALL;
                LF_STM.Text = change.LF_STM;
                // Same reordering as the maintenance date above.
                BM_DAT_LIEFERUNG.Text = change.BM_DAT_LIEFERUNG.Split('/')[1] + "." + change.BM_DAT_LIEFERUNG.Split('/')[0] + "." + change.BM_DAT_LIEFERUNG.Split('/')[2].Split(' ')[0];
                BM_IDEINSATZORT.Text = change.BM_IDEINSATZORT;

                // Only the text "1" ticks the box. Any other flag value clears it.
                if (change.BM_FREIGABE_KZ.Equals("1"))
                    BM_FREIGABE.Checked = true;
                else
                    BM_FREIGABE.Checked = false;

                if (change.BM_VERFUEGBAR_KZ.Equals("1"))
                    BM_EINSATZ.Checked = true;
                else
                    BM_EINSATZ.Checked = false;
            }


            createB.Click += async delegate
            {
                //edit Betriebsmittel
                String Einsatz="0";
                string Freigabe = "0";
                // The boxes are turned back into the same "1"/"0" flags that were read in change
                // mode.
                if(BM_EINSATZ.Checked)
                {
                    Einsatz = "1";
                }
                if(BM_FREIGABE.Checked)
                {
                    Freigabe = "1";
                }

                // Names and values are matched by position, so a new field needs an entry at the
                // same index in both arrays. The maintenance date and interval are sent as
                // BM_DAT_NAECHSTE_PRF and BM_PRF_INTERVALL.
                string[] anames = new string[] {"BM_GUID", "BM_INHABER_GUID", "BM_NR", "BM_NAME", "BM_SERIENNUMMER", "BM_IDHERSTELLER",
                    "BM_DAT_NAECHSTE_PRF","BM_PRF_INTERVALL","BM_IDLIEFERANT", "BM_DAT_LIEFERUNG", "BM_IDEINSATZORT", "BM_FREIGABE_KZ",
                "BM_VERFUEGBAR_KZ", "Modus"};
                // Both dates go through handelDateSql. A button whose text has no dot, such as its
                // initial label, therefore sends today's date.
                string[] avalues = new string[] {BM_GUID, MA_GUID, BM_NR.Text, BM_NAME.Text, BM_SERIENNUMMER.Text, BM_HERSTELLER.Text,
                    handelDateSql(BM_WART_DATUM.Text), BM_WART_INTERVALL.Text, LF_STM.Text,
                handelDateSql(BM_DAT_LIEFERUNG.Text),BM_IDEINSATZORT.Text, Freigabe, Einsatz, "AppBM"};
                ClientGetAsync client = new ClientGetAsync();
                // The save is awaited before the upload and navigation, so its reply can be handed
                // to the menu.
                var result = await client.APostRequest(azureurl, anames, avalues);

                try
                {
                    WebClient client2 = new WebClient();
                    // The upload is started without being awaited. The local path joins a fixed
                    // picture folder with BM_GUID, the same key handed to BildActivity.
                    client2.UploadFileAsync(new Uri(azurefile), "/storage/emulated/0/Pictures/CameraAppDemo/" + BM_GUID + ".jpg");
                }
                catch
                {

                }
                
                // The menu gets the save reply as "mydata" and the owner GUID, which it writes
                // back into the session.
                Intent activity = new Intent(this, typeof(MenuActivity));
                activity.PutExtra("mydata", result);
                activity.PutExtra("INHABER_GUID", MA_GUID);

                this.StartActivity(activity);
            };

            // Passing BM_GUID lets the picture screen store its image under the record's key.
            bildB.Click += delegate
            {
                Intent bm = new Intent(this, typeof(BildActivity));
                bm.PutExtra("BM_GUID", BM_GUID);
                bm.PutExtra("MA_GUID", MA_GUID);
                // The mode is forwarded only for a change, so the picture screen otherwise gets no
                // Modus extra.
                if(mod.Equals("CHANGE"))
                    bm.PutExtra("Modus", "CHANGE");
                this.StartActivity(bm);
            };

            // Restarting this activity without extras opens an empty form in new-record mode with
            // a new GUID.
            verwerfen.Click += delegate {
                StartActivity(typeof(CRBActivity));
            };
            // The picker writes d.M.yyyy, the dotted form that handelDateSql splits.
            BM_WART_DATUM.Click += delegate (object sender, EventArgs eventArgs)
            {
                var fragment = DatePickerFragment.NewInstance(delegate (DateTime time)
                {
                    BM_WART_DATUM.Text = time.ToString("d.M.yyyy");
                });
                fragment.Show(FragmentManager, DatePickerFragment.TAG);
            };
            BM_DAT_LIEFERUNG.Click += delegate (object sender, EventArgs eventArgs)
            {
                var fragment = DatePickerFragment.NewInstance(delegate (DateTime time)
                {
                    BM_DAT_LIEFERUNG.Text = time.ToString("d.M.yyyy");
                });
                fragment.Show(FragmentManager, DatePickerFragment.TAG);
            };
        }

        /// <summary>
        /// Reverses the dot-separated parts, so "d.M.yyyy" becomes "yyyy-M-d" with no zero padding
        /// added. Text without a dot is replaced by today's date in the same format and converted
        /// the same way.
        /// </summary>
        public static string handelDateSql(string datestring)
        {
            if (datestring.Contains('.'))
            {
                String dateresult = "";
                String[] Datesplit = datestring.Split('.');
                dateresult = Datesplit[2] + "-" + Datesplit[1] + "-" + Datesplit[0];
                return dateresult;
            }
            else
            {
                datestring = System.DateTime.Now.ToString("d.M.yyyy");
                String dateresult = "";
                String[] Datesplit = datestring.Split('.');
                dateresult = Datesplit[2] + "-" + Datesplit[1] + "-" + Datesplit[0];
                return dateresult;
            }

        }
    }

}
