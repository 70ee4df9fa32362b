using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// An entity type classifier.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "EntityTypeClassifier", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "EntityTypeClassifier")]
    public class EntityTypeClassifier
    {
        /// <summary>
        /// Both backing fields stay null until set or deserialized, because neither member is
        /// required and the accessors do no checks.
        /// </summary>
        private string identifierField;
        private string descriptionField;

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
    }
}
