using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// A supported domain with its entity types.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "SupportDomain", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "SupportDomain")]
    public class SupportDomain
    {
        private string identifierField;
        private string versionField;
        private string descriptionField;
        private List<string> entityTypeIdentifiersField;

        /// <summary>
        /// Gets or sets the domain identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public string identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        [DataMember(Name = "version", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "version")]
        public string version
        {
            get { return versionField; }
            set { versionField = value; }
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
        /// Gets or sets the identifiers of the entity types assigned to the domain.
        /// </summary>
        [DataMember(Name = "entityTypeIdentifiers", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "entityTypeIdentifiers")]
        public List<string> entityTypeIdentifiers
        {
            get { return entityTypeIdentifiersField; }
            set { entityTypeIdentifiersField = value; }
        }
    }
}
