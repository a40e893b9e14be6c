/*
 * Keeps a set of page controls and RadCalendar1 in step in both directions: on the first request
 * Page_Load calls UpdateControls to copy the calendar's options into the check boxes and
 * drop-down, and on postback each control's change handler copies its new value back onto the
 * calendar. Each control is reached through a property whose backing field holds the reference,
 * and the setter is where the change handler gets attached, so a control raises nothing here until
 * it is assigned through that property. The two show-header handlers also change the matching
 * selector option and check box. Every drop-down value is parsed as a MonthLayout name, both when
 * reading and when writing the layout.
 */
using System;
using Telerik.WebControls.Base.Calendar;
using Telerik.WebControls.Base.Calendar.Cells;
using Telerik.WebControls.Base.Calendar.Enumerations;

namespace Telerik.CalendarExamplesVBNET.Calendar.Examples.Functionality.MainAreaCustomization
{
	/// <summary>
	/// Code-behind for a page with check boxes and a drop-down that toggle the calendar's header,
	/// selector and layout options.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
	public class DefaultVB : Telerik.QuickStart.XhtmlPage
    {
        /// <summary>
        /// Wraps the row-selector check box; the getter returns the backing field as it is, so it
        /// is null until a control has been assigned.
        /// </summary>
        protected virtual System.Web.UI.WebControls.CheckBox chkUseRowHeadersAsSelectors
        {
            get
            {
                return this._chkUseRowHeadersAsSelectors;
            }

            // Each of these setters unhooks the handler from the old control and hooks it to the
            // new one, so reassigning a control never leaves a stale or duplicate subscription.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // On the first assignment the field is still null, so there is no old subscription
                // to remove.
                if (_chkUseRowHeadersAsSelectors != null)
                {
                    _chkUseRowHeadersAsSelectors.CheckedChanged -= new System.EventHandler(this.chkUseRowHeadersAsSelectors_CheckedChanged);
                }

                // Assigning null is allowed and simply leaves no control and no handler attached.
                _chkUseRowHeadersAsSelectors = value;
                if (_chkUseRowHeadersAsSelectors != null)
                {
                    _chkUseRowHeadersAsSelectors.CheckedChanged += new System.EventHandler(this.chkUseRowHeadersAsSelectors_CheckedChanged);
                }
            }
        }

        /// <summary>
        /// Its handler also writes chkUseRowHeadersAsSelectors, so that control must already be
        /// assigned before this check box raises a change.
        /// </summary>
        protected virtual System.Web.UI.WebControls.CheckBox chkShowRowHeaders
        {
            get
            {
                return this._chkShowRowHeaders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_chkShowRowHeaders != null)
                {
                    _chkShowRowHeaders.CheckedChanged -= new System.EventHandler(this.chkShowRowHeaders_CheckedChanged);
                }

                _chkShowRowHeaders = value;
                if (_chkShowRowHeaders != null)
                {
                    _chkShowRowHeaders.CheckedChanged += new System.EventHandler(this.chkShowRowHeaders_CheckedChanged);
                }
            }
        }
        
        /// <summary>
        /// The handler attached here turns the selected item's value into a MonthLayout and sets it
        /// on the calendar.
        /// </summary>
        protected virtual System.Web.UI.WebControls.DropDownList ddlMonthLayout
        {
            get
            {
                return this._ddlMonthLayout;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_ddlMonthLayout != null)
                {
                    _ddlMonthLayout.SelectedIndexChanged -= new System.EventHandler(this.ddlMonthLayout_SelectedIndexChanged);
                }

                _ddlMonthLayout = value;
                if (_ddlMonthLayout != null)
                {
                    _ddlMonthLayout.SelectedIndexChanged += new System.EventHandler(this.ddlMonthLayout_SelectedIndexChanged);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as the other control properties, wired to the view-selector handler.
        /// </summary>
        protected virtual System.Web.UI.WebControls.CheckBox chkEnableViewSelector
        {
            get
            {
                return this._chkEnableViewSelector;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_chkEnableViewSelector != null)
                {
                    _chkEnableViewSelector.CheckedChanged -= new System.EventHandler(this.chkEnableViewSelector_CheckedChanged);
                }

                _chkEnableViewSelector = value;
                if (_chkEnableViewSelector != null)
                {
                    _chkEnableViewSelector.CheckedChanged += new System.EventHandler(this.chkEnableViewSelector_CheckedChanged);
                }
            }
        }
        
        /// <summary>
        /// Its Checked and Enabled state can also be set by the column-header handler, not only by
        /// the user.
        /// </summary>
        protected virtual System.Web.UI.WebControls.CheckBox chkUseColumnHeadersAsSelectors
        {
            get
            {
                return this._chkUseColumnHeadersAsSelectors;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_chkUseColumnHeadersAsSelectors != null)
                {
                    _chkUseColumnHeadersAsSelectors.CheckedChanged -= new System.EventHandler(this.chkUseColumnHeadersAsSelectors_CheckedChanged);
                }

                _chkUseColumnHeadersAsSelectors = value;
                if (_chkUseColumnHeadersAsSelectors != null)
                {
                    _chkUseColumnHeadersAsSelectors.CheckedChanged += new System.EventHandler(this.chkUseColumnHeadersAsSelectors_CheckedChanged);
                }
            }
        }
        
        /// <summary>
        /// Its handler drives both the column-header option and the column-selector check box.
        /// </summary>
        protected virtual System.Web.UI.WebControls.CheckBox chkShowColumnHeaders
        {
            get
            {
                return this._chkShowColumnHeaders;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_chkShowColumnHeaders != null)
                {
                    _chkShowColumnHeaders.CheckedChanged -= new System.EventHandler(this.chkShowColumnHeaders_CheckedChanged);
                }

                _chkShowColumnHeaders = value;
                if (_chkShowColumnHeaders != null)
                {
                    _chkShowColumnHeaders.CheckedChanged += new System.EventHandler(this.chkShowColumnHeaders_CheckedChanged);
                }
            }
        }
        
        /// <summary>
        /// Backing fields for the control properties; code in this class should assign the
        /// properties rather than these fields, or the handler swap in the setters is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkUseRowHeadersAsSelectors")]
        private System.Web.UI.WebControls.CheckBox _chkUseRowHeadersAsSelectors;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkShowRowHeaders")]
        private System.Web.UI.WebControls.CheckBox _chkShowRowHeaders;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkUseColumnHeadersAsSelectors")]
        private System.Web.UI.WebControls.CheckBox _chkUseColumnHeadersAsSelectors;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkShowColumnHeaders")]
        private System.Web.UI.WebControls.CheckBox _chkShowColumnHeaders;
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkEnableViewSelector")]
        private System.Web.UI.WebControls.CheckBox _chkEnableViewSelector;
        /// <summary>
        /// This field belongs to the chkEnableMultiSelect property declared below.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("chkEnableMultiSelect")]
        private System.Web.UI.WebControls.CheckBox _chkEnableMultiSelect;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ddlMonthLayout")]
        private System.Web.UI.WebControls.DropDownList _ddlMonthLayout;

        /// <summary>
        /// Load is hooked in the constructor because InitializeComponent is empty; it is attached
        /// once per page instance.
        /// </summary>
        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Same unhook-then-hook setter, tied to the multi-select handler.
        /// </summary>
        protected virtual System.Web.UI.WebControls.CheckBox chkEnableMultiSelect
        {
            get
            {
                return this._chkEnableMultiSelect;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (_chkEnableMultiSelect != null)
                {
                    _chkEnableMultiSelect.CheckedChanged -= new System.EventHandler(this.chkEnableMultiSelect_CheckedChanged);
                }

                _chkEnableMultiSelect = value;
                if (_chkEnableMultiSelect != null)
                {
                    _chkEnableMultiSelect.CheckedChanged += new System.EventHandler(this.chkEnableMultiSelect_CheckedChanged);
                }
            }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent does nothing here, since all wiring happens in the constructor and
        /// the property setters.
        /// </summary>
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
        /// <summary>
        /// A plain field with no setter logic, since this page handles no calendar events; every
        /// handler and UpdateControls read it directly.
        /// </summary>
        protected Telerik.WebControls.RadCalendar RadCalendar1;

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            // The controls are only synchronized on first load; on postback they keep what the
            // user posted, and their change handlers push it to the calendar.
            if (!this.Page.IsPostBack)
            {
                // Must run before the user changes anything, so the first posted values are
                // compared against the calendar's real settings.
                UpdateControls();
            }
        }

        /// <summary>
        /// Updates the controls on the page to reflect the options of the calendar.
        /// </summary>
        public void UpdateControls()
        {
            // Setting Checked from code does not raise CheckedChanged, which ASP.NET fires only
            // from posted data, so copying here does not write back to the calendar.
            chkEnableMultiSelect.Checked = this.RadCalendar1.EnableMultiSelect;
            chkEnableViewSelector.Checked = this.RadCalendar1.EnableViewSelector;

            chkShowColumnHeaders.Checked = this.RadCalendar1.ShowColumnHeaders;
            chkUseColumnHeadersAsSelectors.Checked = this.RadCalendar1.UseColumnHeadersAsSelectors;

            chkShowRowHeaders.Checked = this.RadCalendar1.ShowRowHeaders;
            chkUseRowHeadersAsSelectors.Checked = this.RadCalendar1.UseRowHeadersAsSelectors;

            // Falls back to the first item when no drop-down value matches the calendar's current
            // layout.
            int selectedIndex = 0;
            // For example, with three items where only the second value names the calendar's
            // current layout, selectedIndex ends as 1 and the second item is selected.
            for (int i = 0; i < this.ddlMonthLayout.Items.Count; i++)
            {
                // Each item value must name a MonthLayout member; Enum.Parse throws on any other
                // text.
                MonthLayout layout = (MonthLayout)Enum.Parse(typeof(MonthLayout), ddlMonthLayout.Items[i].Value);
                if (layout == this.RadCalendar1.MonthLayout)
                {
                    // The loop runs to the end, so with duplicate values the last matching item
                    // wins.
                    selectedIndex = i;
                }
            }
            // Setting the index from code does not raise SelectedIndexChanged, so the calendar's
            // layout is not set again.
            ddlMonthLayout.SelectedIndex = selectedIndex;
        }

        #region Event Handling
        /// <summary>
        /// Each simple handler copies one check box state onto the calendar property of the same
        /// name; it runs only on a postback in which that box's posted state differs from its saved
        /// state.
        /// </summary>
        private void chkUseColumnHeadersAsSelectors_CheckedChanged(object sender, EventArgs e)
        {
            this.RadCalendar1.UseColumnHeadersAsSelectors = chkUseColumnHeadersAsSelectors.Checked;
        }

        private void chkUseRowHeadersAsSelectors_CheckedChanged(object sender, EventArgs e)
        {
            this.RadCalendar1.UseRowHeadersAsSelectors = chkUseRowHeadersAsSelectors.Checked;
        }

        private void chkEnableMultiSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.RadCalendar1.EnableMultiSelect = chkEnableMultiSelect.Checked;
        }

        /// <summary>
        /// Hiding column headers also turns off using them as selectors and disables that check
        /// box, since a hidden header cannot be clicked; showing them re-enables both.
        /// </summary>
        private void chkShowColumnHeaders_CheckedChanged(object sender, EventArgs e)
        {
            // One value drives four settings, so shown headers and their selector option always
            // end up on or off together.
            bool check = chkShowColumnHeaders.Checked;
            this.RadCalendar1.ShowColumnHeaders = check;
            this.RadCalendar1.UseColumnHeadersAsSelectors = check;
            // Changing Checked from code does not raise the selector box's own CheckedChanged,
            // which is why the calendar property is set directly on the line above.
            this.chkUseColumnHeadersAsSelectors.Checked = check;
            this.chkUseColumnHeadersAsSelectors.Enabled = check;
        }

        /// <summary>
        /// Same coupling for row headers: hiding them also switches off and disables their selector
        /// option.
        /// </summary>
        private void chkShowRowHeaders_CheckedChanged(object sender, EventArgs e)
        {
            // For example, unchecking the box gives false, which hides row headers, stops them
            // selecting, clears the selector box and disables it.
            bool check = chkShowRowHeaders.Checked;
            this.RadCalendar1.ShowRowHeaders = check;
            this.RadCalendar1.UseRowHeadersAsSelectors = check;
            this.chkUseRowHeadersAsSelectors.Checked = check;
            this.chkUseRowHeadersAsSelectors.Enabled = check;
        }

        /// <summary>
        /// No other option depends on this one, so only the calendar property changes.
        /// </summary>
        private void chkEnableViewSelector_CheckedChanged(object sender, EventArgs e)
        {
            this.RadCalendar1.EnableViewSelector = chkEnableViewSelector.Checked;
        }

        /// <summary>
        /// For example, choosing the item at index 2 parses Items[2].Value and assigns that
        /// MonthLayout to the calendar.
        /// </summary>
        private void ddlMonthLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value must name a MonthLayout member or Enum.Parse throws.
            this.RadCalendar1.MonthLayout = (MonthLayout)Enum.Parse(typeof(MonthLayout), ddlMonthLayout.Items[ddlMonthLayout.SelectedIndex].Value);
        }
        #endregion
    }
}
