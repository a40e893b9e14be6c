using System;
using System.Web.UI.WebControls;

namespace Telerik.WebControls.Base.Calendar.Events
{
    public class TimePickerEventArgs : EventArgs
    {
        private DataListItem _item;

        public TimePickerEventArgs(DataListItem item)
        {
            _item = item;
        }

        /// <summary>
        /// The time view's item, with its ItemIndex and ItemType.
        /// </summary>
        public DataListItem Item
        {
            get { return _item; }
        }
    }
}
