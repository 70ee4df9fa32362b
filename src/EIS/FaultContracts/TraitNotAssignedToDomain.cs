/*
 * Fault for a trait not assigned to a domain; the constructor passes its error code and the fixed
 * text to EISFault, which appends the identifier when one is given.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Trait not assigned to domain.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TraitNotAssignedToDomain", Namespace = "urn://EISFaultContracts")]
    public class TraitNotAssignedToDomain : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public TraitNotAssignedToDomain(string identifier)
            : base(EIS_ERROR_CODE.TraitNotAssignedToEntityTypeOnDomain, "Trait not assigned to domain", identifier) { }
        /// <summary>
        /// For XmlSerializer; the identifier is null.
        /// </summary>
        public TraitNotAssignedToDomain() : this(null) { }
    }
}
