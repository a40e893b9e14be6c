using System.Windows.Forms;

namespace Telerik.WebControls.Design
{
    /// <summary>
    /// Lets the designer pick a date format for a <see cref="RadDateInput"/>.
    /// </summary>
    internal class DateFormatDialog : Form
    {
        private string _dateFormat;

        public DateFormatDialog(RadDateInput dateInput)
        {
            _dateFormat = dateInput == null ? string.Empty : dateInput.DateFormat;
        }

        public string DateFormat
        {
            get { return _dateFormat; }
        }
    }
}
