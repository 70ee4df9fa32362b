/*
 * An update-denied fault with its own error code; given the identifier "E1", its message reads
 * "Update access denied: E1".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Update access denied.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "AuthorizationUpdateDenied", Namespace = "urn://EISFaultContracts")]
    public class AuthorizationUpdateDenied : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public AuthorizationUpdateDenied(string identifier)
            : base(EIS_ERROR_CODE.AuthorizationUpdateDenied, "Update access denied", identifier) { }
        /// <summary>
        /// XmlSerializer needs a parameterless constructor; with a null identifier the message is
        /// just "Update access denied".
        /// </summary>
        public AuthorizationUpdateDenied() : this(null) { }
    }
}
