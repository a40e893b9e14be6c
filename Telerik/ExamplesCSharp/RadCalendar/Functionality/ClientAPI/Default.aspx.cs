using System;
using Telerik.QuickStart;
using Telerik.WebControls;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.ClientAPI
{
	/// <summary>
	/// Page_Load is empty, so this class only wires the Load event. RadDatePicker1 gets no
	/// server-side setup.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{
	
		protected Telerik.WebControls.RadDatePicker RadDatePicker1;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}


	    /// <summary>
	    /// InitializeComponent runs before base.OnInit, so Page_Load is attached before the page
	    /// raises Load.
	    /// </summary>
	    protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);

		}
	}
}
