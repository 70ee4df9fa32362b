using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Trait stands more than once in the list.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TraitListDuplicates", Namespace = "urn://EISFaultContracts")]
    public class TraitListDuplicates : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public TraitListDuplicates(string identifier)
            : base(EIS_ERROR_CODE.TraitListDuplicates, "Trait stands more than once in the list", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves the identifier
        /// null but keeps the same code and message.
        /// </summary>
        public TraitListDuplicates() : this(null) { }
    }
}
