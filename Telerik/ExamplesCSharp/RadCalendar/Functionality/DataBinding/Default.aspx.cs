/*
 * Shows a list of dates in an editable DataGrid and keeps the table in session state. The
 * DataSource property builds a five-row table the first time it is read in a session for this
 * page. The Edit and Cancel handlers set EditItemIndex and rebind. The Update handler first writes
 * the picker's value into the session table.
 */
using System;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.DataBinding
{
	public class DefaultCS :  XhtmlPage
	{
	
		protected System.Web.UI.WebControls.DataGrid DataGrid1;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Binds only on the first request. On postbacks the grid restores itself from view
            // state, and each command handler rebinds after a change.
            if (!Page.IsPostBack)
                RebindGrid();
		}
		
        private DataTable DataSource
        {
            get
            {
                // The key joins the page path with "Dates", so other pages in the same session
                // keep separate tables.
                if (Session[Request.CurrentExecutionFilePath + "Dates"] == null)
                {
                    DataTable table = new DataTable("Events");
                    table.Columns.Add("Dates");
                    table.Rows.Add(new DateTime(2006, 3, 10));
                    table.Rows.Add(new DateTime(2006, 3, 15));
                    // These two rows hold no date and show how empty values are displayed and
                    // edited.
                    table.Rows.Add(new object[] { null });
                    table.Rows.Add(DBNull.Value);
                    table.Rows.Add(new DateTime(2006, 4, 1));

                    Session[Request.CurrentExecutionFilePath + "Dates"] = table;
                }
                return (DataTable)Session[Request.CurrentExecutionFilePath + "Dates"];
            }
        }
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
			this.DataGrid1.CancelCommand +=new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
            this.DataGrid1.EditCommand+= new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
            this.DataGrid1.UpdateCommand+= new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

        private void DataGrid1_EditCommand(object source, DataGridCommandEventArgs e)
        {
            DataGrid1.EditItemIndex = e.Item.ItemIndex;
            RebindGrid();
        }

        private void RebindGrid()
        {
            DataGrid1.DataSource = this.DataSource;
            DataGrid1.DataBind();
        }

        private void DataGrid1_CancelCommand(object source, DataGridCommandEventArgs e)
        {
            // -1 means no row is in edit mode.
            DataGrid1.EditItemIndex = -1;
            RebindGrid();
        }

        private void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e) {
            // The edit template must contain a control with ID "picker1".
            Telerik.WebControls.RadDatePicker rdp=(Telerik.WebControls.RadDatePicker)e.Item.FindControl("picker1");
            // DataSetIndex is the row's position in the data source, which is what indexes the
            // session table.
            this.DataSource.Rows[e.Item.DataSetIndex]["Dates"]=rdp.DbSelectedDate;
            DataGrid1.EditItemIndex = -1;
            RebindGrid();
        }

    }
}
