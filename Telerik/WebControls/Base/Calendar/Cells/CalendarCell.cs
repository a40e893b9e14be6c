using System.Web.UI.WebControls;

namespace Telerik.WebControls.Base.Calendar.Cells
{
    /// <summary>
    /// A cell of the calendar's month table.
    /// </summary>
    public class CalendarCell : TableCell
    {
    }
}
