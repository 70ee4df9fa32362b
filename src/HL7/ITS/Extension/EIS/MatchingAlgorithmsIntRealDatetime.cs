/*
 * Lists four comparison tests that can be selected for integer, real and date-time values, as a
 * serializable data contract.
 */
namespace MinoTia.HL7.ITS.Extension.EIS {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Serializers emit this Datetime spelling rather than the C# enum name, so renaming the enum
    /// leaves the wire name unchanged.
    /// </summary>
    [DataContract(Name="MatchingAlgorithmsIntRealDatetime", Namespace="urn://EISDatacontracts")]
    [Serializable()]
    [XmlType(TypeName="MatchingAlgorithmsIntRealDatetime", Namespace="urn://EISDatacontracts")]
    public enum MatchingAlgorithmsIntRealDateTime {
        
        [EnumMember()]
        IsGratherThan = 0,
        
        [EnumMember()]
        IsSmallerThan = 1,
        
        [EnumMember()]
        IsEqualTo = 2,
        
        [EnumMember()]
        NotEqualTo = 3,
    }
}
