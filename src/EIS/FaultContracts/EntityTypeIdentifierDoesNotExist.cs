/*
 * Raised through Registry.CheckEntityType when the type identifier is null or missing from the
 * cached EntityTypes, so FindEntity and CheckTypeOnDomain can also fail with it.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity type identifier does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityTypeIdentifierDoesNotExist", Namespace = "urn://EISFaultContracts")]
    public class EntityTypeIdentifierDoesNotExist : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityTypeIdentifierDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.EntityTypeIdentifierDoesNotExist, "Entity type identifier does not exist", identifier) { }
        /// <summary>
        /// For XmlSerializer; null identifier, bare message.
        /// </summary>
        public EntityTypeIdentifierDoesNotExist() : this(null) { }
    }
}
