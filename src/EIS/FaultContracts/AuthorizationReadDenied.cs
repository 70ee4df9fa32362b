/*
 * A read-denied fault that XmlSerializer can carry; its message is "Read access denied", followed
 * by ": " and the identifier when one is given.
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Read access denied.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "AuthorizationReadDenied", Namespace = "urn://EISFaultContracts")]
    public class AuthorizationReadDenied : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public AuthorizationReadDenied(string identifier)
            : base(EIS_ERROR_CODE.AuthorizationReadDenied, "Read access denied", identifier) { }
        /// <summary>
        /// Gives XmlSerializer the parameterless constructor it needs; the null identifier leaves
        /// the message bare.
        /// </summary>
        public AuthorizationReadDenied() : this(null) { }
    }
}
