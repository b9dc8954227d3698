/*
 * Activity that inflates the ShowPic layout, finds its image view and reads the BM_GUID and
 * MA_GUID extras from the intent that started it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Provider;

namespace MIRETEC
{
    [Activity(Label = "Activity1")]
    public class ShowPic : Activity
    {
        String URI = "http://assets-service.example/REST/GetBM.aspx";
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // SetContentView must run before FindViewById, otherwise the image view lookup returns
            // null.
            SetContentView(Resource.Layout.ShowPic);
          
            ImageView myimageView = FindViewById<ImageView>(Resource.Id.imageqr);
            
            // GetStringExtra returns null when the extra is absent, so ?? turns a missing GUID
            // into an empty string.
            string BMGUID = Intent.GetStringExtra("BM_GUID") ?? "";
            string MAGUID = Intent.GetStringExtra("MA_GUID") ?? "";
        }
    }
}
