/*
 * Serves as an abstract web control base that finds a shared resource folder, builds versioned
 * script URLs from it, and checks that this folder exists and that a license passes before a
 * derived control renders. The folder comes from view state, then an application setting, then a
 * default. It becomes a URL by replacing "~/" with the application path, or with a site-derived
 * path in the designer. Script and text output is written once per key per request, through a key
 * table kept in the current HTTP context items, so all controls rendering in one request share
 * what was already written. CheckWorkingConditions runs the folder test and the license check,
 * chosen by flags.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.WebControls.Ide.Common.RadInput;

namespace Telerik.WebControls.RadInputUtils
{
    /// <summary>
    /// Base RadControl- Foundations for any RadControl.
    /// </summary>
    [Telerik.WebControls.Ide.IntelliSense.RadInput.RadControlAutoIntelliSense("http://schemas.vendor.example/Intellisense/RadInput")]
    abstract public class RadControl : System.Web.UI.WebControls.WebControl
    {
        /// <summary>
        /// Signature of handlers that receive the control whose RadControlsDir was just set.
        /// </summary>
        public delegate void RadControlsDirChangedHandler(RadControl control);
        /// <summary>
        /// Raised only from the RadControlsDir setter, after the new value is stored.
        /// </summary>
        protected event RadControlsDirChangedHandler RadControlsDirChanged;

        /// <summary>
        /// Fallback resource folder; it also forms the declared default of LicenseFile.
        /// </summary>
        private const string DEFAULT_RADCONTROLS_DIR_VALUE = "~/RadControls/";
        private const string MDT_ERR_RADCONTROLS_NOT_IN_ROOT_MSG = "You have not copied the RadControls folder to the root folder of your web-application or you have applied an update incorrectly. To resolve the problem, review <a href='http://www.vendor.example/support/knowledge-base/kb-article.aspx?b454K=BhB&amp;b454T=YKj'>this link</a>.";

        /// <summary>
        /// Static, so every instance shares one version object, and Version returns that object.
        /// </summary>
        private static ControlVersion _version = new ControlVersion();
        /// <summary>
        /// Fallback for SiteDomain when the request items carry no override.
        /// </summary>
        private string _domain = "www.vendor.example";
        /// <summary>
        /// Cache for ApplicationPath; null or empty means it has not been computed yet.
        /// </summary>
        private string _localAppPath = string.Empty;

        /// <summary>
        /// Bit flags for CheckWorkingConditions; All is 0x1 | 0x2 = 0x3, which requests both
        /// checks.
        /// </summary>
        protected enum WorkingConditionFlags
        {
            None = 0, @ScriptsFolder = 0x1, @LicenseKey = 0x2, @All = ScriptsFolder | LicenseKey
        }

        protected RadControl()
        {

        }

        #region RadControlsDir

        [
        Category("Behavior"),
        DefaultValue(DEFAULT_RADCONTROLS_DIR_VALUE),
        Description("Relative path to RadControls folder."),
        NotifyParentProperty(true)
        ]
        public string RadControlsDir
        {
            get
            {
                // Lookup order is view state, then the application setting, then the default. A
                // value from the setting is returned as written, and ResolvedControlsDir adds the
                // trailing slash later.
                object result = this.ViewState["RadControlsDir"];

                if (result == null)
                {
                    if (ConfigurationSettings.AppSettings["Telerik.WebControls.RadControlsDir"] != null)
                    {
                        result = ConfigurationSettings.AppSettings["Telerik.WebControls.RadControlsDir"];
                    }
                    else
                    {
                        result = DEFAULT_RADCONTROLS_DIR_VALUE;
                    }
                }
                return (string)result;
            }
            set
            {
                // Stored with a trailing slash, so "~/Controls" becomes "~/Controls/"; a null
                // value throws inside AppendSlash.
                this.ViewState["RadControlsDir"] = AppendSlash(value);
                // Handlers run after the view state update, so they read the new value.
                if (RadControlsDirChanged != null)
                {
                    RadControlsDirChanged(this);
                }
            }
        }

        #endregion

        #region Component Version

        [
        Browsable(true),
        Category("Misc"), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Description("Gets component's current version")
        ]
        public static ControlVersion Version
        {
            get
            {
                return _version;
            }
        }

        #endregion

        internal string ResolvedControlsDir
        {
            get
            {
                // Example: with the default "~/RadControls/" and an application path of "/Shop/",
                // this yields "/Shop/RadControls/".
                return AppendSlash(this.ResolveAppPath(this.RadControlsDir));
            }
        }

        internal string ResourceBasePath
        {
            get
            {
                // Appends the input resource subfolder, with its own trailing slash, to the
                // resolved folder.
                return this.ResolvedControlsDir + AppendSlash(ResourcePaths.Input);
            }
        }

        internal virtual string VersionedScriptsPath
        {
            get
            {
                // Joins the resolved folder, the input subfolder, "Scripts/" and the version
                // formatted with "$m_$n_$b" plus a slash. Script tags and the folder existence
                // test both use this path.
                return this.ResourceBasePath + AppendSlash("Scripts") + AppendSlash(Version.ToString("$m_$n_$b"));
            }
        }

        [Browsable(false),
        Description("This property provides the Application Path data. Could be used in user scenarios requiring  such type of data, like URI building or resources (navigation links and images). Appends the \"/\" character at the end of the path automatically.")]
        internal string ApplicationPath
        {
            get
            {
                // Appending string.Empty turns a null cache into an empty string, so both null and
                // empty lead to a recomputation. Outside a request the cache stays empty, and each
                // read tries again.
                if (this._localAppPath + string.Empty == string.Empty)
                {
                    if
                        (HttpContext.Current != null)
                    {
                        _localAppPath = AppendSlash(HttpContext.Current.Request.ApplicationPath);
                    }
                    else
                    {
                        _localAppPath = string.Empty;
                    }
                }

                return this._localAppPath;
            }
        }

        internal bool IsLocalhost
        {
            get
            {
                // True when the server name is "localhost" in any letter case or the local address
                // is 127.0.0.1. CheckWorkingConditions uses this to let a failed license check
                // pass.
                return this.GetServerVariable("SERVER_NAME").ToLower() == "localhost" || this.GetServerVariable("LOCAL_ADDR") == "127.0.0.1";
            }
        }

        internal string SiteDomain
        {
            get
            {
                // A per-request string in Context.Items under this key overrides the instance
                // field.
                if (this.Context.Items["TelerikSiteDomain"] != null)
                {
                    return (string)this.Context.Items["TelerikSiteDomain"];
                }
                return this._domain;
            }
            set
            {
                this._domain = value;
            }
        }

        #region GetServerVariable(string)
        internal string GetServerVariable(string key)
        {
            // Outside an HTTP request the result is an empty string instead of a server variable.
            if
                (HttpContext.Current != null)
            {
                return HttpContext.Current.Request.ServerVariables[key];
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        internal bool IsDesignMode
        {
            get
            {
                // No HTTP context counts as design time. With a context, the site's DesignMode
                // decides, and a control without a site is treated as running.
                if (Context == null)
                {
                    return true;
                }
                if (Site != null)
                {
                    return Site.DesignMode;
                }
                return false;
            }
        }

        internal virtual
        string ResolveAppPath(string resourcePath)
        {
            if (IsDesignMode)
            {
                // Every "~/" in the path is replaced, not only a leading one. In design mode the
                // replacement comes from DesignPathHelper and the control's Site.
                return resourcePath.Replace("~/", DesignPathHelper.ResolveFromSite(this.Site));
            }
            else
            {
                return resourcePath.Replace("~/", ApplicationPath);
            }
        }

        /// <summary>
        /// Precondition: path is non-null. Example: "Scripts" becomes "Scripts/", while "Scripts/"
        /// is returned unchanged.
        /// </summary>
        protected string AppendSlash(string path)
        {
            if (!path.EndsWith("/"))
            {
                path = path + "/";
            }

            return path;
        }

        protected string BuildMessageSpan(string message, string color, bool includeHeader)
        {
            string header = string.Empty;
            if (includeHeader)
            {
                // The header names the control as "input" and formats Version with "$m.$n.$b".
                header = string.Format("r.a.d.<b>{0}</b> v{1:$m.$n.$b}: ", "input", Version);
            }

            // Wraps the header and the message in a span with a fixed font and a white background.
            // The message is inserted as given, so it may carry markup such as the link in the
            // folder error.
            return string.Format(@"<span style=""font:normal 8pt MS Sans Serif;background-color:white;color:{0}"">{1}{2}</span>", color, header, message);
        }

        private string BuildMessageSpan(string message, string color)
        {
            return BuildMessageSpan(message, color, true);
        }

        private string BuildMessageSpan(string message)
        {
            // Defaults to red text with the header; CheckWorkingConditions uses this form.
            return BuildMessageSpan(message, "red", true);
        }

        protected bool ScriptsFolderExists()
        {
            // Maps the versioned scripts URL to a physical path and tests whether that directory
            // exists. It needs a current HTTP context.
            return Directory.Exists(HttpContext.Current.Server.MapPath(this.VersionedScriptsPath));
        }

        internal bool IsInUpdatePanel
        {
            get
            {
                return CheckUpdatePanelAncestry(this);
            }
        }

        internal static bool CheckUpdatePanelAncestry(Control control)
        {
            if (HttpContext.Current != null)
            {
                if (HttpContext.Current.Request != null)
                {
                    // The ancestor walk happens only when the request carries a "delta" header
                    // equal to "true"; otherwise the result is false.
                    if (HttpContext.Current.Request.Headers["delta"] == "true")
                    {
                        // The walk starts from the parent, so the control itself is never tested.
                        // Each ancestor matches by a substring test on its full type name.
                        control = control.Parent;
                        while (control != null)
                        {
                            if (control.GetType().FullName.IndexOf("Microsoft.Web.UI.UpdatePanel") != -1)
                            {
                                return true;
                            }
                            control = control.Parent;
                        }
                    }
                }
            }

            return false;
        }


        #region Abstract methods and properties

        /// <summary>
        /// Derived controls override these hooks; the defaults supply an empty script string and
        /// empty file lists.
        /// </summary>
        protected virtual string InitScript
        {
            get
            {
                return string.Empty;
            }
        }

        protected
        virtual string LocalizationLanguage { get { return string.Empty; } }

        protected virtual string LocalizationScript
        {
            get
            {
                return string.Empty;
            }
        }

        protected
        virtual string[] JavaScriptFiles { get { return new string[] { }; } }

        protected
        virtual string[] ControlCssFiles { get { return new string[] { }; } }

        #endregion




        /// <summary>
        /// Adds nothing beyond the base call.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        internal string GetPostBackReference(Control control, string eventArgument)
        {
            // Needs Page to be set; the static overload below takes the page explicitly.
            return this.Page.GetPostBackEventReference(control, eventArgument);
        }

        internal static string GetPostBackReference(System.Web.UI.Page page, Control control, string eventArgument)
        {
            return page.GetPostBackEventReference(control, eventArgument);
        }

        protected bool CheckWorkingConditions(WorkingConditionFlags flags, out string error)
        {
            error = string.Empty;

            // In design mode no check runs and error stays empty.
            if (IsDesignMode) return true;

            // The folder check runs first. If it fails, the license is not checked and error holds
            // the red folder message.
            if ((flags & WorkingConditionFlags.ScriptsFolder) == WorkingConditionFlags.ScriptsFolder)
            {
                if (!ScriptsFolderExists())
                {
                    error = this.BuildMessageSpan(MDT_ERR_RADCONTROLS_NOT_IN_ROOT_MSG);
                    return false;
                }
            }

            if ((flags & WorkingConditionFlags.LicenseKey) == WorkingConditionFlags.LicenseKey)
            {
                // On an invalid license the checker's error is kept, but the method still returns
                // true on a local machine, so only requests not seen as local are refused.
                if (!ValidateLicense(out error))
                {
                    return this.IsLocalhost;
                }
            }

            return true;
        }

        protected bool CheckWorkingConditions(out string error)
        {
            // Requests both checks.
            return CheckWorkingConditions(WorkingConditionFlags.All, out error);
        }

        #region Script and Style files emitting


        private static Hashtable ScriptResources
        {
            get
            {
                Hashtable scriptResources = null;
                // Keeps one table per request in HttpContext.Items, so all controls rendering in
                // the same request share registrations. Without a context, every access returns a
                // fresh table that is not stored, so nothing stays registered.
                if (HttpContext.Current == null || !HttpContext.Current.Items.Contains("RadControlsScripts"))
                {
                    scriptResources = new Hashtable();
                    if (HttpContext.Current != null)
                    {
                        HttpContext.Current.Items["RadControlsScripts"] = scriptResources;
                    }
                }
                else
                {
                    scriptResources = (Hashtable)HttpContext.Current.Items["RadControlsScripts"];
                }

                return scriptResources;
            }
        }

        internal static bool IsScriptRegistered(string key)
        {
            return ScriptResources.Contains(key);
        }

        internal static void RegisterScript(string key)
        {
            // Hashtable.Add throws if the key is already present, which is why each writer below
            // checks IsScriptRegistered first.
            ScriptResources.Add(key, true);
        }

        internal static void WriteRegisteredText(HtmlTextWriter htmlWriter, string key, string script)
        {
            // Writes raw text with no script tag, at most once per key per request.
            if (!IsScriptRegistered(key))
            {
                RegisterScript(key);
                htmlWriter.Write(script);
            }
        }

        /// <summary>
        /// Uses the same guard as WriteRegisteredText but wraps the text in an inline script
        /// element.
        /// </summary>
        internal static void WriteScriptOnce(HtmlTextWriter htmlWriter, string key, string script)
        {
            if (!IsScriptRegistered(key))
            {
                RegisterScript(key);
                WriteScriptTag(htmlWriter, script);
            }
        }

        /// <summary>
        /// Writes the script every time it is called; callers that need a single copy go through
        /// WriteScriptOnce.
        /// </summary>
        internal static void WriteScriptTag(HtmlTextWriter htmlWriter, string script)
        {
            htmlWriter.WriteBeginTag("script");
            htmlWriter.WriteAttribute("type", "text/javascript");
            htmlWriter.Write(HtmlTextWriter.TagRightChar);
            htmlWriter.Write(script);
            htmlWriter.WriteEndTag("script");
        }

        /// <summary>
        /// The resourceId is used as a file name under VersionedScriptsPath.
        /// </summary>
        internal virtual void WriteScriptFile(HtmlTextWriter htmlWriter, string key, string
        resourceId
        )
        {
            if (!IsScriptRegistered(key))
            {
                RegisterScript(key);
                WriteScriptFile(htmlWriter, resourceId);
            }
        }

        internal virtual void WriteScriptFile(HtmlTextWriter htmlWriter, string fileName)
        {
            htmlWriter.WriteBeginTag("script");
            htmlWriter.WriteAttribute("type", "text/javascript");
            // Joins the two parts with no separator and relies on VersionedScriptsPath ending in a
            // slash.
            htmlWriter.WriteAttribute("src", string.Format("{0}{1}", this.VersionedScriptsPath, fileName));
            htmlWriter.Write(HtmlTextWriter.TagRightChar);
            htmlWriter.WriteEndTag("script");
        }

        /// <summary>
        /// One key guards the whole group. The first call writes every file in order, and later
        /// calls with that key write nothing, even when they pass different names.
        /// </summary>
        internal virtual void WriteScriptFilesOnce(HtmlTextWriter htmlWriter, string key, params string[]
        fileNames
        )
        {
            if (!IsScriptRegistered(key))
            {
                RegisterScript(key);
                foreach (string fileName in fileNames)
                {
                    WriteScriptFile(htmlWriter, fileName);
                }
            }
        }

        #endregion

        #region Licensing

        [Category("Licensing"), 
        DefaultValue(DEFAULT_RADCONTROLS_DIR_VALUE + "LicenseFile.xml"), 
        Description("Specifies the relative path to the XML file that contains valid company name(s) and license key(s)."), 
        Browsable(true), 
        Bindable(true)]
        public string LicenseFile
        {
            get
            {
                if (this.ViewState["LicenseFile"] == null)
                {
                    // With no explicit value, the path follows RadControlsDir, which ends in a
                    // slash when it is set through its setter.
                    return this.RadControlsDir + "LicenseFile.xml";
                }
                else
                {
                    return (string)this.ViewState["LicenseFile"];
                }
            }
            set
            {
                this.ViewState["LicenseFile"] = value;
            }
        }

        internal string ResolvedLicenseFile
        {
            get
            {
                // Uses the same "~/" replacement as ResolvedControlsDir, but appends no slash.
                return this.ResolveAppPath(this.LicenseFile);
            }
        }

        protected bool ValidateLicense(out string error)
        {
            LicenseChecker checker = new LicenseChecker(this);

            error = checker.CheckLicenseKey();

            // The license is valid only when the checker returns exactly the empty string; the
            // checker's string is also handed back as error.
            return (string.Empty == error);
        }
        #endregion


    }
}
