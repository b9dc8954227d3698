/*
 * Lists every equipment record of the current owner in a table and lets the user filter the list
 * and open one record. OnCreate reads the owner GUID from WELNODOR_BMM_SESSION, posts it to the
 * GetBM endpoint and passes the whole '!'-separated response to Textsearch. The search button
 * calls Textsearch again on that same response, so filtering never goes back to the server.
 * Tapping a number button stores that record's BM_GUID in the session. It then opens CQActivity
 * with an "owner|equipment" string, the same form a scanned label has.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Net.Http;
using Android.Graphics;
using System.Net.Sockets;

namespace MIRETEC
{
    [Activity(Label = "", WindowSoftInputMode=SoftInput.AdjustResize, ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class BMSUActivity : Activity
    {
     
        string azureurl = "https://equipment.example/REST/GetBM.aspx";
        string SqlResult = "";
        string MA_GUID = "";
        string Mod = "";
        /// <summary>
        /// Set by the row click handler; it holds the GUID of the last row tapped.
        /// </summary>
        string BM_GUID = "";
        protected override async void OnCreate(Bundle savedInstanceState)
        {
     
        

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BMSU);

            var search = FindViewById<EditText>(Resource.Id.Suchfeld);
            var searchbtn = FindViewById<Button>(Resource.Id.Suchbtn);
            var table = FindViewById<TableLayout>(Resource.Id.TableLayout1);
            Android.Graphics.Typeface tf = Android.Graphics.Typeface.CreateFromAsset(this.Assets, "fonts/calibri.ttf");
            search.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            MA_GUID = WELNODOR_BMM_SESSION.currentMAGUID;
            Mod = Intent.GetStringExtra("Mod") ?? "Data not available";




            // BM_GUID is left empty here, whereas CQActivity sends one record's GUID; the response
            // is then read below as a list of records.
            string[] argnames = new string[2] { "BM_INHABER_GUID", "BM_GUID" };
            string[] argvalues = new string[2] { MA_GUID, "" };
            ClientGetAsync client = new ClientGetAsync();
            string SqlResult = await client.APostRequest(azureurl, argnames, argvalues);
            Textsearch("", table, SqlResult, search);

            // The handler captures the response fetched above, so each search filters that one
            // snapshot. An empty search text matches every record.
            searchbtn.Click += (sender, e) =>
            {
                string st = search.Text;
                Textsearch(st, table, SqlResult, search);
            };

        }
        /// <summary>
        /// Rebuilds the table from scratch on each call. Records are the '!'-separated parts of the
        /// response; index 0 is skipped, so the text before the first '!' never becomes a row.
        /// </summary>
        protected void Textsearch(String st, TableLayout table, string SqlResult, EditText search)

        {
            table.RemoveAllViews();
            for (int i = 1; i < SqlResult.Split('!').Length; i++)
            {
                string str = SqlResult.Split('!')[i];
                BetriebsMittel BM = new BetriebsMittel();
                BM.GetBM(str);


                DateTime termin = DateTime.Now;

                TableRow newrow = new TableRow(table.Context);
                Button btnNr = new Button(newrow.Context);
                Button btnTermin = new Button(newrow.Context);
                Button btnOrt = new Button(newrow.Context);

                btnNr.SetTextSize(Android.Util.ComplexUnitType.Dip, 15);
                Android.Graphics.Typeface tf = Android.Graphics.Typeface.CreateFromAsset(this.Assets, "fonts/calibri.ttf");
                btnNr.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
                btnNr.SetAllCaps(false);
                btnOrt.SetSingleLine();
                btnNr.SetSingleLine();
                btnTermin.SetWidth(30);
                btnNr.SetWidth(300);
                btnOrt.SetWidth(100);
                btnOrt.Enabled = false;

                btnNr.SetBackgroundResource(Resource.Drawable.border);

                btnOrt.SetTextSize(Android.Util.ComplexUnitType.Dip, 15);
                btnOrt.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
                btnOrt.SetAllCaps(false);
                btnOrt.SetBackgroundResource(Resource.Drawable.border);
                btnTermin.SetBackgroundResource(Resource.Drawable.border);

                // Case-insensitive match against the raw record text, so the search hits field
                // names and every field value alike, not only the shown number and location.
                if (str.Contains(st, StringComparison.OrdinalIgnoreCase))
                {

                    // Without a next-inspection field, termin keeps the DateTime.Now taken above,
                    // which is already past at the comparison below, so the row turns red. The
                    // value is month/day/year with a time after a space: "3/15/2025 12" gives
                    // month 3, day 15, year 2025.
                    if (str.Contains("BM_DAT_NAECHSTE_PRF"))
                    {
                        string monat = BM.BM_WART_DATUM.Split('/')[0];
                        string tag = BM.BM_WART_DATUM.Split('/')[1];
                        string jahr = BM.BM_WART_DATUM.Split('/')[2].Split(' ')[0];
                        termin = new DateTime(int.Parse(jahr), int.Parse(monat), int.Parse(tag));

                    }


                    // Shows the value of the record's first field: the text between the first and
                    // second ':' of the first ';' segment.
                    btnNr.Text = str.Split(';')[0].Split(':')[1];
                    btnNr.SetTextColor(Color.Black);
                    btnOrt.Text = BM.BM_IDEINSATZORT;
                    btnOrt.SetTextColor(Color.Black);

                    // Looks up BM_GUID in this row's own captured record text, not in the shared
                    // BM object. If several segments contain BM_GUID, the last one wins.
                    btnNr.Click += (sendert, er) =>
                    {
                        string[] daten = str.Split(';');
                        for (int j = 0; j < str.Split(';').Length; j++)
                        {
                            if (daten[j].Contains("BM_GUID"))
                            {
                                BM_GUID = daten[j].Split(':')[1].Trim();

                                WELNODOR_BMM_SESSION.currentBMGUID = BM_GUID;

                            }

                        }
                        var activity3 = new Intent(this, typeof(CQActivity));
                        activity3.PutExtra("QR", MA_GUID + "|" + BM_GUID);
                        StartActivity(activity3);
                    };

                    // Green when the inspection is more than 14 days away, yellow within 14 days,
                    // red when it is today or overdue. Example: with today the 1st, a date on the
                    // 10th gives yellow and a date on the 20th gives green.
                    if (termin > DateTime.Now)
                    {
                        btnTermin.SetBackgroundColor(Android.Graphics.Color.Green);
                        if (termin < DateTime.Now.AddDays(14)) btnTermin.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else
                    {
                        btnTermin.SetBackgroundColor(Android.Graphics.Color.Red);
                    }

                    // Column order: location, number, status.
                    newrow.AddView(btnOrt);
                    newrow.AddView(btnNr);
                    newrow.AddView(btnTermin);
                    table.AddView(newrow);
                }
            }

        }

    }
}
