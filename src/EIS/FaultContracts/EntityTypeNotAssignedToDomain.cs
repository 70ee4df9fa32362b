/*
 * Raised by CheckTypeOnDomain when the type's cached domain list lacks the domain; the identifier
 * is "type on domain", so "Physician on D1" gives "Entity type not assigned to domain: Physician
 * on D1".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity type not assigned to domain.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityTypeNotAssignedToDomain", Namespace = "urn://EISFaultContracts")]
    public class EntityTypeNotAssignedToDomain : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityTypeNotAssignedToDomain(string identifier)
            : base(EIS_ERROR_CODE.EntityTypeNotAssignedToDomain, "Entity type not assigned to domain", identifier) { }
        /// <summary>
        /// Used by XmlSerializer.
        /// </summary>
        public EntityTypeNotAssignedToDomain() : this(null) { }
    }
}
