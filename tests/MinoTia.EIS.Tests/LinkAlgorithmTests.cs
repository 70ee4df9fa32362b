/*
 * Exercises link algorithm management against the running host. It covers match functions
 * registered by name, link traits that pair a trait of an entity type with a function, and the
 * conflict lists that follow once a link trait exists. Registered functions stay in the shared
 * database between tests, so the tests check for a function before inserting it.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS.Extension.EIS;
using Xunit;

namespace MinoTia.EIS.Tests
{
    public class LinkAlgorithmTests
    {
        private readonly ILinkAlgorithmManagement links = Eis.Client<ILinkAlgorithmManagement>();
        private readonly Scenario s = new Scenario();

        /// <summary>
        /// Inserts the function only when it is missing, because inserting the same name a second
        /// time faults with FunctionForMatchAlreadyExists.
        /// </summary>
        private void Register(string function)
        {
            if (!links.GetAllFunctions().Contains(function)) links.InsertFunction(function);
        }

        [Fact]
        public void MatchFunctions()
        {
            // Deleting md5 first gives the test a known starting state, whatever earlier runs left
            // behind.
            if (links.GetAllFunctions().Contains("md5")) links.DeleteFunction("md5");
            links.InsertFunction("md5");
            Assert.Contains("md5", links.GetAllFunctions());
            Assert.Throws<FaultException<FunctionForMatchAlreadyExists>>(() => links.InsertFunction("md5"));
            // Insert rejects a name for which no function exists.
            Assert.Throws<FaultException<FunctionForMatchDoesNotExists>>(() => links.InsertFunction("no_such_function"));
            var inUse = links.AddTraitToLinkAlgorithm(new LinkTrait { entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("Role"), functionName = "md5" });
            // A function cannot be deleted while a link trait uses it; deleting the link trait
            // first allows the function to be removed.
            Assert.Throws<FaultException<FunctionForMatchIsInUseByLinkAlgorithm>>(() => links.DeleteFunction("md5"));
            links.DeleteTraitFromLinkAlgorithm(inUse);
            links.DeleteFunction("md5");
            Assert.DoesNotContain("md5", links.GetAllFunctions());
            Assert.Throws<FaultException<FunctionForMatchDoesNotExists>>(() => links.DeleteFunction("md5"));
        }

        [Fact]
        public void LinkTraits()
        {
            Register("upper");
            Register("lower");
            var id = links.AddTraitToLinkAlgorithm(new LinkTrait { entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("String"), functionName = "upper" });
            // A trait can carry only one link trait per entity type, so changing its function goes
            // through Modify with the identifier that Add returned.
            Assert.Throws<FaultException<LinkTraitAlreadyAssignedToEntityType>>(() =>
                links.AddTraitToLinkAlgorithm(new LinkTrait { entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("String"), functionName = "lower" }));
            links.ModifyTraitFromLinkAlgorithm(new LinkTrait { identifier = id, entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("String"), functionName = "lower" });
            Assert.Equal("lower", links.GetLinkTrait(id).functionName);
            Assert.Contains(links.GetAllLinkTraits(), t => t.identifier == id && t.traitIdentifier == s.Trait("String"));
            links.DeleteTraitFromLinkAlgorithm(id);
            Assert.Throws<FaultException<LinkTraitDoesNotExists>>(() => links.GetLinkTrait(id));
            Assert.Throws<FaultException<LinkTraitDoesNotExists>>(() => links.ModifyTraitFromLinkAlgorithm(
                new LinkTrait { identifier = id, entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("String"), functionName = "upper" }));

            var other = new Scenario();
            // The trait must be assigned to the entity type, and the function must be registered.
            Assert.Throws<FaultException<TraitNotAssignedToEntityType>>(() =>
                links.AddTraitToLinkAlgorithm(new LinkTrait { entityTypeIdentifier = s.Type, traitIdentifier = other.Trait("String"), functionName = "upper" }));
            Assert.Throws<FaultException<FunctionForMatchUnknown>>(() =>
                links.AddTraitToLinkAlgorithm(new LinkTrait { entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("String"), functionName = "no_such_function" }));
        }

        [Fact]
        public void ConflictingEntities()
        {
            Register("upper");
            var meier = s.Create("String", "Meier");
            var upper = s.Create("String", "MEIER");
            s.Create("String", "Muller");
            // Without a link trait nothing conflicts, even though Meier and MEIER differ only in
            // case.
            Assert.Empty(links.ListConflictingEntities(s.Domain, s.Type, meier, new List<string> { s.Domain }));

            links.AddTraitToLinkAlgorithm(new LinkTrait { entityTypeIdentifier = s.Type, traitIdentifier = s.Trait("String"), functionName = "upper" });
            // With upper on the String trait, Meier and MEIER become equal, so MEIER conflicts
            // with Meier while Muller does not. The entity being asked about is not listed among
            // its own conflicts.
            var conflicting = links.ListConflictingEntities(s.Domain, s.Type, meier, new List<string> { s.Domain });
            Assert.Equal(upper, Assert.Single(conflicting).entityIdentifier);
            var conflict = Assert.Single(links.ListConflicts(new List<string> { s.Domain }, s.Type, new List<string> { s.Trait("String") }));
            // Ordinal order puts MEIER before Meier because E (0x45) sorts below e (0x65).
            Assert.Equal(new[] { "MEIER", "Meier" }, new[] { conflict.Key, conflict.Value }.Select(e => Assert.Single(e.traits).value).OrderBy(v => v, System.StringComparer.Ordinal));
        }
    }
}
