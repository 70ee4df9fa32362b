using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// A trait of the link algorithm of an entity type, compared through a match function.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "LinkTrait", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "LinkTrait")]
    public class LinkTrait
    {
        private int identifierField;
        private string entityTypeIdentifierField;
        private string traitIdentifierField;
        private string functionNameField;

        /// <summary>
        /// Gets or sets the link trait identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public int identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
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
        /// Gets or sets the trait identifier.
        /// </summary>
        [DataMember(Name = "traitIdentifier", IsRequired = false, Order = 2)]
        [XmlElement(ElementName = "traitIdentifier")]
        public string traitIdentifier
        {
            get { return traitIdentifierField; }
            set { traitIdentifierField = value; }
        }

        /// <summary>
        /// Gets or sets the name of the match function.
        /// </summary>
        [DataMember(Name = "functionName", IsRequired = false, Order = 3)]
        [XmlElement(ElementName = "functionName")]
        public string functionName
        {
            get { return functionNameField; }
            set { functionNameField = value; }
        }
    }
}
