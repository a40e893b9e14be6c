using System;
using System.Data;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.DateTimePicker.DataBinding
{
	public class DefaultCS :  XhtmlPage
	{
		protected System.Web.UI.WebControls.Repeater Repeater1;

		/// <summary>
		/// The table is rebuilt and rebound on every request, postbacks included, in the order the
		/// rows are added. The column is typed DateTime, so each row holds a real date and time.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			DataTable datasource = new System.Data.DataTable();
			datasource.Columns.Add("Dates",typeof(System.DateTime));
			
			DataRow newRow = datasource.NewRow();
			newRow["Dates"] = new DateTime( 1999 , 2 , 2,1,5,58 );
			datasource.Rows.Add(newRow);

			newRow = datasource.NewRow();
			newRow["Dates"] = new DateTime( 2001 , 4 , 3,11,25,21 );
			datasource.Rows.Add(newRow);

			newRow = datasource.NewRow();
			newRow["Dates"] = new DateTime( 2033 , 4 , 5 ,0,00,21);
			datasource.Rows.Add(newRow);

			newRow = datasource.NewRow();
			newRow["Dates"] = new DateTime( 2023 , 4 , 5 , 12,12,12) ;
			datasource.Rows.Add(newRow);

			newRow = datasource.NewRow();
			newRow["Dates"] = new DateTime( 2000 , 1 , 1 , 1,1,1);
			datasource.Rows.Add(newRow);

			this.Repeater1.DataSource = datasource;
			this.Repeater1.DataBind();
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
