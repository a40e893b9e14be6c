using System;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Enumerations;
using Telerik.WebControls.Base.Calendar.Events;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Programming.ClientSideEvents
{
	/// <summary>
	/// Client-side events are wired up in markup; the server class adds nothing beyond the base
	/// page.
	/// </summary>
	public class DefaultCS : XhtmlPage
	{
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Page_Load is attached in InitializeComponent, which runs before base.OnInit.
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
		
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
	}
}
