/*
 * Raised by Registry.FindEntity only when no tbl_Entity row carries the identifier under any type
 * or domain; if some row does, FindEntity raises EntityIdentifierNotAssignedToEntityTypeOnDomain
 * instead.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity identifier does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityIdentifierDoesNotExist", Namespace = "urn://EISFaultContracts")]
    public class EntityIdentifierDoesNotExist : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityIdentifierDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.EntityIdentifierDoesNotExist, "Entity identifier does not exist", identifier) { }
        /// <summary>
        /// Parameterless for XmlSerializer; the identifier stays null.
        /// </summary>
        public EntityIdentifierDoesNotExist() : this(null) { }
    }
}
