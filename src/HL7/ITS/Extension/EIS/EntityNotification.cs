using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// The notification of a change of an entity.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityNotification", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "EntityNotification")]
    public class EntityNotification
    {
        private string domainIdentifierField;
        private string entityTypeIdentifierField;
        private string entityIdentifierField;
        private Action actionField;

        /// <summary>
        /// Gets or sets the domain identifier.
        /// </summary>
        [DataMember(Name = "domainIdentifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "domainIdentifier")]
        public string domainIdentifier
        {
            get { return domainIdentifierField; }
            set { domainIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the entity type identifier.
        /// </summary>
        [DataMember(Name = "entityTypeIdentifier", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "entityTypeIdentifier")]
        public string entityTypeIdentifier
        {
            get { return entityTypeIdentifierField; }
            set { entityTypeIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the entity identifier.
        /// </summary>
        [DataMember(Name = "entityIdentifier", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "entityIdentifier")]
        public string entityIdentifier
        {
            get { return entityIdentifierField; }
            set { entityIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets what happened to the entity.
        /// </summary>
        [DataMember(Name = "action", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "action")]
        public Action action
        {
            get { return actionField; }
            set { actionField = value; }
        }
    }
}
