/*
 * Shows a calendar with several month views and gives each of them a short title. The calendar
 * property attaches a PreRender handler to whichever calendar is assigned. At PreRender the
 * handler walks the child views of the calendar's top view and sets each one's title format.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.MultiMonthView
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected virtual Telerik.WebControls.RadCalendar RadCalendar1
        {
            get
            {
                return this._RadCalendar1;
            }

            // Synchronized setter. The PreRender handler is removed from the old calendar before
            // it is added to the new one, so it is subscribed only once.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_RadCalendar1 != null)
                {
                    _RadCalendar1.PreRender -= new System.EventHandler(this.RadCalendar1_PreRender);
                }

                _RadCalendar1 = value;
                if (_RadCalendar1 != null)
                {
                    _RadCalendar1.PreRender += new System.EventHandler(this.RadCalendar1_PreRender);
                }
            }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("RadCalendar1")]
        private Telerik.WebControls.RadCalendar _RadCalendar1;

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
			// Put user code to initialize the page here
		}

        /// <summary>
        /// Runs at PreRender on every request, after the postback event handlers have run. The
        /// titles therefore apply to the views that are about to render.
        /// </summary>
        private void RadCalendar1_PreRender(object sender, System.EventArgs e)
        {
            // Each child view is cast to MonthView, and the cast throws if a child is any other
            // view type. "MMM yy" is the abbreviated month name plus a two-digit year, e.g. June
            // 2006 becomes "Jun 06" under an English culture.
            foreach (Telerik.WebControls.Base.Calendar.CalendarView view in this.RadCalendar1.CalendarView.ChildViews)
            {
                ((Telerik.WebControls.Base.Calendar.MonthView)view).TitleFormat = "MMM yy";
            }
        }
    }
}
