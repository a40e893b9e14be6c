using System.IO;
using System.Web.UI;
using Telerik.WebControls.RadInputUtils;

namespace Telerik.WebControls
{
    /// <summary>
    /// Base of the masked inputs: owns the writing of the client object.
    /// </summary>
    public abstract class RadMaskedInputControl : RadControl
    {
        /// <summary>
        /// The name of the browser-side constructor of the client object.
        /// </summary>
        internal abstract string ClientClassName { get; }

        /// <summary>
        /// Writes the client object's properties once it has been created.
        /// </summary>
        internal abstract void WriteClientProperties(ClientPropertyWriter propertyWriter);

        /// <summary>
        /// Writes a script block creating window["ClientID"] and setting its properties.
        /// </summary>
        internal void WriteClientObject(HtmlTextWriter writer)
        {
            StringWriter script = new StringWriter();
            HtmlTextWriter scriptWriter = new HtmlTextWriter(script);
            scriptWriter.Write(string.Format("window[\"{0}\"]=new {1}(\"{0}\");", this.ClientID, this.ClientClassName));
            this.WriteClientProperties(new ClientPropertyWriter(this, scriptWriter));
            scriptWriter.Flush();
            WriteScriptTag(writer, script.ToString());
        }

        /// <summary>
        /// Escapes a value for a JavaScript string between double quotes.
        /// </summary>
        internal static string JSEscape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
