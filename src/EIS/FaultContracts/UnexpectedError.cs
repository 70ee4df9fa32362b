using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// This exception type will be used for general/unexpected exceptions 
    /// for instance exceptions thrown by third party APIs such as ADO.NET, etc.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "UnexpectedError", Namespace = "urn://EISFaultContracts")]
    public class UnexpectedError
    {
        /// <summary>
        /// Gets or sets the possible cause of this exception.
        /// </summary>
        /// <value>The possible_cause.</value>
        [XmlElement(ElementName = "PossibleCause", IsNullable = true)]
        public string Possible_cause;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedError"/> class.
        /// </summary>
        public UnexpectedError()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedError"/> class.
        /// </summary>
        /// <param name="possible_cause">The possible_cause.</param>
        public UnexpectedError(string possible_cause)
        {
            // The cause is stored as given, and a null cause is written as a nil PossibleCause
            // element. The parameterless constructor, which XmlSerializer uses, leaves it null.
            this.Possible_cause = possible_cause;
        }
    }
}
