namespace Telerik.WebControls.RadInputUtils
{
    /// <summary>
    /// Folder names under the RadControls folder, one per product.
    /// </summary>
    internal class ResourcePaths
    {
        internal const string Input = "Input";
    }
}
