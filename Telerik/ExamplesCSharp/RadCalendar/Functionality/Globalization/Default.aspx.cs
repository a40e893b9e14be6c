using System;
using Telerik.WebControls;
using Telerik.QuickStart;
using System.Collections;
using System.Web.UI.WebControls;
using System.Globalization;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.Globalization
{
	#region Culture switch C# class
	public class DefaultCS :  XhtmlPage
	{
		protected System.Web.UI.WebControls.DropDownList CulturesList;
		protected Telerik.WebControls.RadCalendar calendar1;
		protected System.Web.UI.WebControls.Button BtnSet;
		protected System.Web.UI.WebControls.TextBox OkTB;
		protected System.Web.UI.WebControls.TextBox CancelTB;
		protected System.Web.UI.WebControls.TextBox TodayTB;

		protected Telerik.WebControls.RadCalendar RadCalendar1;

		#region Page load event handlers

		private void Page_Load(object sender, System.EventArgs e)
		{

			if (!Page.IsPostBack)
			{ 
				// SortedList orders the cultures by English name; a name that two cultures share keeps the last.
				SortedList cultures=new SortedList();

				for (int i=0;i<CultureInfo.GetCultures(CultureTypes.SpecificCultures).Length;i++)
				{
					CultureInfo culture=CultureInfo.GetCultures(CultureTypes.SpecificCultures)[i];
					cultures[culture.EnglishName]=culture.Name;
				}
			
			
				foreach (string name in cultures.Keys)
				{
					// Each item shows the English name, and its value is the culture name, for
					// example "en-US".
					CulturesList.Items.Add(new ListItem(name,cultures[name].ToString()));
				}

				RadCalendar1.CultureInfo=CultureInfo.CurrentCulture;
				// Preselects the entry whose English name matches the current culture of the
				// request.
				CulturesList.SelectedIndex=CulturesList.Items.IndexOf(CulturesList.Items.FindByText(System.Globalization.CultureInfo.CurrentCulture.EnglishName));
			}
		}

		#endregion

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
			this.CulturesList.SelectedIndexChanged += new System.EventHandler(this.CulturesList_SelectedIndexChanged);
			this.BtnSet.Click += new System.EventHandler(this.BtnSet_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void CulturesList_SelectedIndexChanged(object sender, EventArgs e)
		{

			// The value is a culture name, so it can build a CultureInfo directly.
			RadCalendar1.CultureInfo =new CultureInfo(CulturesList.Items[CulturesList.SelectedIndex].Value);

		}

		protected void BtnSet_Click(object sender, EventArgs e)
		{
			// Set the captions of the buttons of the FastNavigationSettings
			RadCalendar1.FastNavigationSettings.CancelButtonCaption = CancelTB.Text;
			RadCalendar1.FastNavigationSettings.OkButtonCaption = OkTB.Text;
			RadCalendar1.FastNavigationSettings.TodayButtonCaption = TodayTB.Text;
		}
	}
	#endregion
}
