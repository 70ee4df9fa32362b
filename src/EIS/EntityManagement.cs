/*
 * Every write checks its input against the registry's assignments and entity lookups, changes
 * tbl_Entity, tbl_TraitValue or tbl_Link, and only then sends an UPDATE notification for each
 * entity touched, so a fault raised by the checks leaves nothing changed or notified. CheckTraits
 * and CheckMandatory validate trait lists for creation and update. Link and Unlink keep merges and
 * plain links in one table, told apart by a merged flag, with a merge's target in entity1 and its
 * deprecated entity in entity2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS.Extension.EIS;
using MinoTia.WSEventing.Adapters;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Creates entities and changes their trait values, status, merges and links; every change is notified.
    /// </summary>
    public class EntityManagement : IEntityManagement
    {
        /// <summary>
        /// Checks the given traits of an entity: each exists, is assigned to the type on the domain, stands once,
        /// and has the trait's data type (or none) and a value of it. Returns the values by trait, an empty value as "".
        /// </summary>
        private static Dictionary<string, string> CheckTraits(Entity entity)
        {
            var values = new Dictionary<string, string>();
            // A null trait list counts as empty, so creating an entity with no traits only has to
            // pass the mandatory check.
            foreach (var trait in entity.traits ?? new TraitList())
            {
                var definition = CheckTrait(trait?.identifier);
                // The assignment must match trait, entity type and domain together, so a trait
                // assigned to the type only on another domain is refused.
                if (!Assignments.Any(a => a.Trait == trait.identifier && a.EntityType == entity.entityTypeIdentifier && a.Domain == entity.domainIdentifier))
                    throw Fault(new TraitNotAssignedToEntityTypeOnDomain(trait.identifier));
                // A trait listed twice answers TraitListDuplicates at its second occurrence.
                if (values.ContainsKey(trait.identifier)) throw Fault(new TraitListDuplicates(trait.identifier));
                // The given data type must agree with the definition's. The value is validated
                // only when it is non-empty, since an empty value means no value.
                if (!TraitValues.IsDataTypeOf(trait.dataType, definition.dataType)
                    || !string.IsNullOrEmpty(trait.value) && !TraitValues.IsValid(definition.dataType, trait.value))
                    throw Fault(new DataTypeUnknown(trait.identifier));
                // Null and empty values both become "", which CreateEntity drops and
                // UpdateTraitValues treats as clearing the trait.
                values[trait.identifier] = trait.value ?? "";
            }
            return values;
        }

        /// <summary>
        /// Answers InsufficientTraits when a mandatory trait of the entity's type on its domain has no value.
        /// </summary>
        private static void CheckMandatory(Entity entity, Func<string, bool> hasValue)
        {
            // Only the first mandatory assignment without a value is reported, and the caller's
            // hasValue decides what counts as having one.
            var missing = Assignments.FirstOrDefault(a => a.Mandatory && a.EntityType == entity.entityTypeIdentifier && a.Domain == entity.domainIdentifier && !hasValue(a.Trait));
            if (missing != null) throw Fault(new InsufficientTraits(missing.Trait));
        }

        /// <summary>
        /// One statement inserts the entity as active and, through the CTE's returned id, all its
        /// trait values. unnest pairs the key and value lists by position, which holds because a
        /// Dictionary enumerates Keys and Values in the same order. With no values, unnest yields
        /// no rows and only the entity is inserted.
        /// </summary>
        private static void Insert(string domain, string type, string identifier, Dictionary<string, string> values) =>
            Execute("WITH e AS (INSERT INTO tbl_Entity (domain, entityType, identifier, active) VALUES (@p0, @p1, @p2, true) RETURNING id) " +
                "INSERT INTO tbl_TraitValue (entity, trait, value) SELECT e.id, t, v FROM e, unnest(@p3::text[], @p4::text[]) AS x(t, v)",
                domain, type, identifier, values.Keys.ToList(), values.Values.ToList());

        private static void SetActive(int key, bool active) => Execute("UPDATE tbl_Entity SET active = @p1 WHERE id = @p0", key, active);

        private static void Notify(string domain, string type, params string[] identifiers)
        {
            // Each identifier gets its own notification, always with the UPDATE action, even after
            // a creation.
            foreach (var identifier in identifiers) NotificationAdapter.Notify(domain, type, identifier, HL7.ITS.Extension.EIS.Action.UPDATE);
        }

        /// <inheritdoc/>
        public string CreateEntity(Entity entity)
        {
            Required(entity, "entity");
            CheckTypeOnDomain(entity.domainIdentifier, entity.entityTypeIdentifier);
            // A missing identifier is replaced by a new GUID in "N" form: 32 hex digits without
            // hyphens.
            var identifier = string.IsNullOrEmpty(entity.entityIdentifier) ? Guid.NewGuid().ToString("N") : entity.entityIdentifier;
            if (EntityExists(entity.domainIdentifier, entity.entityTypeIdentifier, identifier))
                throw Fault(new EntityIdentifierMustBeUniqueForEntityTypeOnDomain(identifier));
            // Empty values are dropped here, so they are neither stored nor counted as present for
            // mandatory traits.
            var values = CheckTraits(entity).Where(v => v.Value != "").ToDictionary(v => v.Key, v => v.Value);
            CheckMandatory(entity, values.ContainsKey);
            Insert(entity.domainIdentifier, entity.entityTypeIdentifier, identifier, values);
            Notify(entity.domainIdentifier, entity.entityTypeIdentifier, identifier);
            return identifier;
        }

        /// <inheritdoc/>
        public void UpdateTraitValues(Entity entity)
        {
            Required(entity, "entity");
            var key = FindEntity(entity.domainIdentifier, entity.entityTypeIdentifier, entity.entityIdentifier).key;
            var given = CheckTraits(entity);
            var stored = Query("SELECT trait FROM tbl_TraitValue WHERE entity = @p0", r => r.GetString(0), key);
            // A trait in the request counts only if its value is non-empty, and a trait left out
            // keeps its stored value. Example: with a mandatory Name already stored, a request
            // without Name passes, but a request with Name="" answers InsufficientTraits.
            CheckMandatory(entity, trait => given.TryGetValue(trait, out var value) ? value != "" : stored.Contains(trait));
            // Both statements run in one command. Every given trait's old value is deleted, then
            // only the non-empty values are inserted again, so an empty value removes the trait.
            Execute("DELETE FROM tbl_TraitValue WHERE entity = @p0 AND trait = ANY(@p1);" +
                "INSERT INTO tbl_TraitValue (entity, trait, value) SELECT @p0, t, v FROM unnest(@p1::text[], @p2::text[]) AS x(t, v) WHERE v <> ''",
                key, given.Keys.ToList(), given.Values.ToList());
            Notify(entity.domainIdentifier, entity.entityTypeIdentifier, entity.entityIdentifier);
        }

        /// <inheritdoc/>
        public void InactivateEntity(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier)
        {
            var entity = FindEntity(domainIdentifier, entityTypeIdentifier, entityIdentifier);
            // Inactivating an already inactive entity is refused rather than ignored;
            // ActivateEntity mirrors this.
            if (!entity.active) throw Fault(new EntityIsInactive(entityIdentifier));
            SetActive(entity.key, false);
            Notify(domainIdentifier, entityTypeIdentifier, entityIdentifier);
        }

        /// <inheritdoc/>
        public void ActivateEntity(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier)
        {
            var entity = FindEntity(domainIdentifier, entityTypeIdentifier, entityIdentifier);
            if (entity.active) throw Fault(new EntityIsActive(entityIdentifier));
            SetActive(entity.key, true);
            Notify(domainIdentifier, entityTypeIdentifier, entityIdentifier);
        }

        /// <summary>
        /// Links two entities (a merge: first is the target, second the deprecated); LinkAlreadyExist when they are linked already.
        /// </summary>
        private static void Link(int first, int second, bool merged, string identifiers)
        {
            // The count covers both orders of the pair and both kinds of link, so a merge and a
            // plain link between the same two entities can never coexist.
            if ((long)Scalar("SELECT count(*) FROM tbl_Link WHERE entity1 IN (@p0, @p1) AND entity2 IN (@p0, @p1)", first, second) > 0)
                throw Fault(new LinkAlreadyExist(identifiers));
            Execute("INSERT INTO tbl_Link (entity1, entity2, merged) VALUES (@p0, @p1, @p2)", first, second, merged);
        }

        /// <summary>
        /// Removes the link or merge between two entities, in either direction; returns the second entity of the link
        /// (of a merge: the deprecated one). LinkDoesNotExist when there is none.
        /// </summary>
        private static int Unlink(int first, int second, bool merged, string identifiers)
        {
            // Only links of the requested kind are removed, in either stored direction. RETURNING
            // entity2 gives the entity stored second, which for a merge is the deprecated one.
            var removed = Query("DELETE FROM tbl_Link WHERE merged = @p2 AND (entity1 = @p0 AND entity2 = @p1 OR entity1 = @p1 AND entity2 = @p0) RETURNING entity2",
                r => r.GetInt32(0), first, second, merged);
            return removed.Count > 0 ? removed[0] : throw Fault(new LinkDoesNotExist(identifiers));
        }

        /// <inheritdoc/>
        public void MergeEntities(string domainIdentifier, string entityTypeIdentifier, string targetEntityIdentifier, string deprecatedEntityIdentifier, bool InactivateRequest)
        {
            var target = FindEntity(domainIdentifier, entityTypeIdentifier, targetEntityIdentifier);
            var deprecated = FindEntity(domainIdentifier, entityTypeIdentifier, deprecatedEntityIdentifier);
            // The target is passed first so it lands in entity1, which lets Unlink later identify
            // the deprecated entity.
            Link(target.key, deprecated.key, true, targetEntityIdentifier + ", " + deprecatedEntityIdentifier);
            // Without InactivateRequest the deprecated entity stays active, and the merge is
            // recorded only as a link.
            if (InactivateRequest) SetActive(deprecated.key, false);
            Notify(domainIdentifier, entityTypeIdentifier, targetEntityIdentifier, deprecatedEntityIdentifier);
        }

        /// <inheritdoc/>
        public string UndoMergeEntities(string domainIdentifier, string entityTypeIdentifier, string firstEntityIdentifier, string secondEntityIdentifier)
        {
            var first = FindEntity(domainIdentifier, entityTypeIdentifier, firstEntityIdentifier);
            var second = FindEntity(domainIdentifier, entityTypeIdentifier, secondEntityIdentifier);
            // The caller's argument order doesn't matter, because Unlink returns whichever entity
            // was stored as deprecated.
            var deprecated = Unlink(first.key, second.key, true, firstEntityIdentifier + ", " + secondEntityIdentifier);
            // The deprecated entity is reactivated even if the merge did not inactivate it.
            SetActive(deprecated, true);
            Notify(domainIdentifier, entityTypeIdentifier, firstEntityIdentifier, secondEntityIdentifier);
            // Example: after MergeEntities(target A, deprecated B), UndoMergeEntities(B, A) gets
            // B's key back from Unlink. That key equals first.key, so "B" is returned.
            return deprecated == first.key ? firstEntityIdentifier : secondEntityIdentifier;
        }

        /// <inheritdoc/>
        public string UnMergeEntities(string domainIdentifier, string entityTypeIdentifier, string firstEntityIdentifier, string secondEntityIdentifier, bool InactivateRequest)
        {
            var first = FindEntity(domainIdentifier, entityTypeIdentifier, firstEntityIdentifier);
            var second = FindEntity(domainIdentifier, entityTypeIdentifier, secondEntityIdentifier);
            SetActive(Unlink(first.key, second.key, true, firstEntityIdentifier + ", " + secondEntityIdentifier), true);
            var identifier = Guid.NewGuid().ToString("N");
            // A new entity with a fresh GUID gets a copy of the first entity's stored trait
            // values, inserted directly without the trait or mandatory checks.
            Insert(domainIdentifier, entityTypeIdentifier, identifier,
                Query("SELECT trait, value FROM tbl_TraitValue WHERE entity = @p0", r => (r.GetString(0), r.GetString(1)), first.key).ToDictionary(v => v.Item1, v => v.Item2));
            // InactivateRequest inactivates the first entity, whose values now live on in the new
            // one.
            if (InactivateRequest) SetActive(first.key, false);
            Notify(domainIdentifier, entityTypeIdentifier, firstEntityIdentifier, secondEntityIdentifier, identifier);
            return identifier;
        }

        /// <inheritdoc/>
        public void LinkEntities(string firstDomainIdentifier, string firstEntityTypeIdentifier, string firstEntityIdentifier, string secondDomainIdentifier, string secondEntityTypeIdentifier, string secondEntityIdentifier)
        {
            var first = FindEntity(firstDomainIdentifier, firstEntityTypeIdentifier, firstEntityIdentifier);
            var second = FindEntity(secondDomainIdentifier, secondEntityTypeIdentifier, secondEntityIdentifier);
            // A plain link may join entities of different domains and types, and merged is false.
            Link(first.key, second.key, false, firstEntityIdentifier + ", " + secondEntityIdentifier);
            Notify(firstDomainIdentifier, firstEntityTypeIdentifier, firstEntityIdentifier);
            Notify(secondDomainIdentifier, secondEntityTypeIdentifier, secondEntityIdentifier);
        }

        /// <inheritdoc/>
        public void UnlinkEntities(string firstDomainIdentifier, string firstEntityTypeIdentifier, string firstEntityIdentifier, string secondDomainIdentifier, string secondEntityTypeIdentifier, string secondEntityIdentifier)
        {
            var first = FindEntity(firstDomainIdentifier, firstEntityTypeIdentifier, firstEntityIdentifier);
            var second = FindEntity(secondDomainIdentifier, secondEntityTypeIdentifier, secondEntityIdentifier);
            // Only plain links are removed, so a merge between the pair answers LinkDoesNotExist
            // here; the returned key is not needed.
            Unlink(first.key, second.key, false, firstEntityIdentifier + ", " + secondEntityIdentifier);
            Notify(firstDomainIdentifier, firstEntityTypeIdentifier, firstEntityIdentifier);
            Notify(secondDomainIdentifier, secondEntityTypeIdentifier, secondEntityIdentifier);
        }
    }
}
