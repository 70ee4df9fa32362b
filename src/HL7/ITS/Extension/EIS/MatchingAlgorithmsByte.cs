/*
 * Lists the two match tests that can be selected for byte values, as a serializable data contract
 * written by member name.
 */
namespace MinoTia.HL7.ITS.Extension.EIS {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [DataContract(Name="MatchingAlgorithmsByte", Namespace="urn://EISDatacontracts")]
    [Serializable()]
    [XmlType(TypeName="MatchingAlgorithmsByte", Namespace="urn://EISDatacontracts")]
    public enum MatchingAlgorithmsByte {
        
        [EnumMember()]
        IsEqualTo = 0,
        
        [EnumMember()]
        NotEqualTo = 1,
    }
}
