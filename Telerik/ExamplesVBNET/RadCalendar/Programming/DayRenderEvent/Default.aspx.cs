/*
 * Marks one day of the displayed month with a chosen background colour and text. Page_Load reads
 * the day number, colour and text from the form on every request, and OnPreRender records the
 * start and end dates of the calendar's month view. The DayRender handler, attached through the
 * calendar property, then styles only those cells whose date falls in that range and has the
 * chosen day number.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Programming.DayRenderEvent
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected System.Web.UI.WebControls.DropDownList ColorList;
        protected System.Web.UI.WebControls.DropDownList DatesList;
        protected System.Web.UI.WebControls.TextBox DayString;
        protected System.Web.UI.WebControls.LinkButton LinkButton1;
        /// <summary>
        /// The day number parsed from the dates list. It is compared with DateTime.Day, so only
        /// values from 1 to 31 can match.
        /// </summary>
        private int DayOfMonth;
        private string backgroundColor;
        private string eventString;
        /// <summary>
        /// The bounds of the displayed month. They are filled in OnPreRender and read by
        /// CustomizeDay.
        /// </summary>
        private System.DateTime startDate;
        private System.DateTime endDate;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
            this.backgroundColor = string.Empty;
            this.eventString = string.Empty;
        }

        protected virtual Telerik.WebControls.RadCalendar RadCalendar1
        {
            get
            {
                return this._RadCalendar1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_RadCalendar1 != null)
                {
                    _RadCalendar1.DayRender -= new DayRenderEventHandler(this.CustomizeDay);
                }

                _RadCalendar1 = value;
                if (_RadCalendar1 != null)
                {
                    _RadCalendar1.DayRender += new DayRenderEventHandler(this.CustomizeDay);
                }
            }
        }

        [System.Runtime.CompilerServices.AccessedThroughProperty("RadCalendar1")]
        private Telerik.WebControls.RadCalendar _RadCalendar1;

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

		private void  Page_Load(System.Object sender, System.EventArgs e)
		{
            // int.Parse throws if the selected item's value is not an integer.
            this.DayOfMonth = int.Parse(this.DatesList.Items[this.DatesList.SelectedIndex].Value);
            this.backgroundColor = this.ColorList.Items[this.ColorList.SelectedIndex].Value;
            this.eventString = this.DayString.Text;
		}

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // The current view is cast to MonthView, and the cast throws if it is any other view
            // type.
            this.startDate = ((MonthView)this.RadCalendar1.CalendarView).MonthStartDate;
            this.endDate = ((MonthView)this.RadCalendar1.CalendarView).MonthEndDate;
        }

        private void CustomizeDay(object sender, DayRenderEventArgs e)
        {
            System.DateTime checkDate = e.Day.Date;
            // Compare(a, b) < 1 means a is not later than b, so the range includes both ends. For
            // example, with DayOfMonth 5 while June is shown, June 5 is coloured but any July 5
            // cell in the same grid is skipped. If the bounds are still at their default values
            // when days render, no date passes.
            if (System.DateTime.Compare(startDate, checkDate) < 1 && System.DateTime.Compare(checkDate, endDate) < 1)
            {
                if (checkDate.Day == this.DayOfMonth)
                {
                    System.Web.UI.WebControls.TableCell cell = e.Cell;
                    cell.Style["background-color"] = this.backgroundColor;
                    // HtmlEncode makes any markup typed in the box show as literal text in the
                    // cell.
                    cell.Text = System.Web.HttpUtility.HtmlEncode(eventString);
                }
            }
		}
    }
}
