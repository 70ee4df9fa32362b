using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Data type unknown or value not of the trait's data type.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "DataTypeUnknown", Namespace = "urn://EISFaultContracts")]
    public class DataTypeUnknown : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public DataTypeUnknown(string identifier)
            : base(EIS_ERROR_CODE.DataTypeUnknown, "Data type unknown or value not of the trait's data type", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves the identifier
        /// null but keeps the same code and message.
        /// </summary>
        public DataTypeUnknown() : this(null) { }
    }
}
