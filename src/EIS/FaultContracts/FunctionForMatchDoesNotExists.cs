/*
 * Fault for a function for match that does not exist; Registry.Fault wraps any such fault in a
 * FaultException whose reason is this message, for example "Function for match does not exist:
 * F1".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Function for match does not exist.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "FunctionForMatchDoesNotExists", Namespace = "urn://EISFaultContracts")]
    public class FunctionForMatchDoesNotExists : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public FunctionForMatchDoesNotExists(string identifier)
            : base(EIS_ERROR_CODE.FunctionForMatchDoesNotExists, "Function for match does not exist", identifier) { }
        /// <summary>
        /// For XmlSerializer; the message has no suffix.
        /// </summary>
        public FunctionForMatchDoesNotExists() : this(null) { }
    }
}
