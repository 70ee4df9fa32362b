/*
 * Fault for a missing link; the identifier "L1" gives the message "Link does not exist: L1", which
 * Registry.Fault uses as the fault reason.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Link does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LinkDoesNotExist", Namespace = "urn://EISFaultContracts")]
    public class LinkDoesNotExist : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public LinkDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.LinkDoesNotExist, "Link does not exist", identifier) { }
        /// <summary>
        /// XmlSerializer's constructor; the message stays bare.
        /// </summary>
        public LinkDoesNotExist() : this(null) { }
    }
}
