/*
 * Fault for a duplicate identifier; it keeps the identifier both on its own and inside the
 * message, so "X" gives "Identifier must be unique: X".
 */
using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Identifier must be unique.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "IdentifierMustBeUnique", Namespace = "urn://EISFaultContracts")]
    public class IdentifierMustBeUnique : EISFault
    {
        /// <param name="identifier">The identifier concerned.</param>
        public IdentifierMustBeUnique(string identifier)
            : base(EIS_ERROR_CODE.IdentifierMustBeUnique, "Identifier must be unique", identifier) { }
        /// <summary>
        /// For XmlSerializer; the identifier is null.
        /// </summary>
        public IdentifierMustBeUnique() : this(null) { }
    }
}
