using System;
using System.ComponentModel;
using System.Drawing.Design;
using Telerik.WebControls.Design;

namespace Telerik.WebControls
{
    /// <summary>
    /// A text box holding a date in <see cref="DateFormat"/>.
    /// </summary>
    public class RadDateInput : RadMaskedInputControl
    {
        [Category("Behavior"), Editor(typeof(DateFormatEditor), typeof(UITypeEditor))]
        public string DateFormat
        {
            get
            {
                object format = ViewState["DateFormat"];
                return format == null ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : (string)format;
            }
            set { ViewState["DateFormat"] = value; }
        }

        [Bindable(true), DefaultValue(null)]
        public DateTime? SelectedDate
        {
            get { return (DateTime?)ViewState["SelectedDate"]; }
            set { ViewState["SelectedDate"] = value; }
        }
    }
}
