/*
 * Fault for an entity found active, carrying code EntityIsActive; an identifier "P7" gives the
 * message "Entity is active: P7".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity is active.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityIsActive", Namespace = "urn://EISFaultContracts")]
    public class EntityIsActive : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityIsActive(string identifier)
            : base(EIS_ERROR_CODE.EntityIsActive, "Entity is active", identifier) { }
        /// <summary>
        /// For XmlSerializer; null identifier, message unchanged.
        /// </summary>
        public EntityIsActive() : this(null) { }
    }
}
