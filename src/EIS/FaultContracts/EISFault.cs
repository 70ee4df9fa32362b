using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Base of the EIS faults: a message, the identifier concerned and the <see cref="EIS_ERROR_CODE"/>.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EISFault", Namespace = "urn://EISFaultContracts")]
    public abstract class EISFault
    {
        private string _message;
        private string _identifier;
        private EIS_ERROR_CODE _errorCode;

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        [XmlElement(IsNullable = false, ElementName = "message")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Gets or sets the identifier concerned.
        /// </summary>
        [XmlElement(IsNullable = true, ElementName = "identifier")]
        public string identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        /// <summary>
        /// Gets or sets the error code.
        /// </summary>
        [XmlElement(ElementName = "errorCode")]
        public EIS_ERROR_CODE errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        /// <summary>
        /// Initializes a new instance with its code, message and the identifier concerned.
        /// </summary>
        protected EISFault(EIS_ERROR_CODE errorCode, string message, string identifier)
        {
            _errorCode = errorCode;
            _message = identifier == null ? message : message + ": " + identifier;
            _identifier = identifier;
        }
    }
}
