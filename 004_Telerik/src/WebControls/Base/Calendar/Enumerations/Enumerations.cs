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
    /// Whether a week renders as a row or as a column.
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
