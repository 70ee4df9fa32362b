/*
 * Raised through Registry.CheckTrait when the trait identifier is null or absent from the cached
 * Traits; a null identifier yields just the fixed message.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Trait identifier does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TraitIdentifierDoesNotExist", Namespace = "urn://EISFaultContracts")]
    public class TraitIdentifierDoesNotExist : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public TraitIdentifierDoesNotExist(string identifier)
            : base(EIS_ERROR_CODE.TraitIdentifierDoesNotExist, "Trait identifier does not exist", identifier) { }
        /// <summary>
        /// The parameterless form that XmlSerializer requires.
        /// </summary>
        public TraitIdentifierDoesNotExist() : this(null) { }
    }
}
