using System;
using System.Xml.Serialization;

namespace MinoTia.EIS.FaultContracts
{
    [Serializable]
    [XmlType(TypeName = "TraitNotAssignedToEntityType", Namespace = "urn://EISFaultContracts")]
    public class TraitNotAssignedToEntityType
    {
       
        private string _entityType;

        /// <summary>
        /// Sets the message.
        /// </summary>
        /// <remarks>
        /// The <code>set</code> function is used to serve the serializer
        /// </remarks>
        /// <value>The string value.</value>
        [XmlElement(IsNullable=false, ElementName="message")]
        public string message
        {
            
            get{return _message;}
            // The serializer overwrites the default message here when it reads the message
            // element.
            set{_message=value;}
        }

        /// <summary>
        /// Gets or sets the entity type.
        /// </summary>
        /// <value>The type of the entity.</value>
        [XmlElement(IsNullable=true, ElementName="entityType")]
        public string entityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraitNotAssignedToEntityType"/> class.
        /// </summary>
        public TraitNotAssignedToEntityType() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraitNotAssignedToEntityType"/> class.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        public TraitNotAssignedToEntityType(string entityType)
        {
            // Null is accepted; because entityType is marked IsNullable, a null value is written
            // as a nil element.
            this._entityType = entityType;
        }

        /// <summary>
        /// Field initializers run before any constructor body wherever they are declared, so both
        /// constructors start with this message.
        /// </summary>
        private string _message = "Trait not assigned to entity type";
    }
}
