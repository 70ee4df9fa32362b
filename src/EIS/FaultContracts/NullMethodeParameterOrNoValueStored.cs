using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// The method that has been called has a null parameter.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "NullMethodeParameterOrNoValueStored", Namespace = "urn://EISFaultContracts")]
    public class NullMethodeParameterOrNoValueStored
    {
        private string _message = "Parameter is null";
        private string _parameterName = "";
        [NonSerialized] private bool _whole;

        /// <summary>
        /// Initializes a new instance for the XML serializer.
        /// </summary>
        public NullMethodeParameterOrNoValueStored() { }

        public NullMethodeParameterOrNoValueStored(string parameterName)
        {
            _parameterName = parameterName;
        }

        /// <summary>
        /// Gets the message followed by the parameter's name, or the whole message that the serializer set.
        /// </summary>
        /// <value>The message.</value>
        [XmlElement(IsNullable = false, ElementName = "message")]
        public string Message
        {
            get
            {
                // Unless Message was set directly, the parameter name is appended straight after
                // the default text. A null name adds nothing, because string concatenation treats
                // null as empty.
                return _whole ? _message : _message + (_parameterName == "" ? "" : _parameterName);
            }
            // A message that was set is returned as is, so a deserialized message that already
            // contains the name does not get it appended a second time.
            set { _message = value; _whole = true; }
        }

        /// <summary>
        /// Gets or sets the name of the parameter.
        /// </summary>
        /// <value>The name of the parameter.</value>
        [XmlElement(IsNullable = true, ElementName = "parameter name")]
        public string ParameterName
        {
            get { return _parameterName; }
            set
            {
                // A null value, such as a nil element, is ignored and the current name is kept.
                if (value == null || value == _parameterName) return;
                _parameterName = value;
            }
        }
    }
}
