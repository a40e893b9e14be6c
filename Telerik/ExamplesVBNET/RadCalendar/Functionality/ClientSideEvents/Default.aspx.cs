/*
 * Page class for a client-side events example with two date pickers. Its only server step gives
 * the first picker today's date on the first request.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.ClientSideEvents
{
    public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected Telerik.WebControls.RadDatePicker RadDatePicker1;
        protected Telerik.WebControls.RadDatePicker RadDatePicker2;

        public DefaultVB()
        {
            this.Load += new EventHandler(Page_Load);
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            // Setting the date only on the first request lets a postback keep the date the user
            // picked instead of resetting it to today.
            if (!this.Page.IsPostBack)
            {
                RadDatePicker1.SelectedDate = DateTime.Today;
            }
        }

        protected override void OnInit(System.EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
    }
}
