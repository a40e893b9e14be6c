/*
 * Lists the calendar's skin folders as radio buttons and applies the chosen skin to the calendar.
 * On the first request, Page_Load fills the list from the subfolders of the skins path and selects
 * the current skin. The selection handler sets the calendar's Skin from the chosen item's value.
 * Before rendering, each item's text is replaced by a thumbnail image followed by its name.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Web.UI.WebControls;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.Skins
{
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
	{
		[AccessedThroughProperty("RadioButtonList1")]
		private System.Web.UI.WebControls.RadioButtonList _RadioButtonList1;
		protected Telerik.WebControls.RadCalendar RadCalendar1;

		public DefaultVB()
		{
			this.PreRender += new EventHandler(Page_PreRender);
			this.Load += new EventHandler(Page_Load);
		}

		protected virtual System.Web.UI.WebControls.RadioButtonList RadioButtonList1
		{
			get
			{
				return _RadioButtonList1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_RadioButtonList1 != null)
				{
					_RadioButtonList1.SelectedIndexChanged -= new EventHandler(this.RadioButtonList1_SelectedIndexChanged);
				}
				_RadioButtonList1 = value;
				if (_RadioButtonList1 != null)
				{
					_RadioButtonList1.SelectedIndexChanged += new EventHandler(this.RadioButtonList1_SelectedIndexChanged);
				}
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!Page.IsPostBack)
			{
				// SkinsPath is mapped to a folder on the server, and each subfolder found there
				// becomes one list item.
				string directoryPath = Server.MapPath(RadCalendar1.SkinsPath);

				DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);
				System.Collections.ArrayList skinsList = new System.Collections.ArrayList();
				foreach (DirectoryInfo skinDirectory in directoryInfo.GetDirectories())
				{
					skinsList.Add(skinDirectory);
				}
				RadioButtonList1.DataSource = skinsList;
				RadioButtonList1.DataBind();

				// FindByValue returns null when no folder matches the calendar's current skin, and
				// the next line then throws.
				ListItem selectedItem = RadioButtonList1.Items.FindByValue(RadCalendar1.Skin);
				selectedItem.Selected = true;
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

		protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The item's Value is used as the skin name.
			RadCalendar1.Skin = this.RadioButtonList1.Items[RadioButtonList1.SelectedIndex].Value;
		}

		private void Page_PreRender(object sender, EventArgs e)
		{
			foreach (ListItem item in RadioButtonList1.Items)
			{
				// For the value "Sunny" the item shows thumbnails/Sunny.gif followed by "Sunny".
				// Clicking the image clicks its parent element.
				item.Text = string.Format("<img src='thumbnails/{0}.gif' alt='thumbnail' onclick='this.parentNode.click();'/> {0}", item.Value);
			}
		}
	}
}
