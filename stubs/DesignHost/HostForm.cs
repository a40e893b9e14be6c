// A stand-in for the designer host, which can't be had here: a window with a property grid
// showing a RadDateInput, so that the design-time editors (DateFormat's "..." button) run as
// they run in the designer. Nothing more.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WebControls.DesignHost
{
    /// <summary>
    /// The host's window: a <see cref="PropertyGrid"/> showing a new <see cref="RadDateInput"/>.
    /// </summary>
    internal class HostForm : Form
    {
        private PropertyGrid propertyGrid;

        public HostForm()
        {
            propertyGrid = new PropertyGrid();
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.SelectedObject = new RadDateInput();

            Text = "Design host";
            ClientSize = new Size(400, 560);
            Controls.Add(propertyGrid);
        }

        [STAThread]
        private static void Main()
        {
            Application.Run(new HostForm());
        }
    }
}
