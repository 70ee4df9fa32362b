using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// An entity type with its classifier and the domains it is assigned to.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityType", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "EntityType")]
    public class EntityType
    {
        private string identifierField;
        private string entityTypeClassifierIdentifierField;
        private string descriptionField;
        private List<string> domainIdentifiersField;

        /// <summary>
        /// Gets or sets the entity type identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public string identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
        }

        /// <summary>
        /// Gets or sets the identifier of its classifier.
        /// </summary>
        [DataMember(Name = "entityTypeClassifierIdentifier", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "entityTypeClassifierIdentifier")]
        public string entityTypeClassifierIdentifier
        {
            get { return entityTypeClassifierIdentifierField; }
            set { entityTypeClassifierIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "description")]
        public string description
        {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        /// <summary>
        /// Gets or sets the identifiers of the domains it is assigned to.
        /// </summary>
        [DataMember(Name = "domainIdentifiers", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "domainIdentifiers")]
        public List<string> domainIdentifiers
        {
            get { return domainIdentifiersField; }
            set { domainIdentifiersField = value; }
        }
    }
}
