using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity identifier not assigned to the entity type on the domain.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityIdentifierNotAssignedToEntityTypeOnDomain", Namespace = "urn://EISFaultContracts")]
    public class EntityIdentifierNotAssignedToEntityTypeOnDomain : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityIdentifierNotAssignedToEntityTypeOnDomain(string identifier)
            : base(EIS_ERROR_CODE.EntityIdentifierNotAssignedToEntityTypeOnDomain, "Entity identifier not assigned to the entity type on the domain", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this fault. The
        /// identifier stays null, while the error code and message match the constructor above.
        /// </summary>
        public EntityIdentifierNotAssignedToEntityTypeOnDomain() : this(null) { }
    }
}
