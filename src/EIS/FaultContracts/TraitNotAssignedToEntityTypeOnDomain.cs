using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Trait not assigned to the entity type on the domain.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TraitNotAssignedToEntityTypeOnDomain", Namespace = "urn://EISFaultContracts")]
    public class TraitNotAssignedToEntityTypeOnDomain : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public TraitNotAssignedToEntityTypeOnDomain(string identifier)
            : base(EIS_ERROR_CODE.TraitNotAssignedToEntityTypeOnDomain, "Trait not assigned to the entity type on the domain", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this fault. The
        /// identifier stays null, and the code and message are those above.
        /// </summary>
        public TraitNotAssignedToEntityTypeOnDomain() : this(null) { }
    }
}
