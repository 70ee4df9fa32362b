using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.WSEventing.Adapters
{
    /// <summary>
    /// A notification that could not be delivered, kept in tbl_PersistedMessages.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "PersistedMessage", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "PersistedMessage")]
    public class PersistedMessage
    {
        private int messageIdField;
        private string clientEndpointField;
        private string messageField;
        private DateTime createdField;

        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        [DataMember(Name = "messageId", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "messageId")]
        public int messageId
        {
            get { return messageIdField; }
            set { messageIdField = value; }
        }

        /// <summary>
        /// Gets or sets the endpoint the message was meant for.
        /// </summary>
        [DataMember(Name = "clientEndpoint", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "clientEndpoint")]
        public string clientEndpoint
        {
            get { return clientEndpointField; }
            set { clientEndpointField = value; }
        }

        /// <summary>
        /// Gets or sets the message text.
        /// </summary>
        [DataMember(Name = "message", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "message")]
        public string message
        {
            get { return messageField; }
            set { messageField = value; }
        }

        /// <summary>
        /// Gets or sets when it was stored.
        /// </summary>
        [DataMember(Name = "created", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "created")]
        public DateTime created
        {
            get { return createdField; }
            set { createdField = value; }
        }
    }
}
