/*
 * Fault for an invalid trait value; the identifier "T1" yields the message "Invalid value for
 * trait: T1".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Invalid value for trait.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "InvalidValueForTrait", Namespace = "urn://EISFaultContracts")]
    public class InvalidValueForTrait : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public InvalidValueForTrait(string identifier)
            : base(EIS_ERROR_CODE.InvalidValueForTrait, "Invalid value for trait", identifier) { }
        /// <summary>
        /// Parameterless for XmlSerializer; with a null identifier the message is only the fixed
        /// text.
        /// </summary>
        public InvalidValueForTrait() : this(null) { }
    }
}
