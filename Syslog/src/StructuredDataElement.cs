using System.Collections.Specialized;
using System.Text;

namespace Syslog
{
    /// <summary>
    /// One structured-data element: an ID plus name/value pairs, where one name may hold several
    /// values.
    /// </summary>
    public class StructuredDataElement
    {
        /// <summary>
        /// The SD ID.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Gets the collection of name/value pairs associated with the
        /// SD element.
        /// </summary>
        public NameValueCollection Properties { get; private set; }

        /// <summary>
        /// Ctor.
        /// </summary>
        public StructuredDataElement()
        {
            // The default NameValueCollection compares names case-insensitively, so "Key" and
            // "key" are the same property.
            Properties = new NameValueCollection();
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="id">The SD ID.</param>
        public StructuredDataElement(string id)
            :this()
        {
            ID = id;
        }

        /// <summary>
        /// Gets the number of properties associated with the SD element.
        /// </summary>
        public int Count
        {
            get { return Properties.Count; }
        }

        /// <summary>
        /// Gets or sets the value of the property with the
        /// specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        public string this[string name]
        {
            // Returns null for an unknown name and joins several values with commas.
            get { return Properties[name]; }
            // Setting a value replaces every value held under that name.
            set { Properties[name] = value; }
        }

        /// <summary>
        /// Gets all property values associated with the given name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>
        /// An array of strings that contains all the property values
        /// associated with the given name.
        /// </returns>
        public string[] GetValues(string name)
        {
            // Returns null when the name is absent.
            return Properties.GetValues(name);
        }

        /// <summary>
        /// Obtains the SD element as a string.
        /// </summary>
        /// <returns>
        /// A string representation of the SD element.
        /// </returns>
        public override string ToString()
        {
            StringBuilder commandString = new StringBuilder();
            // The text layout comes from IetfSyslogFormat, and a new formatter is made on each
            // call.
            Syslog.Format.IetfSyslogFormat sdFmt = new Format.IetfSyslogFormat();
            sdFmt.GetStructuredDataString( this, commandString );
            return commandString.ToString();
        }
    }
}
