using System;

namespace Telerik.WebControls
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
        private DateTime? _oldDate;
        private DateTime? _newDate;

        public SelectedDateChangedEventArgs(DateTime? oldDate, DateTime? newDate)
        {
            _oldDate = oldDate;
            _newDate = newDate;
        }

        public DateTime? OldDate
        {
            get { return _oldDate; }
        }

        public DateTime? NewDate
        {
            get { return _newDate; }
        }
    }

    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
}
