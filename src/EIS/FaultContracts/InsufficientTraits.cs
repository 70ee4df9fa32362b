/*
 * Fault for a mandatory trait without a value; the identifier concerned follows the fixed text, so
 * "T1" gives "Mandatory trait without value: T1".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Mandatory trait without value.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "InsufficientTraits", Namespace = "urn://EISFaultContracts")]
    public class InsufficientTraits : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public InsufficientTraits(string identifier)
            : base(EIS_ERROR_CODE.InsufficientTraits, "Mandatory trait without value", identifier) { }
        /// <summary>
        /// For XmlSerializer; the message stays bare.
        /// </summary>
        public InsufficientTraits() : this(null) { }
    }
}
