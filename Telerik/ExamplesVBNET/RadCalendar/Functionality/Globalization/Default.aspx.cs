/*
 * Lets the user switch a calendar's culture and its fast-navigation button captions. On the first
 * request Page_Load fills the culture drop-down with every specific culture, sorted by English
 * name, and aligns both the calendar and the list with the current culture. Later, picking another
 * item builds a CultureInfo from that item's value and hands it to the calendar. A separate button
 * copies three text boxes into the fast-navigation captions. The drop-down and the button are held
 * through properties whose setters attach the page's handlers, so the handlers follow whichever
 * control instance is assigned.
 */
using System;
using System.Collections;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;
using System.Globalization;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.Globalization
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected Telerik.WebControls.RadCalendar calendar1;
        protected System.Web.UI.WebControls.TextBox OkTB;
        protected System.Web.UI.WebControls.TextBox CancelTB;
        protected System.Web.UI.WebControls.TextBox TodayTB;
        protected Telerik.WebControls.RadCalendar RadCalendar1;
        protected virtual System.Web.UI.WebControls.DropDownList CulturesList
        {
            get
            {
                return this._CulturesList;
            }

            // Synchronized locks on the page instance while the setter runs. The handler is
            // detached from the old list before it is attached to the new one, so it stays
            // subscribed to one list, once.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_CulturesList != null)
                {
                    _CulturesList.SelectedIndexChanged -= new System.EventHandler(this.CulturesList_SelectedIndexChanged);
                }

                _CulturesList = value;
                if (_CulturesList != null)
                {
                    _CulturesList.SelectedIndexChanged += new System.EventHandler(this.CulturesList_SelectedIndexChanged);
                }
            }
        }

        /// <summary>
        /// Marks this field as the storage behind CulturesList. Assign the property rather than the
        /// field, or the event wiring in the setter is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("CulturesList")]
        private System.Web.UI.WebControls.DropDownList _CulturesList;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            this.InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

		private void  Page_Load(System.Object sender, System.EventArgs e)
		{
            // Only the first request builds the list and sets the starting culture. Postbacks skip
            // this block, so the user's selection is not reset here.
            if (!this.Page.IsPostBack)
            {
                CultureInfo cultureInfo;
                SortedList cultures = new SortedList();

                for (int i = 0; i < CultureInfo.GetCultures(CultureTypes.SpecificCultures).Length; i++)
                {
                    cultureInfo = CultureInfo.GetCultures(CultureTypes.SpecificCultures)[i];
                    // SortedList keeps entries ordered by English name; of two cultures that share that
                    // name, the last is kept.
                    cultures[cultureInfo.EnglishName] = cultureInfo.Name;
                }

                foreach(object key in cultures.Keys)
                {
                    // Each item shows the English name and carries the culture name as its value,
                    // e.g. the text "French (France)" with the value "fr-FR".
                    this.CulturesList.Items.Add(new System.Web.UI.WebControls.ListItem(key.ToString(), cultures[key].ToString()));
                }

                this.RadCalendar1.CultureInfo = CultureInfo.CurrentCulture;
                // Selects the item whose text equals the current culture's English name.
                // FindByText returns null when no item has that text.
                this.CulturesList.SelectedIndex = this.CulturesList.Items.IndexOf(this.CulturesList.Items.FindByText(CultureInfo.CurrentCulture.EnglishName));
            }
        }
		#region Event Handling
		private void CulturesList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The stored value is a specific culture name such as "fr-FR", which the CultureInfo
            // constructor accepts.
            this.RadCalendar1.CultureInfo = new CultureInfo(this.CulturesList.Items[this.CulturesList.SelectedIndex].Value);
		}
		#endregion

        protected void BtnSet_Click(object sender, System.EventArgs e)
        {
            // The captions are copied exactly as typed, empty text included.
            RadCalendar1.FastNavigationSettings.CancelButtonCaption = CancelTB.Text;
            RadCalendar1.FastNavigationSettings.OkButtonCaption = OkTB.Text;
            RadCalendar1.FastNavigationSettings.TodayButtonCaption = TodayTB.Text;
        }

        protected virtual System.Web.UI.WebControls.Button BtnSet
        {
            get
            {
                return this._BtnSet;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_BtnSet != null)
                {
                    _BtnSet.Click -= new System.EventHandler(this.BtnSet_Click);
                }

                _BtnSet = value;
                if (_BtnSet != null)
                {
                    _BtnSet.Click += new System.EventHandler(this.BtnSet_Click);
                }
            }
        }
        [System.Runtime.CompilerServices.AccessedThroughProperty("BtnSet")]
        private System.Web.UI.WebControls.Button _BtnSet;
    }
}
