using System;

namespace Telerik.WebControls.Ide.IntelliSense.RadInput
{
    /// <summary>
    /// Names the IntelliSense schema of the control's markup for the designer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class RadControlAutoIntelliSense : Attribute
    {
        private string _schemaUrl;

        public RadControlAutoIntelliSense(string schemaUrl)
        {
            _schemaUrl = schemaUrl;
        }

        public string SchemaUrl
        {
            get { return _schemaUrl; }
        }
    }
}
