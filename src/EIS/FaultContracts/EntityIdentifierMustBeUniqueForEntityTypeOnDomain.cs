using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity identifier must be unique for the entity type on the domain.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityIdentifierMustBeUniqueForEntityTypeOnDomain", Namespace = "urn://EISFaultContracts")]
    public class EntityIdentifierMustBeUniqueForEntityTypeOnDomain : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityIdentifierMustBeUniqueForEntityTypeOnDomain(string identifier)
            : base(EIS_ERROR_CODE.EntityIdentifierMustBeUniqueForEntityTypeOnDomain, "Entity identifier must be unique for the entity type on the domain", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this fault. The
        /// identifier stays null, while the error code and message match the other constructor.
        /// </summary>
        public EntityIdentifierMustBeUniqueForEntityTypeOnDomain() : this(null) { }
    }
}
