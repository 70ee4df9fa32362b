/*
 * Fault for a data type that is not valid for a trait; XmlSerializer writes it with the message,
 * identifier and errorCode elements taken from EISFault.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Invalid data type for trait.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "InvalidDataTypeForTrait", Namespace = "urn://EISFaultContracts")]
    public class InvalidDataTypeForTrait : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public InvalidDataTypeForTrait(string identifier)
            : base(EIS_ERROR_CODE.InvalidDataTypeForTrait, "Invalid data type for trait", identifier) { }
        /// <summary>
        /// XmlSerializer needs it; the identifier is null.
        /// </summary>
        public InvalidDataTypeForTrait() : this(null) { }
    }
}
