namespace Telerik.WebControls.Base.Calendar.Enumerations
{
    /// <summary>
    /// How the days of a month are laid out: 7 week-day columns by 6 week rows, or transposed.
    /// </summary>
    public enum MonthLayout
    {
        Layout_7columns_x_6rows,
        Layout_7rows_x_6columns
    }

    /// <summary>
    /// The order in which the months of a multi-month view fill its grid: row by row or column
    /// by column.
    /// </summary>
    public enum Orientation
    {
        RenderInRows,
        RenderInColumns
    }

    /// <summary>
    /// Which part of a date-time picker posts the page back when a value is picked in it.
    /// </summary>
    public enum AutoPostBackControl
    {
        None,
        Both,
        TimeView,
        Calendar
    }
}
