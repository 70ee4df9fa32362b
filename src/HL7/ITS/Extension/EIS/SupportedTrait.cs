using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// A trait definition.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "SupportedTrait", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "SupportedTrait")]
    public class SupportedTrait
    {
        /// <summary>
        /// Stays null until assigned, and an omitted element also leaves it null because no member
        /// is required.
        /// </summary>
        private string identifierField;
        /// <summary>
        /// Kept as free text: the setter checks it against no list of type names and stores any
        /// string, empty or null as given.
        /// </summary>
        private string dataTypeField;
        private string descriptionField;

        /// <summary>
        /// Gets or sets the trait identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public string identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
        }

        /// <summary>
        /// Gets or sets the data type.
        /// </summary>
        [DataMember(Name = "dataType", IsRequired = false, Order = 1)]
        [XmlElement(ElementName = "dataType")]
        public string dataType
        {
            get { return dataTypeField; }
            set { dataTypeField = value; }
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
    }
}
