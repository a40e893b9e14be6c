using System;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.QuickStart;

namespace Telerik.CalendarExamplesCS.Design.Styles
{
	#region RadCalendar DefaultStylesCS C# class

	/// <summary>
	/// Only an empty Page_Load is wired. RadCalendar1 keeps whatever styling it is declared with.
	/// </summary>
	public class DefaultCS :  XhtmlPage
	{

		protected Telerik.WebControls.RadCalendar RadCalendar1;

		#region General Methods 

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

        #endregion
    }
	#endregion
}
