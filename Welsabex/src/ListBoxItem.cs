/*
 * Wraps a DateTime for display as a month-and-year label and treats two items as the same when
 * their labels match. Equality, hashing and the ordering operators all ignore day and time, so
 * items from one month collapse together.
 */
using System;
namespace Welsabex
{
    public class ListBoxItem
    {
        private DateTime _Date;
        public DateTime Date
        {
            get
            {
                return _Date;
            }
        }
        public ListBoxItem(DateTime Date)
        {
            _Date = Date;
        }
        public override string ToString()
        {
            // MonthNames is zero-based, so month 3 reads index 2; the month name follows the
            // current culture.
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[_Date.Month - 1] + " " + Date.Year.ToString();
        }
        public override int GetHashCode()
        {
            // Hashing the label keeps equal items, which share a label, on equal hashes.
            return ToString().GetHashCode();
        }
        public override bool Equals(object obj)
        {
            if (obj is ListBoxItem && obj.ToString().Equals(this.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool operator >(ListBoxItem item1, ListBoxItem item2)
        {
            // Year decides first and month only breaks a tie, so the day never counts.
            if ((item1.Date.Year > item2.Date.Year) || ((item1.Date.Year == item2.Date.Year) && (item1.Date.Month > item2.Date.Month)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool operator <(ListBoxItem item1, ListBoxItem item2)
        {
            if ((item1.Date.Year < item2.Date.Year) || ((item1.Date.Year == item2.Date.Year) && (item1.Date.Month < item2.Date.Month)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
