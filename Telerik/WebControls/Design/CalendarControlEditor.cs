/*
 * Design-time drop-down editor that sets a property to the ID of a calendar control. EditValue
 * gets the Windows Forms editor service from the provider and fills a borderless list box with the
 * IDs of sibling controls whose type name contains "RadCalendar". It then shows the list as a
 * drop-down. Picking an item runs the change handler, which closes the drop-down so EditValue can
 * return the picked ID. The service is kept in a field because that handler needs it. GetEditStyle
 * reports DropDown, so the designer opens this editor as a drop-down.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

namespace Telerik.WebControls.Design
{
    /// <summary>
    /// Provides a drop-down list of the calendar controls in the edited control's naming container.
    /// </summary>
    internal class CalendarControlEditor : UITypeEditor
    {
        #region Private members
        private System.Windows.Forms.ListBox calendarList;
        /// <summary>
        /// Replaced on each EditValue call that passes the first check, and null if the provider
        /// has no such service; the handler then does nothing.
        /// </summary>
        private IWindowsFormsEditorService editorService = null;
        #endregion

        #region Constructor
        public CalendarControlEditor() :
            base()
        {
        }
        #endregion

        #region EditValue(ITypeDescriptorContext, IServiceProvider, object)
        public override object EditValue(ITypeDescriptorContext context,
            IServiceProvider provider, object value)
        {
            // Without an instance or provider there is nowhere to look for calendars, so the
            // incoming value is returned unchanged.
            if (context != null && context.Instance != null && provider != null)
            {
                editorService = provider.GetService(
                    typeof(IWindowsFormsEditorService)) as
                    IWindowsFormsEditorService;

                if (editorService != null)
                {
                    // A new list is built on every call, so IDs added or removed since the last
                    // edit are reflected.
                    calendarList = new ListBox();
                    calendarList.BorderStyle = BorderStyle.None;
                    calendarList.SelectedIndexChanged +=
                        new EventHandler(calendarList_SelectedIndexChanged);

                    // Only direct children of the naming container are listed, with type names
                    // containing "RadCalendar".
                    foreach (System.Web.UI.Control control in ((System.Web.UI.Control)context.Instance).NamingContainer.Controls)
                        if (control.GetType().FullName.IndexOf("RadCalendar") >= 0)
                            calendarList.Items.Add(control.ID);

                    // Blocks until the drop-down closes; picking an item closes it through the
                    // change handler.
                    editorService.DropDownControl(calendarList);

                    // With nothing picked, the original value is kept.
                    if (calendarList.SelectedIndex != -1)
                        return calendarList.SelectedItem;
                }
            }
            return value;
        }
        #endregion

        #region GetEditStyle(ITypeDescriptorContext)
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
        #endregion

        #region calendarList_SelectedIndexChanged(object, EventArgs)
        private void calendarList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (editorService != null)
            {
                editorService.CloseDropDown();
            }
        }
        #endregion
    }
}
