/*
 * Lets a check box decide whether a calendar can be navigated. The check box property attaches the
 * CheckedChanged handler to whichever check box is assigned. The handler switches the calendar's
 * ordinary navigation and its month/year fast navigation together, so after each change the two
 * flags match.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.ExamplesVBNET.RadCalendar.Functionality.ReadOnly
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        protected Telerik.WebControls.RadCalendar RadCalendar1;

        protected virtual System.Web.UI.WebControls.CheckBox EnableNavigationCheckBox
        {
            get
            {
                return this._EnableNavigationCheckBox;
            }

            // Synchronized setter. The handler is detached from the previous check box before it
            // is attached to the new one, which keeps exactly one subscription.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_EnableNavigationCheckBox != null)
                {
                    _EnableNavigationCheckBox.CheckedChanged -= new System.EventHandler(this.EnableNavigationCheckBox_CheckedChanged);
                }

                _EnableNavigationCheckBox = value;
                if (_EnableNavigationCheckBox != null)
                {
                    _EnableNavigationCheckBox.CheckedChanged += new System.EventHandler(this.EnableNavigationCheckBox_CheckedChanged);
                }
            }
        }

        /// <summary>
        /// Backing store for EnableNavigationCheckBox. Assigning it directly would bypass the event
        /// wiring in the property setter.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("EnableNavigationCheckBox")]
        private System.Web.UI.WebControls.CheckBox _EnableNavigationCheckBox;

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
			// Put user code to initialize the page here
		}

        /// <summary>
        /// Both branches set the same two flags to the check box state. Checked turns navigation
        /// and month/year fast navigation on, and unchecked turns both off.
        /// </summary>
        private void EnableNavigationCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EnableNavigationCheckBox.Checked)
            {
                this.RadCalendar1.EnableNavigation = true;
                this.RadCalendar1.EnableMonthYearFastNavigation = true;
            }
            else
            {
                this.RadCalendar1.EnableNavigation = false;
                this.RadCalendar1.EnableMonthYearFastNavigation = false;
            }
        }
    }
}
