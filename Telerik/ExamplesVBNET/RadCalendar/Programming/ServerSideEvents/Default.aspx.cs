/*
 * Reports calendar server events in a label. The calendar property attaches NavigationChanged to
 * DefaultViewChanged and SelectedDateChange to SelectionChanged. Each handler replaces the label's
 * text, so when both fire in one request the label shows whichever ran last.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Programming.ServerSideEvents
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected virtual Telerik.WebControls.RadCalendar RadCalendar1
        {
            get
            {
                return _RadCalendar1;
            }

            // Synchronized setter. Both handlers are removed from the old calendar before both are
            // added to the new one, so each stays subscribed once.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_RadCalendar1 != null)
                {
                    _RadCalendar1.DefaultViewChanged -= new DefaultViewChangedEventHandler(this.NavigationChanged);
                    _RadCalendar1.SelectionChanged -= new SelectedDatesEventHandler(this.SelectedDateChange);
                }

                _RadCalendar1 = value;
                if (_RadCalendar1 != null)
                {
                    _RadCalendar1.DefaultViewChanged += new DefaultViewChangedEventHandler(this.NavigationChanged);
                    _RadCalendar1.SelectionChanged += new SelectedDatesEventHandler(this.SelectedDateChange);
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
        /// Rebuilds the text from scratch: a header, one line per selected date, then a footer.
        /// With no selected dates, only the header and the footer appear.
        /// </summary>
        private void SelectedDateChange(object sender, SelectedDatesEventArgs e)
        {
            this.Label1.Text = "Selected dates are:<br />";
            for (int i = 0; i < e.SelectedDates.Count; ++i)
            {
                // DateTime.ToString uses the current culture and includes the time part, e.g.
                // "6/1/2006 12:00:00 AM" under en-US. The "<br />" tags break lines because the
                // label's text is written into the page as markup.
                this.Label1.Text += e.SelectedDates[i].Date.ToString() + ",<br />";
            }
            this.Label1.Text += "<br /><br /><br />SelectionChanged event fired.";
        }

        private void NavigationChanged(object sender, DefaultViewChangedEventArgs e)
        {
            this.Label1.Text = "Default view changed to:<br />";
            // Appends the title content of the calendar's top view as it stands when the event
            // fires.
            this.Label1.Text += this.RadCalendar1.CalendarView.TitleContent;
            this.Label1.Text += "<br /><br /><br />DefaultViewChanged event fired.";
        }
    }
}
