/*
 * Lists four text match tests that can be selected for string values, as a serializable data
 * contract.
 */
namespace MinoTia.HL7.ITS.Extension.EIS {
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    [DataContract(Name="MatchingAlgorithmsString", Namespace="urn://EISDatacontracts")]
    [Serializable()]
    [XmlType(TypeName="MatchingAlgorithmsString", Namespace="urn://EISDatacontracts")]
    public enum MatchingAlgorithmsString {
        
        /// <summary>
        /// With no explicit Value, EnumMember uses the member name as the serialized text, so
        /// renaming a member breaks existing messages.
        /// </summary>
        [EnumMember()]
        ContainsPhraseIgnoreCase = 0,
        
        [EnumMember()]
        IdenticalIgnoreCase = 1,
        
        [EnumMember()]
        BeginsWithIgnoreCase = 2,
        
        [EnumMember()]
        EndsWithIgnoreCase = 3,
    }
}
