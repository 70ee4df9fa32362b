using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Domain identifier does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "DomainIdentifierDoesNotExist", Namespace = "urn://EISFaultContracts")]
    public class DomainIdentifierDoesNotExist : EISFault
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DomainIdentifierDoesNotExist"/> class.
        /// </summary>
        /// <param name="identifier">The identifier concerned.</param>
        public DomainIdentifierDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.DomainIdentifierDoesNotExist, "Domain identifier does not exist", identifier) { }
    }
}
