using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.Overview
{
	/// <summary>
	/// This class only wires an empty Page_Load. RadTimePicker1 gets no server-side setup.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{

		protected Telerik.WebControls.RadTimePicker RadTimePicker1;

		private void Page_Load(object sender, System.EventArgs e)
		{

		}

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
