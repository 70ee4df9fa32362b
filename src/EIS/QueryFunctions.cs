/*
 * Read operations answer from the registry's cached metadata (Domains, EntityTypes, Traits,
 * Classifiers) or from entities loaded with LoadEntities. Entity results pass through Output along
 * with the trait identifiers the caller asked for. Search validates every criterion against the
 * registry, then loads all active entities of the listed domains and types and filters them in
 * memory. FindEntitiesByTrait and its paging variant share Search, and the paging variant uses the
 * entity key as a cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS;
using MinoTia.HL7.ITS.Extension.EIS;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Reads entities, searches them by trait values and lists the metadata.
    /// </summary>
    public class QueryFunctions : IQueryFunctions
    {
        /// <inheritdoc/>
        public List<SupportDomain> ListSupportedDomains() => Domains.Values.OrderBy(d => d.identifier).Select(d => new SupportDomain
        {
            identifier = d.identifier,
            version = d.version,
            description = d.description,
            entityTypeIdentifiers = EntityTypes.Values.Where(t => t.domainIdentifiers.Contains(d.identifier)).Select(t => t.identifier).ToList()
        }).ToList();

        /// <inheritdoc/>
        public Entity GetInformationForEntity(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier) =>
            LoadEntities("e.id = @p0", FindEntity(domainIdentifier, entityTypeIdentifier, entityIdentifier).key)[0].entity;

        /// <summary>
        /// The active entities of the types on the domains whose values meet every criterion, ordered by key.
        /// </summary>
        private static IEnumerable<(int key, Entity entity)> Search(TraitList criteria, List<string> domains, List<string> types)
        {
            Required(criteria, "TraitListInput");
            Required(domains, "DomainIdentifiers");
            Required(types, "EntityTypeIdentifiers");
            // Each domain and type must exist; an unknown one faults before anything is loaded.
            domains.ForEach(d => CheckDomain(d));
            types.ForEach(t => CheckEntityType(t));
            foreach (var criterion in criteria)
            {
                // CheckTrait returns the trait's definition, whose data type drives the three
                // checks below.
                var definition = CheckTrait(criterion.identifier);
                // The trait needs an assignment to at least one of the listed types, on any
                // domain.
                if (!Assignments.Any(a => a.Trait == criterion.identifier && types.Contains(a.EntityType)))
                    throw TraitNotAssigned(criterion.identifier, string.Join(", ", types));
                if (!TraitValues.IsDataTypeOf(criterion.dataType, definition.dataType))
                    throw Fault(new InvalidDataTypeForTrait(criterion.identifier));
                if (!TraitValues.Fits(definition.dataType, criterion.matchingAlgorithm))
                    throw Fault(new MatchingAlgorithmNotSupported(criterion.identifier));
                // A null criterion value is validated, and later matched, as "".
                if (!TraitValues.IsValid(definition.dataType, criterion.value ?? ""))
                    throw Fault(new InvalidValueForTrait(criterion.identifier));
            }
            // An entity meets a criterion when any of its traits with that identifier matches, so
            // an entity without a value for the trait never does. With no criteria, All is true
            // and every active entity in scope is returned.
            return LoadEntities("e.active AND e.domain = ANY(@p0) AND e.entityType = ANY(@p1)", domains, types).Where(e => criteria.All(criterion =>
                e.entity.traits.Any(t => t.identifier == criterion.identifier
                    && TraitValues.Matches(t.dataType, criterion.matchingAlgorithm, t.value, criterion.value ?? ""))));
        }

        /// <inheritdoc/>
        public List<Entity> FindEntitiesByTrait(TraitList TraitListInput, List<string> TraitListOutputIdentifiers, List<string> DomainIdentifiers, List<string> EntityTypeIdentifiers) =>
            Output(Search(TraitListInput, DomainIdentifiers, EntityTypeIdentifiers), TraitListOutputIdentifiers);

        /// <inheritdoc/>
        public List<Entity> FindEntitiesByTraitWithPaging(TraitList TraitListInput, List<string> TraitListOutputIdentifiers, List<string> DomainIdentifiers, List<string> EntityTypeIdentifiers, string lastIndexes, int pageCount, out string lastIndexesResult)
        {
            // The cursor is the key of the last entity returned, as a decimal string. Null or
            // empty starts from the beginning, and a non-numeric value makes int.Parse throw.
            var last = string.IsNullOrEmpty(lastIndexes) ? 0 : int.Parse(lastIndexes);
            // Every page reruns the full search and keeps only keys above the cursor. Example:
            // matching keys 3, 7, 9 and 12 with cursor "7" and pageCount 2 give 9 and 12, and the
            // next cursor is "12".
            var page = Search(TraitListInput, DomainIdentifiers, EntityTypeIdentifiers).Where(e => e.key > last).Take(pageCount).ToList();
            // An empty page returns the cursor unchanged, so repeating the call keeps returning
            // nothing.
            lastIndexesResult = page.Count > 0 ? page[page.Count - 1].key.ToString() : lastIndexes;
            return Output(page, TraitListOutputIdentifiers);
        }

        /// <inheritdoc/>
        public List<Entity> ListLinkedEntities(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier, List<string> domainIdentifiers) =>
            Output(LoadEntities("e.id IN (SELECT entity2 FROM tbl_Link WHERE entity1 = @p0 UNION SELECT entity1 FROM tbl_Link WHERE entity2 = @p0) AND e.domain = ANY(@p1)",
                FindEntity(null, entityTypeIdentifier, entityIdentifier).key, domainIdentifiers ?? new List<string>()), null);

        /// <inheritdoc/>
        public List<Entity> ListEntitiesByEntityTypeAndDomain(string domainIdentifier, string entityTypeIdentifier, List<string> traitIdentifiers, CE status)
        {
            CheckTypeOnDomain(domainIdentifier, entityTypeIdentifier);
            // A null status, or one with the active code, lists active entities; any other code
            // lists inactive ones.
            return Output(LoadEntities("e.domain = @p0 AND e.entityType = @p1 AND e.active = @p2",
                domainIdentifier, entityTypeIdentifier, status == null || status.code == CE.IDENT_ACTIVE.code), traitIdentifiers);
        }

        /// <inheritdoc/>
        public List<SupportedTrait> ListTraitDefinitions(List<string> listOfTraitsIdentifiers) =>
            (listOfTraitsIdentifiers == null || listOfTraitsIdentifiers.Count == 0 ? Traits.Keys.OrderBy(t => t).ToList() : listOfTraitsIdentifiers)
                .Select(CheckTrait).Select(t => new SupportedTrait { identifier = t.identifier, dataType = t.dataType, description = t.description }).ToList();

        /// <inheritdoc/>
        public List<SupportedEntityClassifier> ListSupportedEntityTypesClassifiers(List<string> listOfEntitiesTypesClassifier) => Classifiers.Values
            .Where(c => listOfEntitiesTypesClassifier == null || listOfEntitiesTypesClassifier.Count == 0 || listOfEntitiesTypesClassifier.Contains(c.identifier))
            .OrderBy(c => c.identifier).Select(c => new SupportedEntityClassifier
            {
                identifier = c.identifier,
                description = c.description,
                entityTypeIdentifiers = EntityTypes.Values.Where(t => t.entityTypeClassifierIdentifier == c.identifier).Select(t => t.identifier).ToList()
            }).ToList();

        /// <inheritdoc/>
        public List<Entity> FindEntitiesById(List<string> entityIdentifiers, string entityTypeIdentifier, string domainIdentifier, List<string> traitListOutputIdentifiers)
        {
            Required(entityIdentifiers, "entityIdentifiers");
            CheckTypeOnDomain(domainIdentifier, entityTypeIdentifier);
            // All identifiers are loaded in one query, and duplicates in the list don't matter.
            var found = LoadEntities("e.domain = @p0 AND e.entityType = @p1 AND e.identifier = ANY(@p2)", domainIdentifier, entityTypeIdentifier, entityIdentifiers);
            // The first identifier not found answers the fault, so no partial result is ever
            // returned.
            var missing = entityIdentifiers.FirstOrDefault(id => !found.Any(e => e.entity.entityIdentifier == id));
            if (missing != null) throw Fault(new EntityIdentifierNotAssignedToEntityTypeOnDomain(missing));
            return Output(found, traitListOutputIdentifiers);
        }
    }
}
