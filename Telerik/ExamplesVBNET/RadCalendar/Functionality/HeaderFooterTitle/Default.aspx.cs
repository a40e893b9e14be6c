using System;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.HeaderFooterTitle
{
	/// <summary>
	/// Code-behind for a page that sets the title format and navigation visibility from two
	/// drop-downs.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected Telerik.WebControls.RadCalendar RadCalendar1;
        protected System.Web.UI.WebControls.DropDownList DateFormat;
        protected System.Web.UI.WebControls.DropDownList SHowNavigation;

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

		/// <summary>
		/// Runs on every request, so both settings always follow the current drop-down choices.
		/// </summary>
		private void  Page_Load(System.Object sender, System.EventArgs e)
		{
            this.RadCalendar1.TitleFormat = DateFormat.Items[this.DateFormat.SelectedIndex].Value;
            // The navigation list values must be "true" or "false"; anything else makes
            // Boolean.Parse throw.
            this.RadCalendar1.EnableNavigation = Boolean.Parse(this.SHowNavigation.Items[this.SHowNavigation.SelectedIndex].Value);
        }
	}
}
