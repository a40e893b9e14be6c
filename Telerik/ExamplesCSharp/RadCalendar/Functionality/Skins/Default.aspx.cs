/*
 * Lets the user switch the calendar's skin with a radio list built from the skin folders on disk.
 * On the first request Page_Load adds one item for each subdirectory of the calendar's skins path
 * and selects the current skin. A selection change sets the skin. Before rendering, each item's
 * text is rewritten to show a thumbnail.
 */
using System;
using System.Collections;
using System.IO;
using System.Web.UI.WebControls;

using Telerik.WebControls;
using Telerik.QuickStart;

namespace Telerik.ExamplesCSharp.RadCalendar.Functionality.Skins
{
    public class DefaultCS :  XhtmlPage
    {

        protected Telerik.WebControls.RadCalendar RadCalendar1;
        protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // SkinsPath is a virtual path; MapPath turns it into a physical folder that can be
                // listed.
                string skinsPath = Server.MapPath(RadCalendar1.SkinsPath);
                DirectoryInfo skinsDirectory = new DirectoryInfo(skinsPath);

                ArrayList skinsList = new ArrayList();
                foreach (DirectoryInfo skinDirectory in skinsDirectory.GetDirectories())
                    skinsList.Add(skinDirectory);

                RadioButtonList1.DataSource = skinsList;
                RadioButtonList1.DataBind();

                // An item matches only if its value equals the Skin string, so folder names and
                // skin names must agree.
                ListItem currentSkinItem = RadioButtonList1.Items.FindByValue(RadCalendar1.Skin);
                currentSkinItem.Selected = true;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            this.RadioButtonList1.SelectedIndexChanged += new System.EventHandler(this.RadioButtonList1_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.Page_Load);
            this.PreRender += new System.EventHandler(this.Page_PreRender);

        }

        protected void RadioButtonList1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            RadCalendar1.Skin = RadioButtonList1.Items[RadioButtonList1.SelectedIndex].Value;
        }

        /// <summary>
        /// Runs on every request after the event handlers. For example, an item with value "Sunny"
        /// shows thumbnails/Sunny.gif followed by "Sunny". A click on the image is passed to its
        /// parent element.
        /// </summary>
        private void Page_PreRender(object sender, EventArgs e)
        {
            foreach (ListItem skinItem in RadioButtonList1.Items)
                skinItem.Text = String.Format("<img src='thumbnails/{0}.gif' alt='thumbnail' onclick='this.parentNode.click();'/> {0}", skinItem.Value);
        }
    }
}
