/*
 * Fault for a link trait already assigned to an entity type; EISFault stores the code, the
 * identifier and the message, which gains ": " and the identifier only when the identifier is not
 * null.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Link trait already assigned to entity type.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LinkTraitAlreadyAssignedToEntityType", Namespace = "urn://EISFaultContracts")]
    public class LinkTraitAlreadyAssignedToEntityType : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public LinkTraitAlreadyAssignedToEntityType(string identifier)
            : base(EIS_ERROR_CODE.LinkTraitAlreadyAssignedToEntityType, "Link trait already assigned to entity type", identifier) { }
        /// <summary>
        /// For XmlSerializer.
        /// </summary>
        public LinkTraitAlreadyAssignedToEntityType() : this(null) { }
    }
}
