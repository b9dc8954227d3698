// Stand-in of Android.App (Mono.Android): activities, their action bar, dialogs and fragments, run by the
// device in AndroidHost.Phone.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidHost;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public class Application : Context
    {
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public ActionBar ActionBar { get; } = new ActionBar();
        public Application Application => Phone.Application;
        /// <summary>
        /// Each read gives a new manager, unlike Android, where an activity keeps one
        /// FragmentManager.
        /// </summary>
        public FragmentManager FragmentManager => new FragmentManager(this);
        /// <summary>The root of the views that SetContentView inflated.</summary>
        public View ContentView { get; private set; }
        public string Title => GetType().GetCustomAttribute<ActivityAttribute>()?.Label;

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create() => OnCreate(null);

        public void SetContentView(int layoutResID) => ContentView = Phone.Inflate(this, layoutResID);

        public T FindViewById<T>(int id) where T : View => (T)ContentView?.FindViewById(id);

        /// <summary>
        /// Removes the activity at once, with no OnPause, OnStop or OnDestroy calls, which Android
        /// makes before an activity is gone.
        /// </summary>
        public void Finish() => Phone.Activities.Remove(this);

        public void StartActivityForResult(Intent intent, int requestCode) => Phone.TakePicture(this, intent, requestCode);

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        internal void ReceiveResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public class ActionBar
    {
        public bool HomeButtonEnabled { get; private set; }
        public bool DisplayHomeAsUp { get; private set; }

        public void SetHomeButtonEnabled(bool enabled) => HomeButtonEnabled = enabled;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;
    }

    public class Dialog
    {
        public Dialog(Context context) => Context = context;

        public Context Context { get; }
    }

    public class DatePickerDialog : Dialog
    {
        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }

        readonly IOnDateSetListener listener;

        /// <summary>month is zero-based, as everywhere in Android.</summary>
        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            this.listener = listener;
            Date = new DateTime(year, month + 1, dayOfMonth);
        }

        /// <summary>The date the picker shows.</summary>
        public DateTime Date { get; }

        /// <summary>The user picks a date and confirms: the listener gets it with Android's zero-based month.</summary>
        public void Pick(int year, int month, int dayOfMonth)
        {
            Phone.Dialog = null;
            // A null listener throws here, while Android's DatePickerDialog accepts a null
            // listener.
            listener.OnDateSet(new DatePicker(Context), year, month, dayOfMonth);
        }
    }

    public class FragmentManager
    {
        internal FragmentManager(Activity activity) => Activity = activity;

        internal Activity Activity { get; }
    }

    public class DialogFragment
    {
        public Activity Activity { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        public void Show(FragmentManager manager, string tag)
        {
            // The tag is ignored, and the dialog is made and shown at once, whereas Android
            // creates it later, when the fragment transaction runs.
            Activity = manager.Activity;
            Phone.Dialog = OnCreateDialog(null);
        }
    }
}
