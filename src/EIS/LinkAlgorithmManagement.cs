/*
 * Link traits live in tbl_LinkTrait and match functions in tbl_MatchFunction, and both are
 * validated against the registry and the database before any write. Conflicts turns a type's link
 * traits into one self-join query with an EXISTS clause for each link trait, comparing the
 * function's results on two entities' values. The two list operations supply the condition that
 * picks which pairs to return, then load the entities through LoadEntities and shape them with
 * Output.
 */
using System.Collections.Generic;
using System.Linq;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS.Extension.EIS;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// The link algorithm: match functions of the database, the link traits of each entity type and the conflicts
    /// (likely duplicates) they find: two active entities of a type whose values of every link trait of the type
    /// give the same result under the trait's function.
    /// </summary>
    public class LinkAlgorithmManagement : ILinkAlgorithmManagement
    {
        /// <summary>
        /// Columns are read by position, so every query passed here selects id, entityType, trait
        /// and functionName in that order.
        /// </summary>
        private static LinkTrait Read(System.Data.IDataRecord r) =>
            new LinkTrait { identifier = r.GetInt32(0), entityTypeIdentifier = r.GetString(1), traitIdentifier = r.GetString(2), functionName = r.GetString(3) };

        private void Check(LinkTrait linkTrait)
        {
            Required(linkTrait, "linkTrait");
            // A function must be registered through InsertFunction before a link trait may use it.
            if (!GetAllFunctions().Contains(linkTrait.functionName)) throw Fault(new FunctionForMatchUnknown(linkTrait.functionName));
            CheckTrait(linkTrait.traitIdentifier);
            CheckEntityType(linkTrait.entityTypeIdentifier);
            // The domain is not considered here: an assignment of the trait to the type on any
            // domain suffices.
            if (!Assignments.Any(a => a.Trait == linkTrait.traitIdentifier && a.EntityType == linkTrait.entityTypeIdentifier))
                throw TraitNotAssigned(linkTrait.traitIdentifier, linkTrait.entityTypeIdentifier);
            // The row carrying the link trait's own identifier is left out, so modifying a link
            // trait without changing its type and trait doesn't collide with itself.
            if ((long)Scalar("SELECT count(*) FROM tbl_LinkTrait WHERE entityType = @p0 AND trait = @p1 AND id <> @p2",
                linkTrait.entityTypeIdentifier, linkTrait.traitIdentifier, linkTrait.identifier) > 0)
                throw Fault(new LinkTraitAlreadyAssignedToEntityType(linkTrait.traitIdentifier));
        }

        /// <inheritdoc/>
        public int AddTraitToLinkAlgorithm(LinkTrait linkTrait)
        {
            Check(linkTrait);
            // RETURNING id gives the new row's identifier, which ModifyTraitFromLinkAlgorithm,
            // DeleteTraitFromLinkAlgorithm and GetLinkTrait take.
            return (int)Scalar("INSERT INTO tbl_LinkTrait (entityType, trait, functionName) VALUES (@p0, @p1, @p2) RETURNING id",
                linkTrait.entityTypeIdentifier, linkTrait.traitIdentifier, linkTrait.functionName);
        }

        /// <inheritdoc/>
        public void ModifyTraitFromLinkAlgorithm(LinkTrait linkTrait)
        {
            Check(linkTrait);
            if (Execute("UPDATE tbl_LinkTrait SET entityType = @p1, trait = @p2, functionName = @p3 WHERE id = @p0",
                linkTrait.identifier, linkTrait.entityTypeIdentifier, linkTrait.traitIdentifier, linkTrait.functionName) == 0)
                throw Fault(new LinkTraitDoesNotExists(linkTrait.identifier.ToString()));
        }

        /// <inheritdoc/>
        public void DeleteTraitFromLinkAlgorithm(int linkTraitIdentifier)
        {
            if (Execute("DELETE FROM tbl_LinkTrait WHERE id = @p0", linkTraitIdentifier) == 0)
                throw Fault(new LinkTraitDoesNotExists(linkTraitIdentifier.ToString()));
        }

        /// <inheritdoc/>
        public LinkTrait GetLinkTrait(int linkTraitIdentifier) =>
            Query("SELECT id, entityType, trait, functionName FROM tbl_LinkTrait WHERE id = @p0", Read, linkTraitIdentifier).FirstOrDefault()
                ?? throw Fault(new LinkTraitDoesNotExists(linkTraitIdentifier.ToString()));

        /// <inheritdoc/>
        public List<LinkTrait> GetAllLinkTraits() => Query("SELECT id, entityType, trait, functionName FROM tbl_LinkTrait ORDER BY id", Read);

        /// <inheritdoc/>
        public void InsertFunction(string functionName)
        {
            Required(functionName, "functionName");
            if (GetAllFunctions().Contains(functionName)) throw Fault(new FunctionForMatchAlreadyExists(functionName));
            // pg_proc is PostgreSQL's catalog of functions, so any function with this name, in any
            // schema and with any arguments, satisfies the check.
            if ((long)Scalar("SELECT count(*) FROM pg_proc WHERE proname = @p0", functionName) == 0) throw Fault(new FunctionForMatchDoesNotExists(functionName));
            Execute("INSERT INTO tbl_MatchFunction (name) VALUES (@p0)", functionName);
        }

        /// <inheritdoc/>
        public List<string> GetAllFunctions() => Query("SELECT name FROM tbl_MatchFunction ORDER BY name", r => r.GetString(0));

        /// <inheritdoc/>
        public void DeleteFunction(string functionName)
        {
            Required(functionName, "functionName");
            if (!GetAllFunctions().Contains(functionName)) throw Fault(new FunctionForMatchDoesNotExists(functionName));
            // A function still used by any link trait cannot be deleted.
            if (GetAllLinkTraits().Any(t => t.functionName == functionName)) throw Fault(new FunctionForMatchIsInUseByLinkAlgorithm(functionName));
            Execute("DELETE FROM tbl_MatchFunction WHERE name = @p0", functionName);
        }

        /// <summary>
        /// The conflicting pairs (e, f) of active entities of the type that a condition selects;
        /// its parameters: @p0 the type, @p1 the domains, @p2 a key. None when the type has no link traits.
        /// </summary>
        private List<(int first, int second)> Conflicts(string type, string where, List<string> domains, int key)
        {
            // The first three parameters are fixed as @p0, @p1 and @p2. Each link trait then
            // appends its trait identifier, so the first one becomes @p3.
            var args = new List<object> { type, domains, key };
            var sql = "SELECT e.id, f.id FROM tbl_Entity e JOIN tbl_Entity f ON f.entityType = e.entityType WHERE e.entityType = @p0 AND e.active AND f.active AND " + where;
            var linkTraits = GetAllLinkTraits().Where(t => t.entityTypeIdentifier == type).ToList();
            // Without link traits there would be no EXISTS clauses and every pair would conflict,
            // so an empty list is returned instead.
            if (linkTraits.Count == 0) return new List<(int, int)>();
            foreach (var linkTrait in linkTraits)
            {
                // A function name can't be passed as a parameter, so it is quoted as an SQL
                // identifier with any inner double quotes doubled.
                var function = "\"" + linkTrait.functionName.Replace("\"", "\"\"") + "\"";
                args.Add(linkTrait.traitIdentifier);
                // Both entities need a value for the trait, and the function's results on those
                // values must be equal; an entity without a value for a link trait never
                // conflicts. Example: with two link traits the query has two EXISTS clauses, with
                // their traits bound as @p3 and @p4.
                sql += " AND EXISTS (SELECT 1 FROM tbl_TraitValue a JOIN tbl_TraitValue b ON b.trait = a.trait WHERE a.entity = e.id AND b.entity = f.id" +
                    $" AND a.trait = @p{args.Count - 1} AND {function}(a.value) = {function}(b.value))";
            }
            return Query(sql + " ORDER BY e.id, f.id", r => (r.GetInt32(0), r.GetInt32(1)), args.ToArray());
        }

        /// <inheritdoc/>
        public List<Entity> ListConflictingEntities(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier, List<string> domainIdentifiers)
        {
            Required(domainIdentifiers, "domainIdentifiers");
            var key = FindEntity(domainIdentifier, entityTypeIdentifier, entityIdentifier).key;
            domainIdentifiers.ForEach(d => CheckDomain(d));
            // The given entity is e, and each other active entity of its type in the listed
            // domains is f. The given entity's own domain need not be listed.
            var keys = Conflicts(entityTypeIdentifier, "e.id = @p2 AND f.id <> e.id AND f.domain = ANY(@p1)", domainIdentifiers, key).Select(p => p.second).ToArray();
            return Output(LoadEntities("e.id = ANY(@p0)", keys), null);
        }

        /// <inheritdoc/>
        public Dictionary<Entity, Entity> ListConflicts(List<string> domainIdentifiers, string entityTypeIdentifier, List<string> traitListOutputIdentifiers)
        {
            Required(domainIdentifiers, "domainIdentifiers");
            domainIdentifiers.ForEach(d => CheckDomain(d));
            var conflicts = new Dictionary<Entity, Entity>();
            // e.id < f.id keeps each pair once, without its mirror; the key 0 is not referred to
            // by this condition.
            foreach (var (first, second) in Conflicts(entityTypeIdentifier, "e.id < f.id AND e.domain = ANY(@p1) AND f.domain = ANY(@p1)", domainIdentifiers, 0))
            {
                // Each pair is loaded by its own query; pair[0] becomes the dictionary key and
                // pair[1] its value.
                var pair = Output(LoadEntities("e.id IN (@p0, @p1)", first, second), traitListOutputIdentifiers);
                conflicts.Add(pair[0], pair[1]);
            }
            return conflicts;
        }
    }
}
