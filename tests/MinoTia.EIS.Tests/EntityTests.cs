/*
 * Exercises the entity, query and administration services end to end against the running host,
 * each test working inside a Scenario of its own. Entities are created through the scenario
 * helpers, changed through the management client, and read back through the query client to check
 * their statuses and trait values. The later tests check which typed fault each rule answers with.
 * The host and its database are shared, so most tests stay apart by working only in their
 * scenario's own domain and type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS;
using MinoTia.HL7.ITS.Extension.EIS;
using Npgsql;
using Xunit;

namespace MinoTia.EIS.Tests
{
    public class EntityTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test. This field therefore gives each
        /// test its own domain, its own entity type and one trait per data type, with the String
        /// trait mandatory.
        /// </summary>
        private readonly Scenario s = new Scenario();
        private readonly IAdministration administration = Eis.Client<IAdministration>();

        [Fact]
        public void CreatedEntityIsReadBack()
        {
            // Create passes a null identifier, so the service picks one and returns it; the test
            // then reads the entity back by that identifier.
            var id = s.Create("String", "Meier", "Int", "42", "Role", "doctor^clinic");
            var entity = s.Read(id);
            Assert.Equal((s.Domain, s.Type, id, CE.IDENT_ACTIVE.code), (entity.domainIdentifier, entity.entityTypeIdentifier, entity.entityIdentifier, entity.status.code));
            Assert.Equal(("Meier", "42", "doctor^clinic"), (s.Value(entity, "String"), s.Value(entity, "Int"), s.Value(entity, "Role")));
            // When the entity carries an identifier, CreateEntity keeps it and returns it
            // unchanged.
            Assert.Equal("given", s.Entities.CreateEntity(s.Entity("given", "String", "x")));
        }

        [Fact]
        public void UpdateSetsAndRemovesValues()
        {
            var id = s.Create("String", "Meier", "Int", "42", "Bool", "true");
            // Only the listed traits change: Int gets a new value, the empty Bool value removes
            // that value, and the untouched String keeps Meier. A removed value reads back as null
            // because Value finds no trait with that identifier.
            s.Entities.UpdateTraitValues(s.Entity(id, "Int", "43", "Bool", ""));
            var entity = s.Read(id);
            Assert.Equal(("Meier", "43", null), (s.Value(entity, "String"), s.Value(entity, "Int"), s.Value(entity, "Bool")));
            // Emptying the String trait fails because the scenario assigned it as mandatory.
            Assert.Throws<FaultException<InsufficientTraits>>(() => s.Entities.UpdateTraitValues(s.Entity(id, "String", "")));
        }

        [Fact]
        public void InactivateAndActivate()
        {
            var id = s.Create("String", "Meier");
            s.Entities.InactivateEntity(s.Domain, s.Type, id);
            Assert.Equal(CE.IDENT_PASSIVE.code, s.Read(id).status.code);
            // Each status change answers with a fault when the entity already has the target
            // status, here and again after activation below.
            Assert.Throws<FaultException<EntityIsInactive>>(() => s.Entities.InactivateEntity(s.Domain, s.Type, id));
            s.Entities.ActivateEntity(s.Domain, s.Type, id);
            Assert.Equal(CE.IDENT_ACTIVE.code, s.Read(id).status.code);
            Assert.Throws<FaultException<EntityIsActive>>(() => s.Entities.ActivateEntity(s.Domain, s.Type, id));
        }

        [Fact]
        public void MergeUndoMergeAndUnmerge()
        {
            var target = s.Create("String", "Meier", "Int", "7");
            var deprecated = s.Create("String", "Maier");
            s.Entities.MergeEntities(s.Domain, s.Type, target, deprecated, true);
            Assert.Equal(CE.IDENT_PASSIVE.code, s.Read(deprecated).status.code);
            // Merging the same pair again with the roles swapped still faults, so the existing
            // link counts whichever entity was the target.
            Assert.Throws<FaultException<LinkAlreadyExist>>(() => s.Entities.MergeEntities(s.Domain, s.Type, deprecated, target, false));
            // Undo returns the deprecated identifier and makes that entity active again; a second
            // undo then finds no link.
            Assert.Equal(deprecated, s.Entities.UndoMergeEntities(s.Domain, s.Type, target, deprecated));
            Assert.Equal(CE.IDENT_ACTIVE.code, s.Read(deprecated).status.code);
            Assert.Throws<FaultException<LinkDoesNotExist>>(() => s.Entities.UndoMergeEntities(s.Domain, s.Type, target, deprecated));

            s.Entities.MergeEntities(s.Domain, s.Type, target, deprecated, true);
            // Unmerge after a fresh merge returns the identifier of a new entity. The target
            // becomes passive and the deprecated entity active, while the new entity is active and
            // carries the target's values Meier and 7.
            var split = s.Entities.UnMergeEntities(s.Domain, s.Type, target, deprecated, true);
            Assert.Equal((CE.IDENT_PASSIVE.code, CE.IDENT_ACTIVE.code), (s.Read(target).status.code, s.Read(deprecated).status.code));
            var copy = s.Read(split);
            Assert.Equal(("Meier", "7", CE.IDENT_ACTIVE.code), (s.Value(copy, "String"), s.Value(copy, "Int"), copy.status.code));
        }

        [Fact]
        public void LinkUnlinkAndLinkedEntities()
        {
            // A second scenario supplies a domain and type of its own, so the link spans two
            // domains.
            var other = new Scenario();
            var first = s.Create("String", "Meier");
            var second = other.Create("String", "Meier");
            s.Entities.LinkEntities(s.Domain, s.Type, first, other.Domain, other.Type, second);
            // Linking the same pair with the sides swapped faults, so the service treats the link
            // as having no direction.
            Assert.Throws<FaultException<LinkAlreadyExist>>(() => s.Entities.LinkEntities(other.Domain, other.Type, second, s.Domain, s.Type, first));
            // The domain argument is empty, and the last list limits which domains the linked
            // entities may come from. Asking for the scenario's own domain therefore returns
            // nothing, because the partner entity lives in the other domain.
            var linked = s.Query.ListLinkedEntities("", s.Type, first, new List<string> { other.Domain });
            Assert.Equal(second, Assert.Single(linked).entityIdentifier);
            Assert.Empty(s.Query.ListLinkedEntities("", s.Type, first, new List<string> { s.Domain }));
            // Unlinking with the sides in the reverse order of the link still removes it, and the
            // second unlink then finds no link.
            s.Entities.UnlinkEntities(other.Domain, other.Type, second, s.Domain, s.Type, first);
            Assert.Empty(s.Query.ListLinkedEntities("", other.Type, second, new List<string> { s.Domain }));
            Assert.Throws<FaultException<LinkDoesNotExist>>(() => s.Entities.UnlinkEntities(s.Domain, s.Type, first, other.Domain, other.Type, second));
        }

        [Fact]
        public void PurgeRemovesAnInactiveEntity()
        {
            var id = s.Create("String", "Meier");
            // Purge refuses an active entity. After inactivation it deletes the entity, and a read
            // then reports the identifier as unknown.
            Assert.Throws<FaultException<EntityIsActive>>(() => administration.PurgeEntity(s.Domain, s.Type, id));
            s.Entities.InactivateEntity(s.Domain, s.Type, id);
            administration.PurgeEntity(s.Domain, s.Type, id);
            Assert.Throws<FaultException<EntityIdentifierDoesNotExist>>(() => s.Read(id));
        }

        [Fact]
        public void RefreshCacheServesRowsWrittenByAnotherProgram()
        {
            // The domain identifier borrows the scenario id, which keeps it apart from the domains
            // other tests create.
            var domain = "R" + s.Id;
            using (var connection = new NpgsqlConnection(Eis.ConnectionString))
            {
                connection.Open();
                // The row is written over a plain connection that bypasses the service, standing
                // in for another program writing to the database.
                new NpgsqlCommand($"INSERT INTO tbl_Domain VALUES ('{domain}', '1', 'written directly')", connection).ExecuteNonQuery();
            }
            // The test expects the service to answer from what it holds in memory, so the new
            // domain stays unknown until RefreshCache reloads it.
            Assert.Throws<FaultException<DomainIdentifierDoesNotExist>>(() => s.Metadata.RetrieveDomainDefinition(domain));
            administration.RefreshCache();
            Assert.Equal("written directly", s.Metadata.RetrieveDomainDefinition(domain).description);
        }

        [Fact]
        public void StopAndStart()
        {
            // The finally block restarts the host even when the assertion fails. The hosts are
            // opened only once for the whole assembly, and later tests need them running.
            administration.Stop();
            try
            {
                Assert.ThrowsAny<Exception>(() => s.Query.ListSupportedDomains());
            }
            finally
            {
                administration.Start();
            }
            // A fresh client is used after the restart instead of the scenario's channel, which
            // made the call that failed while the host was stopped.
            Assert.Contains(Eis.Client<IQueryFunctions>().ListSupportedDomains(), d => d.identifier == s.Domain);
        }

        [Fact]
        public void FindById()
        {
            var first = s.Create("String", "Meier", "Int", "1");
            var second = s.Create("String", "Muller", "Int", "2");
            // The last list names the traits to return, so each entity comes back with only its
            // Int value. The test expects the results in the order the identifiers were requested.
            var found = s.Query.FindEntitiesById(new List<string> { first, second }, s.Type, s.Domain, new List<string> { s.Trait("Int") });
            Assert.Equal(new[] { "1", "2" }, found.Select(e => Assert.Single(e.traits).value));
            // One unknown identifier in the list faults the whole call; a null trait list is
            // accepted.
            Assert.Throws<FaultException<EntityIdentifierNotAssignedToEntityTypeOnDomain>>(() =>
                s.Query.FindEntitiesById(new List<string> { first, "unknown" }, s.Type, s.Domain, null));
        }

        /// <summary>
        /// Searches the scenario's domain and type with a single criterion whose trait, algorithm
        /// and value are given.
        /// </summary>
        private List<Entity> Find(string dataType, MatchingAlgorithm algorithm, string value) =>
            s.Query.FindEntitiesByTrait(new TraitList { new Trait { identifier = s.Trait(dataType), matchingAlgorithm = algorithm, value = value } },
                new List<string>(), new List<string> { s.Domain }, new List<string> { s.Type });

        /// <summary>
        /// Sorting the identifiers keeps the assertions independent of the order in which the
        /// search returns entities.
        /// </summary>
        private static string[] Names(List<Entity> entities) => entities.Select(e => e.entityIdentifier).OrderBy(n => n).ToArray();

        [Fact]
        public void FindByTraitsUnderEachAlgorithmFamily()
        {
            // Entities a and b carry a value for every data type. Entity c has only a String value
            // and is made inactive, so it can show that searches skip inactive entities.
            s.Entities.CreateEntity(s.Entity("a", "String", "Anna Meier", "Bool", "true", "Byte", "AQI=", "Int", "5", "Real", "1.5", "DateTime", "2020-01-01T00:00:00", "Role", "doctor"));
            s.Entities.CreateEntity(s.Entity("b", "String", "Bert Muller", "Bool", "false", "Byte", "AwQ=", "Int", "10", "Real", "2.5", "DateTime", "2021-06-01T00:00:00", "Role", "nurse^ward"));
            s.Entities.CreateEntity(s.Entity("c", "String", "Carl Meier"));
            s.Entities.InactivateEntity(s.Domain, s.Type, "c");

            // c's Carl Meier also ends with meier when case is ignored, yet only a is found
            // because c is inactive.
            Assert.Equal(new[] { "a" }, Names(Find("String", new MatchingAlgorithmString(MatchingAlgorithmsString.EndsWithIgnoreCase), "MEIER")));
            Assert.Equal(new[] { "b" }, Names(Find("String", new MatchingAlgorithmString(MatchingAlgorithmsString.BeginsWithIgnoreCase), "bert")));
            // a's Bool is true and b's is false, so NotEqualTo true keeps b.
            Assert.Equal(new[] { "b" }, Names(Find("Bool", new MatchingAlgorithmBool(MatchingAlgorithmsBool.NotEqualTo), "true")));
            Assert.Equal(new[] { "b" }, Names(Find("Byte", new MatchingAlgorithmByte(MatchingAlgorithmsByte.IsEqualTo), "AwQ=")));
            // Int values are 5 and 10, so only b's 10 is greater than 9. Real values are 1.5 and
            // 2.5, so only a's 1.5 is smaller than 2.
            Assert.Equal(new[] { "b" }, Names(Find("Int", new MatchingAlgorithmIntRealDateTime(MatchingAlgorithmsIntRealDateTime.IsGratherThan), "9")));
            Assert.Equal(new[] { "a" }, Names(Find("Real", new MatchingAlgorithmIntRealDateTime(MatchingAlgorithmsIntRealDateTime.IsSmallerThan), "2")));
            Assert.Equal(new[] { "b" }, Names(Find("DateTime", new MatchingAlgorithmIntRealDateTime(MatchingAlgorithmsIntRealDateTime.IsEqualTo), "2021-06-01T00:00:00")));
            // a's role doctor has no part after a caret, and the test expects it to count as
            // having no scoper. b's nurse^ward contains ward, so the case-ignoring phrase search
            // finds b.
            Assert.Equal(new[] { "a" }, Names(Find("Role", new MatchingAlgorithmRole(MatchingAlgorithmsRole.ScoperIsNull), "")));
            Assert.Equal(new[] { "b" }, Names(Find("Role", new MatchingAlgorithmRole(MatchingAlgorithmsRole.ContainsPhraseIgnoreCase), "WARD")));
        }

        [Fact]
        public void FindByTraitsWithPaging()
        {
            // Three entities share the same String value, which the identical-ignoring-case
            // criterion on meier matches.
            var ids = new[] { s.Create("String", "Meier"), s.Create("String", "Meier"), s.Create("String", "Meier") };
            var criteria = new TraitList { new Trait { identifier = s.Trait("String"), matchingAlgorithm = new MatchingAlgorithmString(MatchingAlgorithmsString.IdenticalIgnoreCase), value = "meier" } };
            var pages = new List<string>();
            string last = "";
            for (int i = 0; i < 3; i++)
            {
                // Each call passes the last identifier from the previous page and receives a new
                // one through the out argument. With a page size of 2, the three entities give a
                // page of two, then a page of one, then an empty page, in the order the entities
                // were created.
                var page = s.Query.FindEntitiesByTraitWithPaging(criteria, null, new List<string> { s.Domain }, new List<string> { s.Type }, last, 2, out last);
                pages.Add(string.Join(",", page.Select(e => e.entityIdentifier)));
            }
            Assert.Equal(new[] { ids[0] + "," + ids[1], ids[2], "" }, pages);
        }

        [Fact]
        public void ListByTypeAndDomainWithEachStatus()
        {
            var active = s.Create("String", "Meier");
            var inactive = s.Create("String", "Muller");
            s.Entities.InactivateEntity(s.Domain, s.Type, inactive);
            // A null status lists only active entities, the same as asking for IDENT_ACTIVE;
            // IDENT_PASSIVE lists the inactive one.
            Assert.Equal(active, Assert.Single(s.Query.ListEntitiesByEntityTypeAndDomain(s.Domain, s.Type, null, null)).entityIdentifier);
            Assert.Equal(active, Assert.Single(s.Query.ListEntitiesByEntityTypeAndDomain(s.Domain, s.Type, null, CE.IDENT_ACTIVE)).entityIdentifier);
            Assert.Equal(inactive, Assert.Single(s.Query.ListEntitiesByEntityTypeAndDomain(s.Domain, s.Type, null, CE.IDENT_PASSIVE)).entityIdentifier);
        }

        [Fact]
        public void ListOperations()
        {
            var domain = Assert.Single(s.Query.ListSupportedDomains(), d => d.identifier == s.Domain);
            // The domain reports the entity types assigned to it, which here is only the
            // scenario's one type.
            Assert.Equal(new List<string> { s.Type }, domain.entityTypeIdentifiers);
            var traits = s.Query.ListTraitDefinitions(new List<string> { s.Trait("Role"), s.Trait("Byte") });
            // Definitions come back in the order requested, Role before Byte, and an empty request
            // also lists the scenario's Int trait.
            Assert.Equal(new[] { "Role", "Byte" }, traits.Select(t => t.dataType));
            Assert.Contains(s.Query.ListTraitDefinitions(new List<string>()), t => t.identifier == s.Trait("Int"));
            // An unknown trait identifier faults, whereas an unknown classifier identifier below
            // is simply left out of the result.
            Assert.Throws<FaultException<TraitIdentifierDoesNotExist>>(() => s.Query.ListTraitDefinitions(new List<string> { "unknown" }));
            var classifier = Assert.Single(s.Query.ListSupportedEntityTypesClassifiers(new List<string> { "C" + s.Id, "unknown" }));
            Assert.Equal(new List<string> { s.Type }, classifier.entityTypeIdentifiers);
        }

        [Fact]
        public void CreateRulesAnswerTheirFaults()
        {
            // The other scenario supplies a real domain to which this scenario's type is not
            // assigned, along with a trait assigned only to the other scenario's type.
            var other = new Scenario();
            Assert.Throws<FaultException<DomainIdentifierDoesNotExist>>(() =>
                s.Entities.CreateEntity(new Entity { domainIdentifier = "nowhere", entityTypeIdentifier = s.Type }));
            Assert.Throws<FaultException<EntityTypeNotAssignedToDomain>>(() =>
                s.Entities.CreateEntity(new Entity { domainIdentifier = other.Domain, entityTypeIdentifier = s.Type }));
            var id = s.Create("String", "Meier");
            // The identifier of an existing entity cannot be given to a second entity of the same
            // type and domain.
            Assert.Throws<FaultException<EntityIdentifierMustBeUniqueForEntityTypeOnDomain>>(() => s.Entities.CreateEntity(s.Entity(id, "String", "x")));
            // Each create below breaks one rule: a trait listed twice, the mandatory String trait
            // missing, the value many for an Int trait, and a trait not assigned to the type.
            Assert.Throws<FaultException<TraitListDuplicates>>(() => s.Create("String", "a", "String", "b"));
            Assert.Throws<FaultException<InsufficientTraits>>(() => s.Create("Int", "1"));
            Assert.Throws<FaultException<DataTypeUnknown>>(() => s.Create("String", "x", "Int", "many"));
            Assert.Throws<FaultException<TraitNotAssignedToEntityTypeOnDomain>>(() => s.Entities.CreateEntity(
                new Entity { domainIdentifier = s.Domain, entityTypeIdentifier = s.Type, traits = new TraitList { new Trait { identifier = other.Trait("String"), value = "x" } } }));
            // Reading an existing identifier under another scenario's domain and type faults,
            // because the entity was never assigned there.
            Assert.Throws<FaultException<EntityIdentifierNotAssignedToEntityTypeOnDomain>>(() => other.Read(id));
        }

        [Fact]
        public void SearchRulesAnswerTheirFaults()
        {
            // Each of these answers with its own fault: a String algorithm on an Int trait, a
            // DateTime value that does not parse, and a criterion data type that differs from the
            // trait's defined Int.
            Assert.Throws<FaultException<MatchingAlgorithmNotSupported>>(() => Find("Int", new MatchingAlgorithmString(), "1"));
            Assert.Throws<FaultException<InvalidValueForTrait>>(() => Find("DateTime", new MatchingAlgorithmIntRealDateTime(), "yesterday"));
            Assert.Throws<FaultException<InvalidDataTypeForTrait>>(() => s.Query.FindEntitiesByTrait(
                new TraitList { new Trait { identifier = s.Trait("Int"), dataType = "Real", matchingAlgorithm = new MatchingAlgorithmIntRealDateTime(), value = "1" } },
                null, new List<string> { s.Domain }, new List<string> { s.Type }));
        }
    }
}
