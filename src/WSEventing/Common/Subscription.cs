using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.WSEventing.Common
{
    /// <summary>
    /// A subscription: the endpoint to notify and its filter (an empty field matches every value).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Subscription", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "Subscription")]
    public class Subscription
    {
        private string identifierField;
        private string endpointAddressField;
        private string domainIdentifierField;
        private string entityTypeIdentifierField;
        private string entityIdentifierField;

        /// <summary>
        /// Gets or sets the subscription identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public string identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
        }

        /// <summary>
        /// Gets or sets the address of the subscriber's INotification endpoint.
        /// </summary>
        [DataMember(Name = "endpointAddress", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "endpointAddress")]
        public string endpointAddress
        {
            get { return endpointAddressField; }
            set { endpointAddressField = value; }
        }

        /// <summary>
        /// Gets or sets the domain identifier of the filter.
        /// </summary>
        [DataMember(Name = "domainIdentifier", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "domainIdentifier")]
        public string domainIdentifier
        {
            get { return domainIdentifierField; }
            set { domainIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the entity type identifier of the filter.
        /// </summary>
        [DataMember(Name = "entityTypeIdentifier", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "entityTypeIdentifier")]
        public string entityTypeIdentifier
        {
            get { return entityTypeIdentifierField; }
            set { entityTypeIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the entity identifier of the filter.
        /// </summary>
        [DataMember(Name = "entityIdentifier", IsRequired = false, Order = 4)]
        [XmlElement(ElementName = "entityIdentifier")]
        public string entityIdentifier
        {
            get { return entityIdentifierField; }
            set { entityIdentifierField = value; }
        }
    }
}
