using System.Globalization;

namespace Telerik.WebControls
{
    /// <summary>
    /// A picker with the time view only; its input holds the time.
    /// </summary>
    public class RadTimePicker : RadDateTimePicker
    {
        internal override string InputDateFormat
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern; }
        }

        internal override bool HasCalendar
        {
            get { return false; }
        }
    }
}
