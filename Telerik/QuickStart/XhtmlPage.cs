namespace Telerik.QuickStart
{
    /// <summary>
    /// Base class of the example pages.
    /// </summary>
    public class XhtmlPage : System.Web.UI.Page
    {
    }
}
