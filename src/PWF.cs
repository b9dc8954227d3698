/*
 * Activity that only runs the base creation step and sets no layout or handlers.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;

namespace MIRETEC
{
    [Activity(Label = "PWF")]
    public class PWF : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

        }
    }
}
