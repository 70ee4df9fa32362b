/*
 * Defines an abstract matching-algorithm contract and five subclasses, each wrapping a single
 * "value" member whose type picks the family of algorithms (string, role, bool, byte, or
 * int/real/datetime). Every class carries both XmlSerializer and DataContractSerializer attributes
 * under the same namespace, so either serializer produces matching type and element names. The
 * KnownType list on the base lets DataContractSerializer resolve the concrete subclass when a
 * member is declared as the base type. Each subclass offers a parameterless constructor for the
 * serializers and a one-argument constructor for callers.
 */
using System;
using System.Xml.Serialization;
using MinoTia.HL7.ITS.Extension.EIS;
using System.Runtime.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// Corresponds to the EIS MatchingAlgorithm 
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithm", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "MatchingAlgorithm")]
    [KnownType(typeof(MatchingAlgorithmBool))]
    [KnownType(typeof(MatchingAlgorithmByte))]
    [KnownType(typeof(MatchingAlgorithmIntRealDateTime))]
    [KnownType(typeof(MatchingAlgorithmString))]
    [KnownType(typeof(MatchingAlgorithmRole))]
    public abstract class MatchingAlgorithm
    {
        /// <summary>
        /// Protected, so only the subclasses below construct instances.
        /// </summary>
        protected MatchingAlgorithm(){ }
    }

    /// <summary>
    /// Corresponds to the EIS MatchingAlgorithmString class.
    /// MatchingAlgorithmString is a way to specify one of three matching algorithms for a string value (ANY, EQUALIGNORECASE, or CONTAINSPHRASEIGNORECASE).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithmString", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "MatchingAlgorithmString")]
    public class MatchingAlgorithmString : MatchingAlgorithm
    {
        private MatchingAlgorithmsString valueField;

        /// <summary>
        /// The DataMember and XmlElement names both map this property to the "value" element,
        /// keeping the two wire formats aligned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "value", IsRequired = false, Order=0)]
        [XmlElement(ElementName = "value", IsNullable = true)]
        public MatchingAlgorithmsString value
        {
            get { return valueField; }
            set { valueField = value; }
        }

        /// <summary>
        /// XmlSerializer calls this constructor before reading, so a message without a "value"
        /// element keeps ContainsPhraseIgnoreCase. DataContractSerializer does not run
        /// constructors, so there a missing element leaves the field at its type's default.
        /// </summary>
        public MatchingAlgorithmString()
        {
            // Only this subclass sets a non-default starting value; the other parameterless
            // constructors leave the field at its type's default.
            valueField = MatchingAlgorithmsString.ContainsPhraseIgnoreCase;
        }

        public MatchingAlgorithmString(MatchingAlgorithmsString value)
        {
            valueField = value;
        }

    }

    /// <summary>
    /// Corresponds to the EIS MatchingAlgorithmRole class.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithmRole", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "MatchingAlgorithmRole")]    
    public class MatchingAlgorithmRole : MatchingAlgorithm
    {
        private MatchingAlgorithmsRole valueField;
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, ElementName="value")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "value", IsRequired = false, Order=0)]
        public MatchingAlgorithmsRole value
        {
            get { return valueField; }
            set { valueField = value; }
        }
        /// <summary>
        /// Leaves valueField at its type's default, both for callers and for XmlSerializer when
        /// "value" is absent.
        /// </summary>
        public MatchingAlgorithmRole()
        {
        }

        public MatchingAlgorithmRole(MatchingAlgorithmsRole value)
        {
            valueField = value;
        }

    }

    /// <summary>
    /// Corresponds to the EIS MatchingAlgorithmBool 
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithmBool", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "MatchingAlgorithmBool")]   
    public class MatchingAlgorithmBool : MatchingAlgorithm
    {

        private MatchingAlgorithmsBool valueField;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "value", IsRequired = false, Order=0)]
        [System.Xml.Serialization.XmlElement(IsNullable=true, ElementName = "value")]
        public MatchingAlgorithmsBool value
        {
            get { return valueField; }
            set { valueField = value; }
        }
        public MatchingAlgorithmBool(){ }

        public MatchingAlgorithmBool(MatchingAlgorithmsBool value)
        {
            valueField = value;
        }

    }

    /// <summary>
    /// Corresponds to the EIS MatchingAlgorithmByte
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithmByte", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "MatchingAlgorithmByte")]    
    public class MatchingAlgorithmByte : MatchingAlgorithm
    {
        private MatchingAlgorithmsByte valueField;
        
        
        [System.Xml.Serialization.XmlElement(IsNullable = true, ElementName = "value")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "value", IsRequired = false, Order=0)]
        public MatchingAlgorithmsByte value
        {
            get { return valueField; }
            set { valueField = value; }
        }
        public MatchingAlgorithmByte(){ }

        public MatchingAlgorithmByte(MatchingAlgorithmsByte value)
        {
            valueField = value;
        }

    }

    /// <summary>
    /// Corresponds to the EIS MatchingAlgorithmIntRealDatetime class.
    /// MatchingAlgorithmIntRealDateTime is a way to specify equal, greaterthan, less than algorithms for a numeric of datetime
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithmIntRealDatetime", Namespace = "urn://EISDatacontracts")]
    [DataContract(Namespace = "urn://EISDatacontracts", Name = "MatchingAlgorithmIntRealDatetime")]   
    public class MatchingAlgorithmIntRealDateTime : MatchingAlgorithm
    {

        private MatchingAlgorithmsIntRealDateTime valueField;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "value", IsRequired = false, Order=0)]
        [System.Xml.Serialization.XmlElement(IsNullable=true, ElementName = "value")]
        public MatchingAlgorithmsIntRealDateTime value
        {
            get { return valueField; }
            set { valueField = value; }
        }
        public MatchingAlgorithmIntRealDateTime(){}

        public MatchingAlgorithmIntRealDateTime(MatchingAlgorithmsIntRealDateTime value)
        {
            valueField = value;
        }
    }
}
