/*
 * Fault for a link that already exists, carrying the LinkAlreadyExist code and the fixed text,
 * plus ": " and the identifier when one is given.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Link already exists.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LinkAlreadyExist", Namespace = "urn://EISFaultContracts")]
    public class LinkAlreadyExist : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public LinkAlreadyExist(string identifier)
            : base(EIS_ERROR_CODE.LinkAlreadyExist, "Link already exists", identifier) { }
        /// <summary>
        /// For XmlSerializer.
        /// </summary>
        public LinkAlreadyExist() : this(null) { }
    }
}
