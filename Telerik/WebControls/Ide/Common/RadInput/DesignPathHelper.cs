using System.ComponentModel;
using System.Web.UI.Design;

namespace Telerik.WebControls.Ide.Common.RadInput
{
    /// <summary>
    /// Resolves the application root ("~/") at design time, where there is no request.
    /// </summary>
    internal class DesignPathHelper
    {
        internal static string ResolveFromSite(ISite site)
        {
            IWebApplication application = site == null ? null : (IWebApplication)site.GetService(typeof(IWebApplication));
            if (application == null || application.RootProjectItem == null)
            {
                return "/";
            }
            string root = application.RootProjectItem.PhysicalPath;
            return root.EndsWith("/") || root.EndsWith("\\") ? root : root + "/";
        }
    }
}
