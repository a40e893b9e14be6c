namespace Telerik.WebControls.RadCalendarSelectors
{
    /// <summary>
    /// The kinds of selector cell the calendar renders.
    /// </summary>
    public enum SelectorType
    {
        Unknown,
        RowSelector,
        ColumnSelector,
        ViewSelector
    }
}
