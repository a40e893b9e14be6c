/*
 * Adds a "Clear" control to each of two date pickers when the picker creates its child controls.
 * The first picker gets a hyperlink and the second a button, and both call Clear on the picker's
 * client object. That object is reached as window followed by the picker's ClientID. The property
 * setters attach each ChildrenCreated handler when the field is assigned.
 */
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar.Events;
using System.Web.UI.WebControls;
using System;
using System.Runtime.CompilerServices;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.Custyomization
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		[AccessedThroughProperty("RadDatepicker2")]
		private Telerik.WebControls.RadDatePicker _RadDatepicker2;
		[AccessedThroughProperty("RadDatepicker1")]
		private Telerik.WebControls.RadDatePicker _RadDatepicker1;

		// Methods
		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}

		private void RadDatepicker1_ChildrenCreated(object sender, EventArgs e)
		{
			// The picker is taken from sender, so the handler works on whichever picker raised the
			// event.
			RadDatePicker picker = (RadDatePicker)sender;
			HyperLink linkClear = new HyperLink();
			// For a ClientID of "RadDatepicker1" this gives
			// "javascript:window.RadDatepicker1.Clear()". It works only if the client object is
			// stored on window under that ID.
			linkClear.NavigateUrl = string.Format("javascript:window.{0}.Clear()", picker.ClientID);
			linkClear.Text = "Clear";
			// The link is added to the picker's own Controls, so it sits among the picker's child
			// controls.
			picker.Controls.Add(linkClear);
		}

		private void RadDatepicker2_ChildrenCreated(object sender, EventArgs e)
		{
			RadDatePicker picker = (RadDatePicker)sender;
			Button button = new Button();
			// Returning false stops the button's click from going on to submit the form.
			button.Attributes["onclick"] = string.Format("window.{0}.Clear(); return false;", picker.ClientID);
			button.Text = "Clear";
			picker.Controls.Add(button);
		}

		protected virtual Telerik.WebControls.RadDatePicker RadDatepicker1
		{
			get
			{
				return _RadDatepicker1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Each setter moves the ChildrenCreated handler from the old picker to the new
				// one, so a replaced picker no longer adds the link.
				if (_RadDatepicker1 != null)
				{
					_RadDatepicker1.ChildrenCreated -= new EventHandler(this.RadDatepicker1_ChildrenCreated);
				}
				_RadDatepicker1 = value;
				if (_RadDatepicker1 != null)
				{
					_RadDatepicker1.ChildrenCreated += new EventHandler(this.RadDatepicker1_ChildrenCreated);
				}
			}
		}

		protected virtual Telerik.WebControls.RadDatePicker RadDatepicker2
		{
			get
			{
				return _RadDatepicker2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadDatepicker2 != null)
				{
					_RadDatepicker2.ChildrenCreated -= new EventHandler(this.RadDatepicker2_ChildrenCreated);
				}
				_RadDatepicker2 = value;
				if (_RadDatepicker2 != null)
				{
					_RadDatepicker2.ChildrenCreated += new EventHandler(this.RadDatepicker2_ChildrenCreated);
				}
			}
		}
	}
}
