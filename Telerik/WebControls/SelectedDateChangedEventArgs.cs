/*
 * Carries no data beyond EventArgs for the selected-date change event.
 */
using System;

namespace Telerik.WebControls
{
    public class SelectedDateChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
}
