using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Matching algorithm not supported for the trait.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "MatchingAlgorithmNotSupported", Namespace = "urn://EISFaultContracts")]
    public class MatchingAlgorithmNotSupported : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public MatchingAlgorithmNotSupported(string identifier)
            : base(EIS_ERROR_CODE.MatchingAlgorithmNotSuported, "Matching algorithm not supported for the trait", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this fault. The
        /// identifier stays null, and the code and message are unchanged.
        /// </summary>
        public MatchingAlgorithmNotSupported() : this(null) { }
    }
}
