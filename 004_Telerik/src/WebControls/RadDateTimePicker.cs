using System.ComponentModel;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls.Base.Calendar.Events;

namespace Telerik.WebControls
{
    /// <summary>
    /// A date picker with a time view of the hours of a day.
    /// </summary>
    public class RadDateTimePicker : RadDatePicker
    {
        public delegate void TimeItemEventHandler(object sender, TimePickerEventArgs e);

        public event TimeItemEventHandler ItemCreated;
        public event TimeItemEventHandler ItemDataBound;

        [DefaultValue(AutoPostBackControl.None)]
        public AutoPostBackControl AutoPostBackControl
        {
            get
            {
                object value = ViewState["AutoPostBackControl"];
                return value == null ? AutoPostBackControl.None : (AutoPostBackControl)value;
            }
            set { ViewState["AutoPostBackControl"] = value; }
        }
    }
}
