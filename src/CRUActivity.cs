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
    [Activity(Label = "CRActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class CRUActivity : Activity
    {
        string azureurl = "https://equipment-portal.example/REST/InsertUserApp.aspx";

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CRU);

            Button btnCreate = FindViewById<Button>(Resource.Id.DC_Hinzufuegen);
            TextView TBEREICH = FindViewById<TextView>(Resource.Id.DC_bereichEingabe);
            TextView TVNAME = FindViewById<TextView>(Resource.Id.DC_VnameEingabe);
            TextView TNNAME = FindViewById<TextView>(Resource.Id.DC_NameEingabe);
            TextView TLNAME = FindViewById<TextView>(Resource.Id.DC_logineingabe);
            TextView TPW1 = FindViewById<TextView>(Resource.Id.DC_passwordEingabe);
            TextView TPW2 = FindViewById<TextView>(Resource.Id.DC_password2Eingabe);
            TextView TEMAIL = FindViewById<TextView>(Resource.Id.DC_EmailEingabe);
            TextView TTELE = FindViewById<TextView>(Resource.Id.DC_telefonEingabe);

            

            btnCreate.Click += async delegate
            {

                // When the two passwords differ, nothing is sent, and the screen stays open with a
                // message.
                if(TPW1.Text.Equals(TPW2.Text))
                {
                    string MA_GUID = System.Guid.NewGuid().ToString();
                    string FIRMA_GUID = System.Guid.NewGuid().ToString();
                    string[] anames = new string[] {"MA_GUID","INHABER_GUID","FIRMA_GUID", "MA_ABTEILUNG_NAME", "MA_NAME", "MA_LOGINNAME", "MA_PASSWORT","MA_EMAIL","MA_TEL", "Modus"};
                    // The user's own GUID is sent as both MA_GUID and INHABER_GUID. First and last
                    // name are joined with a space.
                    string[] avalues = new string[] {MA_GUID, MA_GUID, FIRMA_GUID, TBEREICH.Text, (TVNAME.Text+" "+TNNAME.Text).Trim(), TLNAME.Text, TPW2.Text, TEMAIL.Text, TTELE.Text, "NewMA"};
                    ClientGetAsync client = new ClientGetAsync();
                    var result = await client.APostRequest(azureurl, anames, avalues);
                    // A reply without "OK" is the portal's reason for refusing the user.
                    if (!result.Contains("OK"))
                    {
                        Toast.MakeText(this, result, ToastLength.Long).Show();
                        return;
                    }
                }
                else
                {
                    Toast.MakeText(this, "Die Passwörter stimmen nicht überein", ToastLength.Long).Show();
                    return;
                }
                // Back to the login screen once the portal has stored the user.
                this.StartActivity(typeof(MainActivity));
                
            };
            
        }
    }
}
