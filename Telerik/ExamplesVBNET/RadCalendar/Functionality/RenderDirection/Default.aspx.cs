/*
 * Sets a calendar's month grid layout and its rendering direction from a drop-down, on every
 * request.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.RenderDirection
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected System.Web.UI.WebControls.DropDownList RenderDirection;
        protected Telerik.WebControls.RadCalendar RadCalendar1;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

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
            // The value is read on each load, including the first request, so the chosen layout is
            // applied again before every render.
            string actualDirection = this.RenderDirection.Items[this.RenderDirection.SelectedIndex].Value;
            // The value "1" gives 7 columns by 6 rows, rendered in rows. The value "2" gives 7
            // rows by 6 columns, rendered in columns. Any other value leaves the calendar's layout
            // and orientation as they already are.
            if (actualDirection == "1")
            {
                this.RadCalendar1.MonthLayout = MonthLayout.Layout_7columns_x_6rows;
                this.RadCalendar1.Orientation = Orientation.RenderInRows;
            }
            else if (actualDirection == "2")
            {
                this.RadCalendar1.MonthLayout = MonthLayout.Layout_7rows_x_6columns;
                this.RadCalendar1.Orientation = Orientation.RenderInColumns;
            }
		}
	}
}
