/*
 * Fault for a link trait that does not exist; "T1" gives "Link trait does not exist: T1", while a
 * null identifier leaves the text alone.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Link trait does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LinkTraitDoesNotExists", Namespace = "urn://EISFaultContracts")]
    public class LinkTraitDoesNotExists : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public LinkTraitDoesNotExists(string identifier)
            : base(EIS_ERROR_CODE.LinkTraitDoesNotExists, "Link trait does not exist", identifier) { }
        /// <summary>
        /// Parameterless for XmlSerializer.
        /// </summary>
        public LinkTraitDoesNotExists() : this(null) { }
    }
}
