/*
 * Exercises the metadata management service through a client from Eis.Client, with each test
 * building its own Scenario whose Id suffixes every identifier it uses, so tests don't collide.
 * The first test checks that definitions round-trip and that trait assignments decide which traits
 * Scenario.Create may store. The second checks that each broken metadata rule comes back as its
 * own typed FaultException. Within each test the steps build on earlier ones, so their order
 * matters.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Xml.Serialization;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS.Extension.EIS;
using Xunit;

namespace MinoTia.EIS.Tests
{
    public class MetadataTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own client.
        /// </summary>
        private readonly IServiceMetadataManagement metadata = Eis.Client<IServiceMetadataManagement>();

        [Fact]
        public void MetadataIsStoredAndRetrieved()
        {
            var scenario = new Scenario();
            // The update is checked by reading the domain back and comparing version and
            // description together as one tuple.
            metadata.UpdateDomainDefinition(new Domain { identifier = scenario.Domain, version = "2", description = "changed" });
            var domain = metadata.RetrieveDomainDefinition(scenario.Domain);
            Assert.Equal(("2", "changed"), (domain.version, domain.description));
            // The classifier identifier is "C" plus the scenario Id; nothing in this test creates
            // it, so its description comes from the scenario's setup.
            Assert.Equal("test classifier", metadata.RetrieveEntityTypeClassifierDefinition("C" + scenario.Id).description);
            var type = metadata.RetrieveEntityTypeDefinition(scenario.Type);
            Assert.Equal("C" + scenario.Id, type.entityTypeClassifierIdentifier);
            Assert.Equal(new List<string> { scenario.Domain }, type.domainIdentifiers);
            Assert.Equal("Real", metadata.RetrieveTraitDefinition(scenario.Trait("Real")).dataType);

            // the mandatory String trait is enforced until its assignment is made optional
            Assert.Throws<FaultException<InsufficientTraits>>(() => scenario.Create("Int", "1"));
            // Passing false makes the String assignment optional, so a create that supplies only
            // Int is then accepted.
            metadata.UpdateTraitAssignment(scenario.Trait("String"), scenario.Type, false);
            scenario.Create("Int", "1");

            // a removed assignment no longer admits the trait; removing the type from the domain removes its assignments
            metadata.RemoveTraitAssignment(scenario.Trait("Int"), scenario.Type);
            // Int was accepted just before, so this fault can only come from the removed
            // assignment.
            Assert.Throws<FaultException<TraitNotAssignedToEntityTypeOnDomain>>(() => scenario.Create("Int", "1"));
            metadata.RemoveEntityTypeFromDomain(scenario.Type, scenario.Domain);
            // Removing the type from its only domain leaves an empty domain list, not null.
            Assert.Empty(metadata.RetrieveEntityTypeDefinition(scenario.Type).domainIdentifiers);
            metadata.AssignEntityTypeToDomain(scenario.Type, scenario.Domain);
            // Assigning the type to the domain again does not bring back the earlier trait
            // assignments, so the test expects Bool to be rejected too.
            Assert.Throws<FaultException<TraitNotAssignedToEntityTypeOnDomain>>(() => scenario.Create("Bool", "true"));
        }

        [Fact]
        public void MetadataRulesAnswerTheirFaults()
        {
            var scenario = new Scenario();
            // The fault is kept so that its detail can be serialized further down.
            var unknown = Assert.Throws<FaultException<DomainIdentifierDoesNotExist>>(() => metadata.RetrieveDomainDefinition("nowhere" + scenario.Id));
            Assert.Throws<FaultException<DomainIdentifierDoesNotExist>>(() => metadata.AssignEntityTypeToDomain(scenario.Type, "nowhere" + scenario.Id));
            // The scenario's domain and Int trait already exist, so creating them again breaks
            // uniqueness.
            Assert.Throws<FaultException<IdentifierMustBeUnique>>(() => metadata.CreateDomain(new Domain { identifier = scenario.Domain, version = "1", description = "again" }));
            Assert.Throws<FaultException<IdentifierMustBeUnique>>(() => metadata.CreateTrait(new Trait { identifier = scenario.Trait("Int"), dataType = "Int" }));
            // Leaving out version yields a fault whose detail names the missing parameter.
            var missing = Assert.Throws<FaultException<NullMethodeParameterOrNoValueStored>>(() => metadata.CreateDomain(new Domain { identifier = "V" + scenario.Id, description = "no version" }));
            Assert.Equal("version", missing.Detail.ParameterName);
            // The detail is serialized with XmlSerializer and read back, and its Message has to
            // survive the trip.
            var xml = new StringWriter();
            var serializer = new XmlSerializer(typeof(NullMethodeParameterOrNoValueStored));
            serializer.Serialize(xml, missing.Detail);
            Assert.Equal(missing.Detail.Message, ((NullMethodeParameterOrNoValueStored)serializer.Deserialize(new StringReader(xml.ToString()))).Message);
            // The second detail is written into the same writer and nothing is compared, so this
            // only checks that serializing it does not throw.
            new XmlSerializer(typeof(DomainIdentifierDoesNotExist)).Serialize(xml, unknown.Detail);
            // "Money" is not one of the accepted trait data types.
            Assert.Throws<FaultException<InvalidDataTypeForTrait>>(() => metadata.CreateTrait(new Trait { identifier = "X" + scenario.Id, dataType = "Money" }));
            Assert.Throws<FaultException<EntityTypeClassifierIdentifierDoesNotExist>>(() =>
                metadata.CreateEntityType(new EntityType { identifier = "X" + scenario.Id, entityTypeClassifierIdentifier = "nothing" }));
            Assert.Throws<FaultException<EntityTypeClassifierIdentifierDoesNotExist>>(() =>
                metadata.UpdateEntityTypeDefinition(new EntityType { identifier = scenario.Type, entityTypeClassifierIdentifier = "nothing" }));

            // No domainIdentifiers are given, so this type belongs to no domain, and the next two
            // calls fault for that reason.
            metadata.CreateEntityType(new EntityType { identifier = "Lone" + scenario.Id, entityTypeClassifierIdentifier = "C" + scenario.Id });
            Assert.Throws<FaultException<EntityTypeNotAssignedToDomain>>(() => metadata.CreateTraitAssignment(scenario.Trait("Int"), "Lone" + scenario.Id, false));
            Assert.Throws<FaultException<EntityTypeNotAssignedToDomain>>(() => metadata.RemoveEntityTypeFromDomain("Lone" + scenario.Id, scenario.Domain));
            metadata.AssignEntityTypeToDomain("Lone" + scenario.Id, scenario.Domain);
            // Once the type is on the domain, the fault changes: no Int assignment exists to
            // update.
            Assert.Throws<FaultException<TraitNotAssignedToEntityTypeOnDomain>>(() => metadata.UpdateTraitAssignment(scenario.Trait("Int"), "Lone" + scenario.Id, true));
        }
    }
}
