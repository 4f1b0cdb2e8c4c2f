/*
 * Shows Android's date picker dialog set to a given date and reports the chosen date through the
 * SetDate event.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;

using GalveVel.Core.UI.Platform;

namespace GalveVel.Core.UI.Platform
{
    public class DateSetEventArgs : EventArgs
    {
        public DateTime DateTime
        {
            get;
            private set;
        }

        public DateSetEventArgs(DateTime dateTime)
        {
            this.DateTime = dateTime;
        }
    }

    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        #region Private fields

        private DateTime _dateTime;
        #endregion

        #region SetDate

        public event EventHandler<DateSetEventArgs> SetDate;
        #endregion

        #region Public interface

        public DatePickerFragment(DateTime dateTime)
        {
            _dateTime = dateTime;
        }
        #endregion

        #region Override members

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Android months count from 0 and DateTime months from 1, so March (3) is passed as 2.
            // Passing this as the listener sends the user's choice to OnDateSet.
            DatePickerDialog dialog = new DatePickerDialog(this.Activity, this, _dateTime.Year, _dateTime.Month - 1, _dateTime.Day);
            return dialog;
        }

        public void OnDateSet(DatePicker datePicker, int year, int month, int day)
        {
            // The 1 is added back, so a picked month of 2 becomes March; the new date's time part
            // is midnight.
            var selectedDate = new DateTime(year, month + 1, day);
            if (this.SetDate != null)
            {
                this.SetDate(this, new DateSetEventArgs(selectedDate));
            }
        }
        #endregion
    }
}
