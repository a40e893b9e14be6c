/*
 * This page shows a grid of dates kept in view state, so edits survive postbacks. Setting RadGrid1
 * moves the three event handlers from the old grid to the new one. CreateColumnEditor gives the
 * "Date" column a date-picker editor, and UpdateCommand reads that editor back into the array.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
 
namespace DatePickerColumnEditor{
	public class WebForm1 : System.Web.UI.Page
	{
		private Telerik.WebControls.RadGrid _RadGrid1;
		private object designerPlaceholderDeclaration;
		
		public WebForm1()
		{
			Init += new EventHandler(Page_Init);
			Load += new EventHandler(Page_Load);
		}
         
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{    	
		}
		#endregion
         
		protected virtual Telerik.WebControls.RadGrid RadGrid1
		{
			get
			{
				return _RadGrid1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Detaching from the old grid first stops its events from still calling this
				// page's handlers.
				if (_RadGrid1 != null)
				{
					_RadGrid1.NeedDataSource -= new Telerik.WebControls.GridNeedDataSourceEventHandler(RadGrid1_NeedDataSource);
					_RadGrid1.UpdateCommand -= new Telerik.WebControls.GridCommandEventHandler(RadGrid1_UpdateCommand);
					_RadGrid1.CreateColumnEditor -= new Telerik.WebControls.GridCreateColumnEditorEventHandler(RadGrid1_CreateColumnEditor);
				}
				_RadGrid1 = value;
				if (_RadGrid1 != null)
				{
					_RadGrid1.NeedDataSource += new Telerik.WebControls.GridNeedDataSourceEventHandler(RadGrid1_NeedDataSource);
					_RadGrid1.UpdateCommand += new Telerik.WebControls.GridCommandEventHandler(RadGrid1_UpdateCommand);
					_RadGrid1.CreateColumnEditor += new Telerik.WebControls.GridCreateColumnEditorEventHandler(RadGrid1_CreateColumnEditor);
				}
			}
		}
   
		private void Page_Init(object sender, System.EventArgs e)
		{               
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();         
		}
   
		private void Page_Load(object sender, System.EventArgs e)
		{
		}
      
		//Here is the RadGrid Code
     
		private void RadGrid1_NeedDataSource(object source, Telerik.WebControls.GridNeedDataSourceEventArgs e)
		{
			// The grid binds to the view-state array, so it shows the edits that UpdateCommand
			// wrote there.
			RadGrid1.DataSource = Dates;
		}
   
		public object[] Dates
		{
			get {
				// On the first request view state has no array, so three dates are created and
				// stored; later postbacks read the stored array.
				if(ViewState["Dates"] == null)
				{
					ViewState["Dates"] = new object[]{
						new DateTime(2006, 1, 1),
						new DateTime(2006, 1, 2),
						new DateTime(2006, 1, 3)};
				}
				return (object[])ViewState["Dates"];
			}
			set {
				ViewState["Dates"] = value;
			}
		}
         
		private void RadGrid1_CreateColumnEditor(object sender, Telerik.WebControls.GridCreateColumnEditorEventArgs e)
		{
			if (e.Column is Telerik.WebControls.GridBoundColumn)
			{
				// Only a bound column whose UniqueName is "Date" gets the picker; other columns
				// leave e.ColumnEditor unchanged.
				if (e.Column.UniqueName == "Date")
				{
					e.ColumnEditor = new RadDatePickerEditor();
				}
			}
		}
   
		private void RadGrid1_UpdateCommand(object source, Telerik.WebControls.GridCommandEventArgs e)
		{
			// Both casts assume the Date column is bound and uses the editor set in
			// CreateColumnEditor; otherwise they throw InvalidCastException.
			Telerik.WebControls.GridBoundColumn column = (Telerik.WebControls.GridBoundColumn)e.Item.OwnerTableView.GetColumn("Date");
			RadDatePickerEditor editor = (RadDatePickerEditor)column.ColumnEditor;
			// Parse reads the editor's Text, which comes from the picker's SelectedDate. The Text is
			// empty when the date was cleared, and the row then holds no date.
			object modifiedDate = editor.Text.Length == 0 ? (object)DBNull.Value : DateTime.Parse(editor.Text);
			// Dates returns the stored array itself, so writing one element updates view state
			// without the setter. For example, editing the second row writes Dates[1].
			Dates[e.Item.DataSetIndex] = modifiedDate;
		}
	}
}
