/*
 * Page class for a date picker client-side API example; it declares the picker field and adds no
 * server logic, because Page_Load and InitializeComponent are empty.
 */
using System;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.ClientAPI
{
    public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected Telerik.WebControls.RadDatePicker RadDatePicker1;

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
    }
}
