using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS
{
    /// <summary>
    /// A coded element.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "CE", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "CE")]
    public class CE
    {
        private string codeField;

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        [DataMember(Name = "code", IsRequired = false, Order = 0)]
        [XmlElement(ElementName = "code")]
        public string code
        {
            get { return codeField; }
            set { codeField = value; }
        }

        /// <summary>
        /// The status of an active entity.
        /// </summary>
        public static readonly CE IDENT_ACTIVE = new CE { code = "ACTIVE" };

        /// <summary>
        /// The status of an inactive entity.
        /// </summary>
        public static readonly CE IDENT_PASSIVE = new CE { code = "PASSIVE" };
    }
}
