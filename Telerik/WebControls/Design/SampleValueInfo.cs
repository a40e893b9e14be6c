/*
 * Holds a fixed set of value, description and sample strings, set once by the constructor and
 * exposed only through read-only properties.
 */
namespace Telerik.WebControls.Design{
    internal class SampleValueInfo {
        private string _value;
        private string _description;
        private string _sample;
        /// <summary>
        /// Arguments are stored without checks, so null strings are kept and returned as given.
        /// </summary>
        public SampleValueInfo(string value, string description, string sample) { _value = value; _description = description; _sample = sample; }
        public string Value { get { return _value; } }
        public string Description { get { return _description; } }
        public string Sample { get { return _sample; } }
    }
}
