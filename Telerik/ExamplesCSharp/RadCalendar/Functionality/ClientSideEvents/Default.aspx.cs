using System;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.ClientSideEvents
{
	public class DefaultCS :  XhtmlPage
	{

		protected Telerik.WebControls.RadDatePicker RadDatePicker1;
		protected Telerik.WebControls.RadDatePicker RadDatePicker2;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Today is set only on the first request. A postback therefore does not overwrite the
            // picker's date with today.
            if (!Page.IsPostBack)
            {
                
                RadDatePicker1.SelectedDate = DateTime.Today;
              
            }
		}


	    /// <summary>
	    /// Load handlers are wired here, during Init, which comes before Load.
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
