using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WebControls.Design
{
    /// <summary>
    /// Lets the designer pick a date format for a <see cref="RadDateInput"/>: one of the standard
    /// date formats, or a custom format typed in the custom box.
    /// </summary>
    internal class DateFormatDialog : Form
    {
        #region Private members
        /// <summary>
        /// The standard date formats, each followed by its description.
        /// </summary>
        private static readonly string[] standardFormats = new string[] {
            "d", "Short date",
            "D", "Long date",
            "f", "Full date, short time",
            "F", "Full date, long time",
            "g", "General date, short time",
            "G", "General date, long time",
            "M", "Month and day",
            "O", "Round-trip date and time",
            "R", "RFC1123",
            "s", "Sortable date and time",
            "t", "Short time",
            "T", "Long time",
            "u", "Universal sortable date and time",
            "U", "Universal full date and time",
            "Y", "Year and month"
        };

        private ListView formatList;
        private Label customLabel;
        private TextBox customFormat;
        private Label customSample;
        private Button okButton;
        private Button cancelButton;
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the dialog with the format of <paramref name="dateInput"/> chosen; with no
        /// input, no format is chosen.
        /// </summary>
        public DateFormatDialog(RadDateInput dateInput)
        {
            InitializeComponent();

            string dateFormat = dateInput == null ? string.Empty : dateInput.DateFormat;

            for (int i = 0; i < standardFormats.Length; i += 2)
            {
                SampleValueInfo info = new SampleValueInfo(standardFormats[i], standardFormats[i + 1], FormatNow(standardFormats[i]));
                ListViewItem item = new ListViewItem(new string[] { info.Value, info.Description, info.Sample });
                item.Tag = info;
                formatList.Items.Add(item);
            }

            // The custom box always holds the chosen format; a standard one is also picked in the list.
            customFormat.Text = dateFormat;
            foreach (ListViewItem item in formatList.Items)
            {
                if (((SampleValueInfo)item.Tag).Value == dateFormat)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
        }
        #endregion

        #region InitializeComponent()
        private void InitializeComponent()
        {
            formatList = new ListView();
            customLabel = new Label();
            customFormat = new TextBox();
            customSample = new Label();
            okButton = new Button();
            cancelButton = new Button();

            formatList.View = View.Details;
            formatList.FullRowSelect = true;
            formatList.MultiSelect = false;
            formatList.HideSelection = false;
            formatList.Location = new Point(12, 12);
            formatList.Size = new Size(536, 220);
            formatList.Columns.Add("Format", 60, HorizontalAlignment.Left);
            formatList.Columns.Add("Description", 180, HorizontalAlignment.Left);
            formatList.Columns.Add("Sample", 270, HorizontalAlignment.Left);
            formatList.SelectedIndexChanged += new EventHandler(formatList_SelectedIndexChanged);

            customLabel.Text = "Custom format:";
            customLabel.Location = new Point(12, 248);
            customLabel.Size = new Size(90, 20);

            customFormat.Location = new Point(104, 245);
            customFormat.Size = new Size(150, 20);
            customFormat.TextChanged += new EventHandler(customFormat_TextChanged);

            customSample.Location = new Point(264, 248);
            customSample.Size = new Size(284, 20);

            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(392, 285);
            okButton.Size = new Size(75, 23);

            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(473, 285);
            cancelButton.Size = new Size(75, 23);

            Text = "Date Format";
            ClientSize = new Size(560, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { formatList, customLabel, customFormat, customSample, okButton, cancelButton });
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the chosen format: the picked standard format or the custom one.
        /// </summary>
        public string DateFormat
        {
            get { return customFormat.Text; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Formats now by <paramref name="format"/>; empty while the typed format is not a valid one.
        /// </summary>
        private static string FormatNow(string format)
        {
            try
            {
                return DateTime.Now.ToString(format);
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        private void formatList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (formatList.SelectedItems.Count > 0)
            {
                customFormat.Text = ((SampleValueInfo)formatList.SelectedItems[0].Tag).Value;
            }
        }

        private void customFormat_TextChanged(object sender, EventArgs e)
        {
            customSample.Text = FormatNow(customFormat.Text);

            // A typed format other than the picked one unpicks the list.
            if (formatList.SelectedItems.Count > 0 && ((SampleValueInfo)formatList.SelectedItems[0].Tag).Value != customFormat.Text)
            {
                formatList.SelectedItems.Clear();
            }
        }
        #endregion
    }
}
