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
    // Job 27 and the date format dialog; WinForms windows, so the tests run under xvfb-run.
    public class DesignTests
    {
        static ListView List(Form dialog) { return dialog.Controls.OfType<ListView>().Single(); }
        static TextBox Box(Form dialog) { return dialog.Controls.OfType<TextBox>().Single(); }

        // DateFormat's "..." as the design host's property grid runs it: the grid's entry is the
        // editor's context and provider; `work` runs in the shown dialog.
        static object EditInGrid(RadDateInput input, Action<Form> work)
        {
            PropertyGrid grid = new PropertyGrid();
            grid.SelectedObject = input;
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>())
                .Single(i => i.Label == "DateFormat");
            ITypeDescriptorContext context = (ITypeDescriptorContext)item;
            UITypeEditor editor = (UITypeEditor)item.PropertyDescriptor.GetEditor(typeof(UITypeEditor));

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
            return editor.EditValue(context, context, item.Value);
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
            Assert.Equal("d", EditInGrid(input, delegate(Form dialog)
            {
                Box(dialog).Text = "yyyy";
                dialog.CancelButton.PerformClick();
            }));
        }

        [Fact]
        public void DialogListsStandardFormatsAndTakesAPickOrACustomFormat()
        {
            RadDateInput input = new RadDateInput();
            input.DateFormat = "D";
            using (DateFormatDialog dialog = new DateFormatDialog(input))
            {
                dialog.Show();
                ListView list = List(dialog);
                SampleValueInfo[] rows = list.Items.Cast<ListViewItem>().Select(i => (SampleValueInfo)i.Tag).ToArray();
                Assert.Equal("d D f F g G M O R s t T u U Y", string.Join(" ", rows.Select(r => r.Value)));
                Assert.Equal(DateTime.Now.ToString("D"), rows[1].Sample);
                Assert.Equal("D", ((SampleValueInfo)list.SelectedItems.Cast<ListViewItem>().Single().Tag).Value);

                list.Items[10].Selected = true;
                Assert.Equal("t", dialog.DateFormat);
                Box(dialog).Text = "yyyy-MM";
                Assert.Equal("yyyy-MM", dialog.DateFormat);
                Assert.Empty(list.SelectedItems);
            }

            input.DateFormat = "dd.MM";
            using (DateFormatDialog dialog = new DateFormatDialog(input))
            {
                Assert.Equal("dd.MM", Box(dialog).Text);
                Assert.Empty(List(dialog).SelectedItems);
            }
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
