/*
 * Checks an XmlDocument against an XSD schema by re-reading the document's serialized XML through
 * a validating reader. ValidateDocument clears the stored message, reads the whole document so the
 * handler can record errors, then reports success if no message was stored.
 */
using System.IO;
using System.Xml;

namespace Telerik.RadCalendarUtils
{
    internal class XmlDocumentValidator
    {
        protected string validationMessage = string.Empty;

        internal XmlDocumentValidator()
        {
        }

        /// <summary>
        /// Validation errors do not throw here; each one overwrites the stored message, so only the
        /// last error survives.
        /// </summary>
        internal bool ValidateDocument(XmlDocument xmlDoc, XmlTextReader xsdDoc)
        {
            ClearValidationResult();

            System.Xml.Schema.XmlSchemaCollection schemaCollection = new System.Xml.Schema.XmlSchemaCollection();
            schemaCollection.Add("", xsdDoc);

            // The document is parsed again from its OuterXml text, because the validating reader
            // wraps a text reader rather than an in-memory document.
            System.Xml.XmlTextReader xmlDocReader = new System.Xml.XmlTextReader(new StringReader(xmlDoc.OuterXml));
            // With a null resolver, external references in the document are not fetched.
            xmlDocReader.XmlResolver = null;
            XmlValidatingReader vr = new XmlValidatingReader(xmlDocReader);
            vr.XmlResolver = null;

            vr.Schemas.Add(schemaCollection);

            vr.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(ValidationErrorHandler);

            while (vr.Read()) ;

            vr.Close();

            return !LastValidationFailed;
        }

        public string LastValidationMessage
        {
            get { return validationMessage; }
        }

        /// <summary>
        /// Success and failure are told apart only by whether a message was stored.
        /// </summary>
        public bool LastValidationFailed
        {
            get { return validationMessage != string.Empty; }
        }
        
        private void ValidationErrorHandler(object sender,
                                            System.Xml.Schema.ValidationEventArgs args)
        {
            validationMessage = args.Message;
        }

        private void ClearValidationResult()
        {
            validationMessage = string.Empty;
        }
    }
}
