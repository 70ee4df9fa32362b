/*
 * Fault for an inactive entity; EISFault joins the fixed text and the identifier, so "P7" yields
 * "Entity is inactive: P7".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Entity is inactive.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityIsInactive", Namespace = "urn://EISFaultContracts")]
    public class EntityIsInactive : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public EntityIsInactive(string identifier)
            : base(EIS_ERROR_CODE.EntityIsInactive, "Entity is inactive", identifier) { }
        /// <summary>
        /// The parameterless form XmlSerializer requires; the identifier is null.
        /// </summary>
        public EntityIsInactive() : this(null) { }
    }
}
