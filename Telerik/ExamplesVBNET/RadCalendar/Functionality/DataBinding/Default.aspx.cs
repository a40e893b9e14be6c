/*
 * Shows a grid of dates that can be edited with a date picker, keeping the rows in session state.
 * Page_Load binds the grid only on the first request. The edit, cancel and update handlers change
 * EditItemIndex and then call RebindGrid, which binds the grid again to the same session table.
 * The DataGrid1 setter attaches all three command handlers. Updates write into the stored table,
 * so edits last across postbacks for the session.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Web.UI.WebControls;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.DataBinding
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		[AccessedThroughProperty("DataGrid1")]
		private System.Web.UI.WebControls.DataGrid _DataGrid1;

		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			// On postbacks the grid is rebuilt from view state, and a handler rebinds it only
			// after a command changes it.
			if (!Page.IsPostBack)
			{
				this.RebindGrid();
			}
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}

		private void DataGrid1_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// Puts the clicked row into edit mode. Rebinding is needed so the row is shown with
			// its edit template.
			this.DataGrid1.EditItemIndex = e.Item.ItemIndex;
			this.RebindGrid();
		}

		private void RebindGrid()
		{
			this.DataGrid1.DataSource = this.DataSource;
			this.DataGrid1.DataBind();
		}

		private void DataGrid1_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			// An EditItemIndex of -1 means no row is being edited.
			this.DataGrid1.EditItemIndex = -1;
			this.RebindGrid();
		}

		protected virtual System.Web.UI.WebControls.DataGrid DataGrid1
		{
			get
			{
				return _DataGrid1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_DataGrid1 != null)
				{
					_DataGrid1.UpdateCommand -= new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
					_DataGrid1.CancelCommand -= new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
					_DataGrid1.EditCommand -= new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
				}
				_DataGrid1 = value;
				if (_DataGrid1 != null)
				{
					_DataGrid1.UpdateCommand += new DataGridCommandEventHandler(this.DataGrid1_UpdateCommand);
					_DataGrid1.CancelCommand += new DataGridCommandEventHandler(this.DataGrid1_CancelCommand);
					_DataGrid1.EditCommand += new DataGridCommandEventHandler(this.DataGrid1_EditCommand);
				}
			}
		}

#region SAMPLE DATA

		private DataTable DataSource
		{
			get
			{
				// The session key includes the page path, so each page using this code keeps its
				// own table.
				if (Session[Request.CurrentExecutionFilePath + "Dates"] == null)
				{
					DataTable table = new DataTable("Events");
					// The column is added without a type, so it is a string column and the dates
					// are stored as text.
					table.Columns.Add("Dates");
					table.Rows.Add(new object[] { new DateTime(2006, 3, 10) });
					table.Rows.Add(new object[] { new DateTime(2006, 3, 15) });
					// The third and fourth rows hold no date, one from null and one from
					// DBNull.Value.
					table.Rows.Add(new object[] { null });
					table.Rows.Add(new object[] { DBNull.Value });
					table.Rows.Add(new object[] { new DateTime(2006, 4, 1) });
					Session[Request.CurrentExecutionFilePath + "Dates"] = table;
				}
				// The same session table is returned each time, so changes written in the update
				// handler stay there.
				return (DataTable)Session[Request.CurrentExecutionFilePath + "Dates"];
			}
		}
#endregion

		private void DataGrid1_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			Telerik.WebControls.RadDatePicker raddatePicker = (Telerik.WebControls.RadDatePicker)e.Item.FindControl("picker1");
			// DbSelectedDate is an object, so an empty picker can be written back as an empty
			// cell.
			// DataSetIndex gives the row in the source table, not the position on the current
			// page.
			this.DataSource.Rows[e.Item.DataSetIndex]["Dates"] = raddatePicker.DbSelectedDate;
			// After saving, the row leaves edit mode and the grid is rebound to show the stored
			// value.
			this.DataGrid1.EditItemIndex = -1;
			this.RebindGrid();
		}
	}
}
