using System.IO;
using System.Web;

namespace Telerik.WebControls.RadInputUtils
{
    /// <summary>
    /// Checks the control's licence file. No key can be validated here, so every check fails
    /// with the reason: the file is missing, or it holds no valid key for the site's domain.
    /// </summary>
    internal class LicenseChecker
    {
        private RadControl _control;

        public LicenseChecker(RadControl control)
        {
            _control = control;
        }

        /// <summary>
        /// Returns an empty string for a valid licence, otherwise why it is not valid, as HTML
        /// text (the control renders it in place of itself).
        /// </summary>
        public string CheckLicenseKey()
        {
            string file = _control.ResolvedLicenseFile;
            if (HttpContext.Current == null || !File.Exists(HttpContext.Current.Server.MapPath(file)))
            {
                return string.Format("License file {0} was not found.", HttpUtility.HtmlEncode(file));
            }
            return string.Format("No valid license key for the domain {0} was found in {1}.", HttpUtility.HtmlEncode(_control.SiteDomain), HttpUtility.HtmlEncode(file));
        }
    }
}
