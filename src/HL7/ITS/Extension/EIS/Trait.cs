using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// A trait: its definition, a value of an entity, or a search criterion with its matching algorithm.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Trait", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "Trait")]
    public class Trait
    {
        private string identifierField;
        private string dataTypeField;
        private string descriptionField;
        private string valueField;
        private MatchingAlgorithm matchingAlgorithmField;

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
        /// Gets or sets the data type: String, Bool, Byte, Int, Real, DateTime or Role.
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

        /// <summary>
        /// Gets or sets the value as text.
        /// </summary>
        [DataMember(Name = "value", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "value")]
        public string value
        {
            get { return valueField; }
            set { valueField = value; }
        }

        /// <summary>
        /// Gets or sets the matching algorithm of a search criterion.
        /// </summary>
        [DataMember(Name = "matchingAlgorithm", IsRequired = false, Order = 4)]
        [XmlElement(ElementName = "matchingAlgorithm")]
        public MatchingAlgorithm matchingAlgorithm
        {
            get { return matchingAlgorithmField; }
            set { matchingAlgorithmField = value; }
        }
    }
}
