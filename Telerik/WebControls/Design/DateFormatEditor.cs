using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

#region Usings
using System.Windows.Forms.Design;
#endregion

namespace Telerik.WebControls.Design
{
    /// <summary>
    /// Provides UI editor for selecting the date format of a
    /// <see cref="RadDateInput"/> control.
    /// </summary>
    internal class DateFormatEditor : UITypeEditor
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance of the <b>DateFormatEditor</b> class.
        /// </summary>
        public DateFormatEditor()
        {
        }
        #endregion

        #region Methods
        internal static string EditDateFormat(RadDateInput radDateInput)
        {
            // The dialog is disposed whether or not it returned OK.
            using(DateFormatDialog dialog = new DateFormatDialog(radDateInput))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Pick up modified value.
                    return dialog.DateFormat;
                }
            }

            // On cancel the control's current format is kept; without a control, null.
            return radDateInput == null ? null : radDateInput.DateFormat;
        }

        /// <summary>
        /// Handles the UI editing of the specified value through the UI provided by this type.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="provider">An <see cref="IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">The date format string to edit.</param>
        /// <returns>
        /// The edited date format string.
        /// </returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null && provider != null)
            {
                // If the edited instance is not a RadDateInput, null is passed on to the dialog,
                // and a cancel there leaves the value unchanged.
                return EditDateFormat(context.Instance as RadDateInput) ?? value;
            }

            // Without a designer context or provider the value is returned unchanged.
            return value;
        }

        /// <summary>
        /// Gets the editing style of the Edit method.
        /// </summary>
        /// <param name="context">An <see cref="ITypeDescriptorContext"/> object that can be used to gain additional context information.</param>
        /// <returns>
        /// The <see cref="UITypeEditorEditStyle"/> value that indicates the style of editor used by EditValue.
        /// </returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        #endregion
    }
}
