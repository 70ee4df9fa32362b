using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// An entity type classifier with its entity types.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "SupportedEntityClassifier", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "SupportedEntityClassifier")]
    public class SupportedEntityClassifier
    {
        private string identifierField;
        private string descriptionField;
        private List<string> entityTypeIdentifiersField;

        /// <summary>
        /// Gets or sets the classifier identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public string identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [DataMember(Name = "description", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "description")]
        public string description
        {
            get { return descriptionField; }
            set { descriptionField = value; }
        }

        /// <summary>
        /// Gets or sets the identifiers of its entity types.
        /// </summary>
        [DataMember(Name = "entityTypeIdentifiers", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "entityTypeIdentifiers")]
        public List<string> entityTypeIdentifiers
        {
            get { return entityTypeIdentifiersField; }
            set { entityTypeIdentifiersField = value; }
        }
    }
}
