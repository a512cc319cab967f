/*
 * Adds date and time merging to the Xceed DateTimeUpDown and makes Enter act like Tab through
 * Common.Send.
 */
using System;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace ControlLibrary
{
    public class DateTimeUpDown01 : DateTimeUpDown
    {

        public void BindDate(DateTime? datum, TimeSpan? vrijeme)
        {
            // Either part missing clears the control instead of guessing the other.
            if(!datum.HasValue || !vrijeme.HasValue)
            {
                Value = null;
                return;
            }

            var dat = datum.Value;
            var vrij = vrijeme.Value;

            // Seconds are dropped: a time of 14:35:50 becomes 14:35 on the given day.
            var qq = new DateTime(dat.Year, dat.Month, dat.Day, vrij.Hours, vrij.Minutes, 0);
            Value = qq;
        }

        public TimeSpan? GetTimeSpan()
        {
            if (!Value.HasValue) return null;

            var time = new TimeSpan(Value.Value.Hour, Value.Value.Minute, 0);

            // Midnight counts as no time, so 00:00 returns null just like an empty value.
            if (time != new TimeSpan(0, 0, 0))
                return time;
            return null;
        }

        public DateTimeUpDown01()
        {
            this.KeyDown += DateTimeUpDown01_KeyDown;
        }

        private void DateTimeUpDown01_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return  || e.Key == Key.Return)
                Common.Send(Key.Tab);
        }
    }
}
