/*
 * Adds a client-side Clear control to each of two date pickers once the picker's child controls
 * exist. The first picker gets a hyperlink and the second a button. Each one calls Clear on the
 * picker's client object.
 */
using System;
using Telerik.QuickStart;
using Telerik.WebControls;
using System.Web.UI.WebControls;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.Custyomization
{
    public class DefaultCS : XhtmlPage
    {

        protected Telerik.WebControls.RadDatePicker RadDatepicker1;
        protected Telerik.WebControls.RadDatePicker RadDatepicker2;

        private void Page_Load(object sender, System.EventArgs e)
        {
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            this.RadDatepicker1.ChildrenCreated += new System.EventHandler(this.RadDatepicker1_ChildrenCreated);
            this.RadDatepicker2.ChildrenCreated += new System.EventHandler(this.RadDatepicker2_ChildrenCreated);
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void RadDatepicker1_ChildrenCreated(object sender, EventArgs e)
        {
            RadDatePicker picker = (RadDatePicker)sender;
            HyperLink link = new HyperLink();
            // The script reaches the client object as window.<ClientID>, so the link depends on
            // the picker's rendered client ID.
            link.NavigateUrl = string.Format("javascript:window.{0}.Clear()", picker.ClientID);
            link.Text = "Clear";
            picker.Controls.Add(link);
        }
        private void RadDatepicker2_ChildrenCreated(object sender, EventArgs e)
        {
            RadDatePicker picker = (RadDatePicker)sender;
            Button button = new Button();
            // "return false" cancels the button's normal form submit, so the click clears the
            // picker without a postback.
            button.Attributes["onclick"] = string.Format("window.{0}.Clear(); return false;",picker.ClientID);
            button.Text = "Clear";
            picker.Controls.Add(button);
        }
    }
}
