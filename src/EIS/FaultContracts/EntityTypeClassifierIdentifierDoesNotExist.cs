/*
 * Signals an entity type classifier identifier that does not exist; it serializes under its own
 * XML type name with the message, identifier and errorCode elements of EISFault.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity type classifier identifier does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityTypeClassifierIdentifierDoesNotExist", Namespace = "urn://EISFaultContracts")]
    public class EntityTypeClassifierIdentifierDoesNotExist : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityTypeClassifierIdentifierDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.EntityTypeClassifierIdentifierDoesNotExist, "Entity type classifier identifier does not exist", identifier) { }
        /// <summary>
        /// XmlSerializer needs this constructor; the message stays bare.
        /// </summary>
        public EntityTypeClassifierIdentifierDoesNotExist() : this(null) { }
    }
}
