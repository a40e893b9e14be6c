using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using GridItem = System.Windows.Forms.GridItem;
using Telerik.WebControls;
using Telerik.WebControls.Design;
using Xunit;

namespace RadControls.Tests
{
    /// <summary>
    /// The date format editor and its dialog; WinForms windows, so the tests run under xvfb-run.
    /// </summary>
    public class DesignTests
    {
        private static ListView List(Form dialog)
        {
            return dialog.Controls.OfType<ListView>().Single();
        }

        private static TextBox Box(Form dialog)
        {
            return dialog.Controls.OfType<TextBox>().Single();
        }

        /// <summary>
        /// DateFormat's "..." as the design host's property grid runs it: the grid's entry is the
        /// editor's context and provider; work runs in the shown dialog.
        /// </summary>
        private static object EditInGrid(RadDateInput input, Action<Form> work)
        {
            PropertyGrid grid = new PropertyGrid();
            grid.SelectedObject = input;
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>())
                .Single(i => i.Label == "DateFormat");
            ITypeDescriptorContext context = (ITypeDescriptorContext)item;
            UITypeEditor editor = (UITypeEditor)item.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
            return Edit(editor, context, item.Value, work);
        }

        /// <summary>
        /// Runs the editor with the given context as its provider; work runs in the shown dialog.
        /// </summary>
        private static object Edit(UITypeEditor editor, ITypeDescriptorContext context, object value, Action<Form> work)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.OfType<DateFormatDialog>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                work(dialog);
            };
            timer.Start();
            return editor.EditValue(context, context, value);
        }

        [Fact]
        public void FormatEditorOkSetsTheChosenFormatCancelKeepsTheOld()
        {
            RadDateInput input = new RadDateInput();
            input.DateFormat = "d";
            Assert.Equal("D", EditInGrid(input, delegate(Form dialog)
            {
                List(dialog).Items.Cast<ListViewItem>().Single(i => i.Text == "D").Selected = true;
                dialog.AcceptButton.PerformClick();
            }));
            Action<Form> cancel = delegate(Form dialog)
            {
                Box(dialog).Text = "yyyy";
                dialog.CancelButton.PerformClick();
            };
            Assert.Equal("d", EditInGrid(input, cancel));
            // With several controls selected, the designer's instance is their array.
            PropertyGrid several = new PropertyGrid();
            several.SelectedObject = new object[] { input, new RadDateInput() };
            Assert.Equal("d", Edit(new DateFormatEditor(), (ITypeDescriptorContext)several.SelectedGridItem, "d", cancel));
        }

        [Fact]
        public void EditorReturnsTheValueUnchangedWithoutContextOrProvider()
        {
            DateFormatEditor editor = new DateFormatEditor();
            Assert.Equal("x", editor.EditValue(null, null, "x"));
            PropertyGrid grid = new PropertyGrid();
            grid.SelectedObject = new RadDateInput();
            Assert.Equal("x", editor.EditValue((ITypeDescriptorContext)grid.SelectedGridItem, null, "x"));
        }
    }
}
