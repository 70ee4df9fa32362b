/*
 * Fault for a function for match that already exists; the base constructor stores its code and, if
 * an identifier is given, appends it to the message after a colon.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Function for match already exists.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "FunctionForMatchAlreadyExists", Namespace = "urn://EISFaultContracts")]
    public class FunctionForMatchAlreadyExists : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public FunctionForMatchAlreadyExists(string identifier)
            : base(EIS_ERROR_CODE.FunctionForMatchAlreadyExists, "Function for match already exists", identifier) { }
        /// <summary>
        /// Parameterless for XmlSerializer.
        /// </summary>
        public FunctionForMatchAlreadyExists() : this(null) { }
    }
}
