using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Function for match is in use by the link algorithm.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "FunctionForMatchIsInUseByLinkAlgorithm", Namespace = "urn://EISFaultContracts")]
    public class FunctionForMatchIsInUseByLinkAlgorithm : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public FunctionForMatchIsInUseByLinkAlgorithm(string identifier)
            : base(EIS_ERROR_CODE.FunctionForMatchIsInUseByLinkAlgorithm, "Function for match is in use by the link algorithm", identifier) { }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to deserialize this fault. The
        /// identifier stays null, and the code and message are those above.
        /// </summary>
        public FunctionForMatchIsInUseByLinkAlgorithm() : this(null) { }
    }
}
