/*
 * Fault for an unknown function for match; the identifier "F1" makes the message "Function for
 * match unknown: F1", and a null identifier leaves just the fixed text.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Function for match unknown.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "FunctionForMatchUnknown", Namespace = "urn://EISFaultContracts")]
    public class FunctionForMatchUnknown : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public FunctionForMatchUnknown(string identifier)
            : base(EIS_ERROR_CODE.FunctionForMatchUnknown, "Function for match unknown", identifier) { }
        /// <summary>
        /// The parameterless form XmlSerializer requires.
        /// </summary>
        public FunctionForMatchUnknown() : this(null) { }
    }
}
