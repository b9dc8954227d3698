/*
 * Wraps the platform date dialog so that a caller receives the chosen date as a DateTime through a
 * callback. NewInstance stores the callback. OnCreateDialog opens on today's date with this
 * fragment as listener. OnDateSet restores the real month number before invoking the callback.
 */
using System;

using Android.App;
using Android.OS;
using Android.Util;

namespace MIRETEC
{
    public class DatePickerFragment : DialogFragment,
                                  DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Used as the fragment tag when the picker is shown and as the log tag.
        /// </summary>
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();
        /// <summary>
        /// The empty default lets OnDateSet call the handler even on a fragment built without
        /// NewInstance.
        /// </summary>
        Action<DateTime> _dateSelectedHandler = delegate { };
        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            DatePickerFragment frag = new DatePickerFragment();
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currently = DateTime.Now;
            // The dialog counts months from zero, hence the -1.
            DatePickerDialog dialog = new DatePickerDialog(Activity,this, currently.Year, currently.Month - 1, currently.Day);
            return dialog;
        }
        public void OnDateSet(Android.Widget.DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            Log.Debug(TAG, selectedDate.ToLongDateString());
            _dateSelectedHandler(selectedDate);
        }
    }
}
