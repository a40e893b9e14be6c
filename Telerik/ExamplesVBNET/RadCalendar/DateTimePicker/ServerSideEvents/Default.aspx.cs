/*
 * Logs a time picker's server events into a label as HTML lines. Page_Load clears the label, and
 * each of the three handlers appends one line, so the label shows the events in the order they
 * were raised. The RadTimePicker1 property setter attaches all three handlers when the field is
 * assigned. It detaches them from any control being replaced.
 */
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar.Events;
using System;
using System.Runtime.CompilerServices;

namespace Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.ServerSideEvents
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		[AccessedThroughProperty("RadTimePicker1")]
		private Telerik.WebControls.RadDateTimePicker _RadTimePicker1;
		protected System.Web.UI.WebControls.Label Label1;

		// Methods
		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// A label keeps its text across postbacks, so clearing it here drops entries from
			// earlier requests. An entry from any event raised before Load in this request is
			// dropped as well.
			this.Label1.Text = string.Empty;
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}

		private void RadTimePicker1_ItemCreated(object sender, TimePickerEventArgs e)
		{
			// The label renders its text without encoding, so the b and br tags show as bold text
			// and line breaks. An example line is "ItemCreated event fired: ItemIndex is - [0];
			// ItemType is - Item;".
			this.Label1.Text = (this.Label1.Text + string.Format("<b>ItemCreated</b> event fired: ItemIndex is - [{0}]; ItemType is - {1};<br />", e.Item.ItemIndex, e.Item.ItemType));
		}

		private void RadTimePicker1_ItemDataBound(object sender, TimePickerEventArgs e)
		{
			this.Label1.Text = (this.Label1.Text + string.Format("<b>ItemDataBound</b> event fired: ItemIndex is - [{0}]; ItemType is - {1};<br />", e.Item.ItemIndex, e.Item.ItemType));
		}

		private void RadTimePicker1_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e)
		{
			this.Label1.Text = (this.Label1.Text + "<b>SelectedDateChanged</b> event fired:<br />");
		}

		protected virtual Telerik.WebControls.RadDateTimePicker RadTimePicker1
		{
			get
			{
				return _RadTimePicker1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// All three handlers are removed together and added together, so the old and new
				// controls never share them.
				if (_RadTimePicker1 != null)
				{
					_RadTimePicker1.SelectedDateChanged -= new SelectedDateChangedEventHandler(this.RadTimePicker1_SelectedDateChanged);
					_RadTimePicker1.ItemDataBound -= new RadDateTimePicker.TimeItemEventHandler(this.RadTimePicker1_ItemDataBound);
					_RadTimePicker1.ItemCreated -= new RadDateTimePicker.TimeItemEventHandler(this.RadTimePicker1_ItemCreated);
				}
				_RadTimePicker1 = value;
				if (_RadTimePicker1 != null)
				{
					_RadTimePicker1.SelectedDateChanged += new SelectedDateChangedEventHandler(this.RadTimePicker1_SelectedDateChanged);
					_RadTimePicker1.ItemDataBound += new RadDateTimePicker.TimeItemEventHandler(this.RadTimePicker1_ItemDataBound);
					_RadTimePicker1.ItemCreated += new RadDateTimePicker.TimeItemEventHandler(this.RadTimePicker1_ItemCreated);
				}
			}
		}
	}
}
