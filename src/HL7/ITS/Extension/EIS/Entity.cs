using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using MinoTia.HL7.ITS;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// An entity of an entity type on a domain, with its status and trait values.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Entity", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "Entity")]
    public class Entity
    {
        private string domainIdentifierField;
        private string entityTypeIdentifierField;
        private string entityIdentifierField;
        private CE statusField;
        private TraitList traitsField;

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
        /// Gets or sets the entity identifier, unique for the entity type on the domain.
        /// </summary>
        [DataMember(Name = "entityIdentifier", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "entityIdentifier")]
        public string entityIdentifier
        {
            get { return entityIdentifierField; }
            set { entityIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the status: CE.IDENT_ACTIVE or CE.IDENT_PASSIVE.
        /// </summary>
        [DataMember(Name = "status", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "status")]
        public CE status
        {
            get { return statusField; }
            set { statusField = value; }
        }

        /// <summary>
        /// Gets or sets the trait values.
        /// </summary>
        [DataMember(Name = "traits", IsRequired = false, Order = 4)]
        [XmlElement(ElementName = "traits")]
        public TraitList traits
        {
            get { return traitsField; }
            set { traitsField = value; }
        }
    }
}
