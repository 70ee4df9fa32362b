/*
 * Data contract for a domain with three optional string members, serialized as identifier, version
 * and description in that order under one namespace by both DataContractSerializer and
 * XmlSerializer.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// A domain.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Domain", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "Domain")]
    public class Domain
    {
        /// <summary>
        /// Registry.Reload fills all three from tbl_Domain, reading description with GetString.
        /// </summary>
        private string identifierField;
        private string versionField;
        private string descriptionField;

        /// <summary>
        /// Gets or sets the domain identifier.
        /// </summary>
        [DataMember(Name = "identifier", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "identifier")]
        public string identifier
        {
            // Registry.Domains is keyed by this value, so changing it after loading leaves the old
            // key in place.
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
    }
}
