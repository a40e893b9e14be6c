namespace Telerik.WebControls
{
    /// <summary>
    /// A picker with the time view only; its input holds the time.
    /// </summary>
    public class RadTimePicker : RadDateTimePicker
    {
    }
}
