/*
 * Lists nine match tests for a role: the four text tests of MatchingAlgorithmsString, the four
 * comparisons of MatchingAlgorithmsIntRealDateTime, then ScoperIsNull.
 */
namespace MinoTia.HL7.ITS.Extension.EIS {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [DataContract(Name="MatchingAlgorithmsRole", Namespace="urn://EISDatacontracts")]
    [Serializable()]
    [XmlType(TypeName="MatchingAlgorithmsRole", Namespace="urn://EISDatacontracts")]
    public enum MatchingAlgorithmsRole {
        
        [EnumMember()]
        ContainsPhraseIgnoreCase = 0,
        
        [EnumMember()]
        IdenticalIgnoreCase = 1,
        
        [EnumMember()]
        BeginsWithIgnoreCase = 2,
        
        [EnumMember()]
        EndsWithIgnoreCase = 3,
        
        /// <summary>
        /// Comparison members start at 4, so IsEqualTo is 6 here but 2 in
        /// MatchingAlgorithmsIntRealDateTime; convert between these enums by name, not by integer.
        /// </summary>
        [EnumMember()]
        IsGratherThan = 4,
        
        [EnumMember()]
        IsSmallerThan = 5,
        
        [EnumMember()]
        IsEqualTo = 6,
        
        [EnumMember()]
        NotEqualTo = 7,
        
        [EnumMember()]
        ScoperIsNull = 8,
    }
}
