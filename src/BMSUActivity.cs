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
        string BM_GUID = "";
        protected override async void OnCreate(Bundle savedInstanceState)
        {
     
        

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.BMSU);

            var search = FindViewById<EditText>(Resource.Id.Suchfeld);
            var searchbtn = FindViewById<Button>(Resource.Id.Suchbtn);
            var LL1 = FindViewById<TableLayout>(Resource.Id.TableLayout1);
            Android.Graphics.Typeface tf = Android.Graphics.Typeface.CreateFromAsset(this.Assets, "fonts/calibri.ttf");
            search.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            MA_GUID = WELNODOR_BMM_SESSION.currentMAGUID;
            Mod = Intent.GetStringExtra("Mod") ?? "Data not available";




            string[] argnames = new string[2] { "BM_INHABER_GUID", "BM_GUID" };
            string[] argvalues = new string[2] { MA_GUID, "" };
            ClientGetAsync client = new ClientGetAsync();
            string SqlResult = await client.APostRequest(azureurl, argnames, argvalues);
            Textsearch("", LL1, SqlResult, search);

            searchbtn.Click += (sender, e) =>
            {
                string st = search.Text;
                Textsearch(st, LL1, SqlResult, search);
            };

        }
        protected void Textsearch(String st, TableLayout LL1, string SqlResult, EditText search)

        {
            LL1.RemoveAllViews();
            for (int i = 1; i < SqlResult.Split('!').Length; i++)
            {
                string str = SqlResult.Split('!')[i];
                BetriebsMittel BM = new BetriebsMittel();
                BM.GetBM(str);


                DateTime termin = DateTime.Now;

                TableRow newrow = new TableRow(LL1.Context);
                Button text1 = new Button(newrow.Context);
                Button text3 = new Button(newrow.Context);
                Button text2 = new Button(newrow.Context);

                text1.SetTextSize(Android.Util.ComplexUnitType.Dip, 15);
                Android.Graphics.Typeface tf = Android.Graphics.Typeface.CreateFromAsset(this.Assets, "fonts/calibri.ttf");
                text1.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
                text1.SetAllCaps(false);
                text2.SetSingleLine();
                text1.SetSingleLine();
                text3.SetWidth(30);
                text1.SetWidth(300);
                text2.SetWidth(100);
                text2.Enabled = false;

                text1.SetBackgroundResource(Resource.Drawable.border);

                text2.SetTextSize(Android.Util.ComplexUnitType.Dip, 15);
                text2.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
                text2.SetAllCaps(false);
                text2.SetBackgroundResource(Resource.Drawable.border);
                text3.SetBackgroundResource(Resource.Drawable.border);

                if (str.Contains(st, StringComparison.OrdinalIgnoreCase))
                {

                    if (str.Contains("BM_DAT_NAECHSTE_PRF"))
                    {
                        string monat = BM.BM_WART_DATUM.Split('/')[0];
                        string tag = BM.BM_WART_DATUM.Split('/')[1];
                        string jahr = BM.BM_WART_DATUM.Split('/')[2].Split(' ')[0];
                        termin = new DateTime(int.Parse(jahr), int.Parse(monat), int.Parse(tag));

                    }


                    text1.Text = str.Split(';')[0].Split(':')[1];
                    text1.SetTextColor(Color.Black);
                    text2.Text = BM.BM_IDEINSATZORT;
                    text2.SetTextColor(Color.Black);

                    text1.Click += (sendert, er) =>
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

                    if (termin > DateTime.Now)
                    {
                        text3.SetBackgroundColor(Android.Graphics.Color.Green);
                        if (termin < DateTime.Now.AddDays(14)) text3.SetBackgroundColor(Android.Graphics.Color.Yellow);
                    }
                    else
                    {
                        text3.SetBackgroundColor(Android.Graphics.Color.Red);
                    }

                    newrow.AddView(text2);
                    newrow.AddView(text1);
                    newrow.AddView(text3);
                    LL1.AddView(newrow);
                }
            }

        }

    }
}
