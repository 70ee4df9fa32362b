/*
 * Validates and applies changes to the registry metadata of domains, entity type classifiers,
 * entity types, traits and trait assignments. Each public method checks its input against the
 * collections imported from Registry (Domains, Classifiers, EntityTypes, Traits, Assignments),
 * then writes SQL and reloads those collections so the next call sees the change. Retrieval
 * methods return what the Check helpers find rather than querying the database. The six
 * trait-assignment methods all go through Assign; they differ only in which domains they cover,
 * how each domain's mandatory flag is chosen, and whether the assignment must already exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS.Extension.EIS;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Manages the metadata: domains, entity type classifiers, entity types, traits and trait assignments.
    /// Every change is written to the database and the registry cache reloaded.
    /// </summary>
    public class ServiceMetadataManagement : IServiceMetadataManagement
    {
        /// <summary>
        /// Rejects an identifier already present in the given cached collection. Callers run
        /// Required on the identifier first, because ContainsKey throws ArgumentNullException on a
        /// null key.
        /// </summary>
        private static void Unique<T>(Dictionary<string, T> existing, string identifier)
        {
            if (existing.ContainsKey(identifier)) throw Fault(new IdentifierMustBeUnique(identifier));
        }

        private static void Change(string sql, params object[] args)
        {
            // The statement runs before Reload so the reloaded cache includes it; if Execute
            // throws, Reload is not reached.
            Execute(sql, args);
            Reload();
        }

        /// <inheritdoc/>
        public void CreateDomain(Domain domain)
        {
            Required(domain, "domain");
            Required(domain.identifier, "identifier");
            Required(domain.version, "version");
            Required(domain.description, "description");
            Unique(Domains, domain.identifier);
            // The uniqueness check reads the cache, so it relies on every earlier write having
            // reloaded through Change.
            Change("INSERT INTO tbl_Domain (identifier, version, description) VALUES (@p0, @p1, @p2)", domain.identifier, domain.version, domain.description);
        }

        /// <inheritdoc/>
        public Domain RetrieveDomainDefinition(string domainIdentifier)
        {
            Required(domainIdentifier, "domainIdentifier");
            return CheckDomain(domainIdentifier);
        }

        /// <inheritdoc/>
        public void UpdateDomainDefinition(Domain domain)
        {
            Required(domain, "domain");
            Required(domain.version, "version");
            Required(domain.description, "description");
            CheckDomain(domain.identifier);
            Change("UPDATE tbl_Domain SET version = @p1, description = @p2 WHERE identifier = @p0", domain.identifier, domain.version, domain.description);
        }

        /// <inheritdoc/>
        public void CreateEntityTypeClassifier(EntityTypeClassifier classifier)
        {
            Required(classifier, "classifier");
            Required(classifier.identifier, "identifier");
            Unique(Classifiers, classifier.identifier);
            // Unlike a domain, a classifier's description is not required and may be written as
            // null.
            Change("INSERT INTO tbl_EntityTypeClassifier (identifier, description) VALUES (@p0, @p1)", classifier.identifier, classifier.description);
        }

        /// <inheritdoc/>
        public EntityTypeClassifier RetrieveEntityTypeClassifierDefinition(string etcIdentifier)
        {
            Required(etcIdentifier, "etcIdentifier");
            return CheckClassifier(etcIdentifier);
        }

        /// <inheritdoc/>
        public void UpdateEntityTypeClassifierDefinition(EntityTypeClassifier classifier)
        {
            Required(classifier, "classifier");
            CheckClassifier(classifier.identifier);
            Change("UPDATE tbl_EntityTypeClassifier SET description = @p1 WHERE identifier = @p0", classifier.identifier, classifier.description);
        }

        /// <summary>
        /// The null test comes first so a missing identifier yields the does-not-exist fault
        /// instead of TryGetValue's ArgumentNullException.
        /// </summary>
        private static EntityTypeClassifier CheckClassifier(string identifier) =>
            identifier != null && Classifiers.TryGetValue(identifier, out var classifier) ? classifier : throw Fault(new EntityTypeClassifierIdentifierDoesNotExist(identifier));

        /// <inheritdoc/>
        public void CreateEntityType(EntityType entityType)
        {
            Required(entityType, "entityType");
            Required(entityType.identifier, "identifier");
            Unique(EntityTypes, entityType.identifier);
            // A classifier is mandatory on creation: a null or unknown classifier identifier
            // faults here before anything is written.
            CheckClassifier(entityType.entityTypeClassifierIdentifier);
            // A null domain list counts as empty, which creates the entity type with no domain
            // links because unnest of an empty array yields no rows.
            var domains = entityType.domainIdentifiers ?? new List<string>();
            // Every domain is validated before the single Change call, so one unknown domain stops
            // the whole creation.
            domains.ForEach(d => CheckDomain(d));
            // The two statements go in one Execute call; DISTINCT collapses repeated domains, so
            // ["A","A"] inserts one link row.
            Change("INSERT INTO tbl_EntityType (identifier, classifier, description) VALUES (@p0, @p1, @p2);" +
                "INSERT INTO tbl_EntityTypeDomain (entityType, domain) SELECT DISTINCT @p0, unnest(@p3::text[])",
                entityType.identifier, entityType.entityTypeClassifierIdentifier, entityType.description, domains);
        }

        /// <inheritdoc/>
        public EntityType RetrieveEntityTypeDefinition(string entityTypeIdentifier) => CheckEntityType(entityTypeIdentifier);

        /// <inheritdoc/>
        public void UpdateEntityTypeDefinition(EntityType entityType)
        {
            Required(entityType, "entityType");
            var type = CheckEntityType(entityType.identifier);
            // An omitted classifier keeps the current one, since the existing type's classifier
            // identifier is used as the fallback.
            var classifier = CheckClassifier(entityType.entityTypeClassifierIdentifier ?? type.entityTypeClassifierIdentifier);
            var domains = entityType.domainIdentifiers ?? new List<string>();
            domains.ForEach(d => CheckDomain(d));
            // Listed domains are only added, and ON CONFLICT skips ones already linked; domains
            // left out of the list stay assigned.
            Change("UPDATE tbl_EntityType SET classifier = @p1, description = @p2 WHERE identifier = @p0;" +
                "INSERT INTO tbl_EntityTypeDomain (entityType, domain) SELECT DISTINCT @p0, unnest(@p3::text[]) ON CONFLICT DO NOTHING",
                type.identifier, classifier.identifier, entityType.description, domains);
        }

        /// <inheritdoc/>
        public void AssignEntityTypeToDomain(string entityTypeIdentifier, string domainIdentifier)
        {
            CheckEntityType(entityTypeIdentifier);
            CheckDomain(domainIdentifier);
            // Assigning a pair that is already linked inserts nothing but still reloads the cache.
            Change("INSERT INTO tbl_EntityTypeDomain (entityType, domain) VALUES (@p0, @p1) ON CONFLICT DO NOTHING", entityTypeIdentifier, domainIdentifier);
        }

        /// <inheritdoc/>
        public void RemoveEntityTypeFromDomain(string entityTypeIdentifier, string domainIdentifier)
        {
            // Note the argument order of CheckTypeOnDomain: domain first, then entity type.
            CheckTypeOnDomain(domainIdentifier, entityTypeIdentifier);
            // The pair's trait assignments are deleted together with the link, so no assignment is
            // left on a domain the type no longer belongs to.
            Change("DELETE FROM tbl_TraitAssignment WHERE entityType = @p0 AND domain = @p1;" +
                "DELETE FROM tbl_EntityTypeDomain WHERE entityType = @p0 AND domain = @p1", entityTypeIdentifier, domainIdentifier);
        }

        /// <inheritdoc/>
        public void CreateTrait(Trait trait)
        {
            Required(trait, "trait");
            Required(trait.identifier, "identifier");
            Required(trait.dataType, "dataType");
            Unique(Traits, trait.identifier);
            // Only data types accepted by TraitValues.IsDataType can be stored.
            if (!TraitValues.IsDataType(trait.dataType)) throw Fault(new InvalidDataTypeForTrait(trait.dataType));
            Change("INSERT INTO tbl_Trait (identifier, dataType, description) VALUES (@p0, @p1, @p2)", trait.identifier, trait.dataType, trait.description);
        }

        /// <inheritdoc/>
        public void UpdateTraitDefinition(Trait trait)
        {
            Required(trait, "trait");
            CheckTrait(trait.identifier);
            if (!TraitValues.IsDataType(trait.dataType)) throw Fault(new InvalidDataTypeForTrait(trait.dataType));
            Change("UPDATE tbl_Trait SET dataType = @p1, description = @p2 WHERE identifier = @p0", trait.identifier, trait.dataType, trait.description);
        }

        /// <inheritdoc/>
        public Trait RetrieveTraitDefinition(string traitIdentifier)
        {
            Required(traitIdentifier, "traitIdentifier");
            return CheckTrait(traitIdentifier);
        }

        /// <summary>
        /// Creates, updates (mandatory not null) or removes (mandatory null) the assignments of a trait to an entity type on the given domains.
        /// </summary>
        private static void Assign(string traitIdentifier, string entityTypeIdentifier, List<string> domains, Func<int, bool?> mandatory, bool create)
        {
            CheckTrait(traitIdentifier);
            CheckEntityType(entityTypeIdentifier);
            // An empty domain list faults; for the single-domain overloads this means an entity
            // type with no domains cannot take or change trait assignments.
            if (domains.Count == 0) throw Fault(new EntityTypeNotAssignedToDomain(entityTypeIdentifier));
            domains.ForEach(d => CheckTypeOnDomain(d, entityTypeIdentifier));
            // Updates and removals require the assignment to exist on every listed domain;
            // creation skips this check, and its upsert then only changes the mandatory flag of an
            // existing row.
            if (!create && domains.Any(d => !Assignments.Any(a => a.Trait == traitIdentifier && a.EntityType == entityTypeIdentifier && a.Domain == d)))
                throw Fault(new TraitNotAssignedToEntityTypeOnDomain(traitIdentifier));
            // A null flag deletes the row for that domain, any other value upserts it. Each domain
            // gets its own Execute, and the cache is reloaded once after the loop.
            for (int i = 0; i < domains.Count; i++)
                Execute(mandatory(i) == null ? "DELETE FROM tbl_TraitAssignment WHERE trait = @p0 AND entityType = @p1 AND domain = @p2"
                    : "INSERT INTO tbl_TraitAssignment (trait, entityType, domain, mandatory) VALUES (@p0, @p1, @p2, @p3) " +
                      "ON CONFLICT (trait, entityType, domain) DO UPDATE SET mandatory = @p3", traitIdentifier, entityTypeIdentifier, domains[i], mandatory(i));
            Reload();
        }

        /// <summary>
        /// Used by the single-trait overloads so that they cover every domain the entity type
        /// currently belongs to.
        /// </summary>
        private static List<string> DomainsOf(string entityTypeIdentifier) => CheckEntityType(entityTypeIdentifier).domainIdentifiers;

        /// <summary>
        /// Picks the flag at the domain's position, repeating the last flag when the list is
        /// shorter. With flags [true,false] and three domains: i=0 gives true, i=1 false, i=2 uses
        /// index min(2,1)=1, so false. The list needs at least one flag.
        /// </summary>
        private static Func<int, bool?> AtPosition(List<bool> flags) => i => flags[Math.Min(i, flags.Count - 1)];

        /// <inheritdoc/>
        public void CreateTraitAssignments(string traitIdentifier, string entityTypeIdentifier, List<string> domainIdentifiers, List<bool> is_Mandatory) =>
            Assign(traitIdentifier, entityTypeIdentifier, domainIdentifiers, AtPosition(is_Mandatory), true);

        /// <inheritdoc/>
        public void CreateTraitAssignment(string traitIdentifier, string entityTypeIdentifier, bool isMandatory) =>
            Assign(traitIdentifier, entityTypeIdentifier, DomainsOf(entityTypeIdentifier), i => isMandatory, true);

        /// <inheritdoc/>
        public void UpdateTraitAssignments(string traitIdentifier, string entityTypeIdentifier, List<string> domainIdentifiers, List<bool> is_MandatoryList) =>
            Assign(traitIdentifier, entityTypeIdentifier, domainIdentifiers, AtPosition(is_MandatoryList), false);

        /// <inheritdoc/>
        public void UpdateTraitAssignment(string traitIdentifier, string entityTypeIdentifier, bool isMandatory) =>
            Assign(traitIdentifier, entityTypeIdentifier, DomainsOf(entityTypeIdentifier), i => isMandatory, false);

        /// <inheritdoc/>
        public void RemoveTraitAssignments(string traitIdentifier, string entityTypeIdentifier, List<string> domainIdentifiers) =>
            Assign(traitIdentifier, entityTypeIdentifier, domainIdentifiers, i => null, false);

        /// <inheritdoc/>
        public void RemoveTraitAssignment(string traitIdentifier, string entityTypeIdentifier) =>
            Assign(traitIdentifier, entityTypeIdentifier, DomainsOf(entityTypeIdentifier), i => null, false);
    }
}
