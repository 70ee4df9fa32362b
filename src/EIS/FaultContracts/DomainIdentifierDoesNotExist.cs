/*
 * Raised through Registry.CheckDomain when a domain identifier is null or not in the cached
 * Domains; the identifier, if there is one, is appended to the message.
 */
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
        /// <param name="identifier">The identifier concerned.</param>
        public DomainIdentifierDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.DomainIdentifierDoesNotExist, "Domain identifier does not exist", identifier) { }
        /// <summary>
        /// Same result as CheckDomain(null): null identifier and bare message; this is also the
        /// constructor XmlSerializer uses.
        /// </summary>
        public DomainIdentifierDoesNotExist() : this(null) { }
    }
}
