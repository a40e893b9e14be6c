/*
 * On every request, builds a one-column table of five fixed DateTime values and binds it to a
 * repeater.
 */
using System;
using System.Data;

namespace Telerik.ExamplesVBNET.RadCalendar.DateTimePicker.DataBinding
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		protected System.Web.UI.WebControls.Repeater Repeater1;

		public DefaultVB()
		{
			this.Load += new EventHandler(Page_Load);
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			DataTable dt = new DataTable();
			// The column is typed as DateTime, so each repeater item gets a DateTime rather than
			// text.
			dt.Columns.Add("Dates", typeof(DateTime));
			DataRow row;

			row = dt.NewRow();
			row["Dates"] = new DateTime(1999, 2, 2, 1, 5, 58);
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Dates"] = new DateTime(2001, 4, 3, 11, 25, 21);
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Dates"] = new DateTime(2033, 4, 5, 0, 0, 21);
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Dates"] = new DateTime(2023, 4, 5, 12, 12, 12);
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Dates"] = new DateTime(2000, 1, 1, 1, 1, 1);
			dt.Rows.Add(row);

			// Binding runs on postbacks too, so the repeater items are rebuilt from these fixed
			// rows each time.
			Repeater1.DataSource = dt;
			Repeater1.DataBind();
		}

		protected override void OnInit(System.EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}
	}
}
