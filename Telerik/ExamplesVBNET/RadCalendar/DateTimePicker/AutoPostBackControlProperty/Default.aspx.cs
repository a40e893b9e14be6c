/*
 * Lets a drop-down choose which part of a date-time picker causes a postback: the calendar, the
 * time view, both, or neither. When the picker's selected date changes, a label shows the setting
 * in force. Both handlers are attached by the property setters when the control fields are
 * assigned. Each setter removes the handler from the old control before adding it to the new one.
 */
using System;
using System.Runtime.CompilerServices;
using Telerik.WebControls.Base.Calendar.Enumerations;
using System.Web.UI.WebControls;

namespace Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.AutoPostBackControlProperty
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		[AccessedThroughProperty("RadDateTimePicker1")]
		private Telerik.WebControls.RadDateTimePicker _RadDateTimePicker1;
		[AccessedThroughProperty("DropDownList")]
		private System.Web.UI.WebControls.DropDownList _DropDownList;
		protected System.Web.UI.WebControls.Label Label1;

		// Methods
		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected void DropDownList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clears the previous message so it does not stay on screen after the setting changes.
			this.Label1.Text = string.Empty;
			// The item's Value is compared, not its display text.
			string selectedValue = this.DropDownList.SelectedItem.Value;

			// CompareOrdinal is case sensitive, so "calendar" matches none of the four branches.
			if (string.CompareOrdinal(selectedValue, "Calendar") == 0)
			{
				this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.Calendar;
			}
			else
			{
				if (string.CompareOrdinal(selectedValue, "TimeView") == 0)
				{
					this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.TimeView;
				}
				else
				{
					if (string.CompareOrdinal(selectedValue, "None") == 0)
					{
						this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.None;
					}
					else
					{
						// A value matching none of the four strings leaves AutoPostBackControl as
						// it was.
						if (string.CompareOrdinal(selectedValue, "Both") == 0)
						{
							this.RadDateTimePicker1.AutoPostBackControl = Telerik.WebControls.Base.Calendar.Enumerations.AutoPostBackControl.Both;
						}
					}
				}
			}
		}

		protected void RadDateTimePicker1_SelectedDateChanged(object sender, Telerik.WebControls.SelectedDateChangedEventArgs e)
		{
			// The enum's ToString gives its member name, for example "AutoPostBackControl:
			// TimeView".
			this.Label1.Text = ("AutoPostBackControl: " + this.RadDateTimePicker1.AutoPostBackControl.ToString());
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}

		protected virtual System.Web.UI.WebControls.DropDownList DropDownList
		{
			get
			{
				return _DropDownList;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Unhooking first means replacing the control does not leave the handler attached
				// to the old drop-down.
				if (_DropDownList != null)
				{
					_DropDownList.SelectedIndexChanged -= new EventHandler(this.DropDownList_SelectedIndexChanged);
				}
				_DropDownList = value;
				if (_DropDownList != null)
				{
					_DropDownList.SelectedIndexChanged += new EventHandler(this.DropDownList_SelectedIndexChanged);
				}
			}
		}

		protected virtual Telerik.WebControls.RadDateTimePicker RadDateTimePicker1
		{
			get
			{
				return _RadDateTimePicker1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The same swap pattern keeps SelectedDateChanged attached only to the current
				// picker.
				if (_RadDateTimePicker1 != null)
				{
					_RadDateTimePicker1.SelectedDateChanged -= new Telerik.WebControls.SelectedDateChangedEventHandler(this.RadDateTimePicker1_SelectedDateChanged);
				}
				_RadDateTimePicker1 = value;
				if (_RadDateTimePicker1 != null)
				{
					_RadDateTimePicker1.SelectedDateChanged += new Telerik.WebControls.SelectedDateChangedEventHandler(this.RadDateTimePicker1_SelectedDateChanged);
				}
			}
		}
	}
}
