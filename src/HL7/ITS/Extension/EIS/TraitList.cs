using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MinoTia.HL7.ITS.Extension.EIS
{
    /// <summary>
    /// A list of traits: an entity's trait values, or the criteria of a search.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "TraitList", Namespace = "urn://EISDatacontracts")]
    [CollectionDataContract(Namespace = "urn://EISDatacontracts", Name = "TraitList", ItemName = "trait")]
    public class TraitList : List<Trait>
    {
    }
}
