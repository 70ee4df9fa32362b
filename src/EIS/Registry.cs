using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS;
using MinoTia.HL7.ITS.Extension.EIS;
using Npgsql;

namespace MinoTia.EIS
{
    /// <summary>
    /// A trait assigned to an entity type on a domain.
    /// </summary>
    public class TraitAssignment
    {
        public string Trait, EntityType, Domain;
        public bool Mandatory;
    }

    /// <summary>
    /// The registry: access to the database and the metadata cache that the services validate against.
    /// </summary>
    public static class Registry
    {
        private static string connectionString;

        /// <summary>The domains by identifier.</summary>
        public static Dictionary<string, Domain> Domains { get; private set; }

        /// <summary>The entity type classifiers by identifier.</summary>
        public static Dictionary<string, EntityTypeClassifier> Classifiers { get; private set; }

        /// <summary>The entity types by identifier, with the domains they are assigned to.</summary>
        public static Dictionary<string, EntityType> EntityTypes { get; private set; }

        /// <summary>The trait definitions by identifier.</summary>
        public static Dictionary<string, Trait> Traits { get; private set; }

        /// <summary>The trait assignments.</summary>
        public static List<TraitAssignment> Assignments { get; private set; }

        /// <summary>
        /// Connects the registry to the database, creates the missing tables and loads the cache.
        /// </summary>
        public static void Open(string connection)
        {
            connectionString = connection;
            using (var schema = new StreamReader(typeof(Registry).Assembly.GetManifestResourceStream("Schema.sql")))
                Execute(schema.ReadToEnd());
            Reload();
        }

        /// <summary>
        /// Loads the metadata cache from the database.
        /// </summary>
        public static void Reload()
        {
            var typeDomains = Query("SELECT entityType, domain FROM tbl_EntityTypeDomain ORDER BY domain", r => (type: r.GetString(0), domain: r.GetString(1)));
            Domains = Query("SELECT identifier, version, description FROM tbl_Domain",
                r => new Domain { identifier = r.GetString(0), version = r.GetString(1), description = r.GetString(2) }).ToDictionary(d => d.identifier);
            Classifiers = Query("SELECT identifier, description FROM tbl_EntityTypeClassifier",
                r => new EntityTypeClassifier { identifier = r.GetString(0), description = Text(r, 1) }).ToDictionary(c => c.identifier);
            EntityTypes = Query("SELECT identifier, classifier, description FROM tbl_EntityType", r => new EntityType
            {
                identifier = r.GetString(0),
                entityTypeClassifierIdentifier = r.GetString(1),
                description = Text(r, 2),
                domainIdentifiers = typeDomains.Where(t => t.type == r.GetString(0)).Select(t => t.domain).ToList()
            }).ToDictionary(t => t.identifier);
            Traits = Query("SELECT identifier, dataType, description FROM tbl_Trait",
                r => new Trait { identifier = r.GetString(0), dataType = r.GetString(1), description = Text(r, 2) }).ToDictionary(t => t.identifier);
            Assignments = Query("SELECT trait, entityType, domain, mandatory FROM tbl_TraitAssignment",
                r => new TraitAssignment { Trait = r.GetString(0), EntityType = r.GetString(1), Domain = r.GetString(2), Mandatory = r.GetBoolean(3) });
        }

        private static string Text(IDataRecord record, int i) => record.IsDBNull(i) ? null : record.GetString(i);

        private static NpgsqlCommand Command(NpgsqlConnection connection, string sql, object[] args)
        {
            var command = new NpgsqlCommand(sql, connection);
            for (int i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("p" + i, args[i] is List<string> list ? list.ToArray() : args[i] ?? DBNull.Value);
            return command;
        }

        private static NpgsqlConnection Connect()
        {
            var connection = new NpgsqlConnection(connectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Runs a statement whose parameters @p0, @p1, ... are the given arguments; returns the rows affected.
        /// </summary>
        public static int Execute(string sql, params object[] args)
        {
            using (var connection = Connect())
            using (var command = Command(connection, sql, args))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a query and returns the first column of its first row.
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (var connection = Connect())
            using (var command = Command(connection, sql, args))
                return command.ExecuteScalar();
        }

        /// <summary>
        /// Runs a query and maps each row.
        /// </summary>
        public static List<T> Query<T>(string sql, Func<IDataRecord, T> map, params object[] args)
        {
            var rows = new List<T>();
            using (var connection = Connect())
            using (var command = Command(connection, sql, args))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                    rows.Add(map(reader));
            return rows;
        }

        /// <summary>
        /// The fault that answers a broken rule, its message as reason.
        /// </summary>
        public static FaultException<T> Fault<T>(T detail) where T : EISFault => new FaultException<T>(detail, detail.message);

        /// <summary>
        /// Answers NullMethodeParameterOrNoValueStored naming the parameter when its value is null or empty.
        /// </summary>
        public static void Required(object value, string name)
        {
            if (value == null || value as string == "")
                throw new FaultException<NullMethodeParameterOrNoValueStored>(new NullMethodeParameterOrNoValueStored(name), "Parameter is null: " + name);
        }

        /// <summary>
        /// Returns the domain, or answers DomainIdentifierDoesNotExist.
        /// </summary>
        public static Domain CheckDomain(string identifier) =>
            identifier != null && Domains.TryGetValue(identifier, out var domain) ? domain : throw Fault(new DomainIdentifierDoesNotExist(identifier));

        /// <summary>
        /// Returns the entity type, or answers EntityTypeIdentifierDoesNotExist.
        /// </summary>
        public static EntityType CheckEntityType(string identifier) =>
            identifier != null && EntityTypes.TryGetValue(identifier, out var type) ? type : throw Fault(new EntityTypeIdentifierDoesNotExist(identifier));

        /// <summary>
        /// Returns the trait definition, or answers TraitIdentifierDoesNotExist.
        /// </summary>
        public static Trait CheckTrait(string identifier) =>
            identifier != null && Traits.TryGetValue(identifier, out var trait) ? trait : throw Fault(new TraitIdentifierDoesNotExist(identifier));

        /// <summary>
        /// Checks that the domain and the entity type exist and that the type is assigned to the domain.
        /// </summary>
        public static void CheckTypeOnDomain(string domain, string type)
        {
            CheckDomain(domain);
            if (!CheckEntityType(type).domainIdentifiers.Contains(domain))
                throw Fault(new EntityTypeNotAssignedToDomain(type + " on " + domain));
        }

        /// <summary>
        /// Whether an entity of the identifier stands on the domain under the type.
        /// </summary>
        public static bool EntityExists(string domain, string type, string identifier) =>
            (long)Scalar("SELECT count(*) FROM tbl_Entity WHERE domain = @p0 AND entityType = @p1 AND identifier = @p2", domain, type, identifier) > 0;

        /// <summary>
        /// The fault TraitNotAssignedToEntityType, which carries no message of its own for the reason.
        /// </summary>
        public static FaultException<TraitNotAssignedToEntityType> TraitNotAssigned(string trait, string entityType) =>
            new FaultException<TraitNotAssignedToEntityType>(new TraitNotAssignedToEntityType(entityType), "Trait not assigned to entity type: " + trait);

        /// <summary>
        /// Finds an entity by domain (null: any), type and identifier: its key and whether it is active.
        /// </summary>
        public static (int key, bool active) FindEntity(string domain, string type, string identifier)
        {
            if (domain == null) CheckEntityType(type);
            else CheckTypeOnDomain(domain, type);
            var rows = Query("SELECT id, active FROM tbl_Entity WHERE (@p0::text IS NULL OR domain = @p0) AND entityType = @p1 AND identifier = @p2",
                r => (r.GetInt32(0), r.GetBoolean(1)), domain, type, identifier);
            if (rows.Count > 0) return rows[0];
            if ((long)Scalar("SELECT count(*) FROM tbl_Entity WHERE identifier = @p0", identifier) > 0)
                throw Fault(new EntityIdentifierNotAssignedToEntityTypeOnDomain(identifier));
            throw Fault(new EntityIdentifierDoesNotExist(identifier));
        }

        /// <summary>
        /// Loads the entities that a condition on tbl_Entity e selects, ordered by key, with all their trait values.
        /// </summary>
        public static List<(int key, Entity entity)> LoadEntities(string where, params object[] args)
        {
            var entities = new List<(int key, Entity entity)>();
            var rows = Query("SELECT e.id, e.domain, e.entityType, e.identifier, e.active, v.trait, v.value FROM tbl_Entity e " +
                "LEFT JOIN tbl_TraitValue v ON v.entity = e.id WHERE " + where + " ORDER BY e.id, v.trait", r => (key: r.GetInt32(0), entity: new Entity
                {
                    domainIdentifier = r.GetString(1),
                    entityTypeIdentifier = r.GetString(2),
                    entityIdentifier = r.GetString(3),
                    status = r.GetBoolean(4) ? CE.IDENT_ACTIVE : CE.IDENT_PASSIVE,
                    traits = new TraitList()
                }, trait: r.IsDBNull(5) ? null : new Trait
                {
                    identifier = r.GetString(5),
                    dataType = Traits.TryGetValue(r.GetString(5), out var definition) ? definition.dataType : null,
                    value = r.GetString(6)
                }), args);
            foreach (var row in rows)
            {
                if (entities.Count == 0 || entities[entities.Count - 1].key != row.key) entities.Add((row.key, row.entity));
                if (row.trait != null) entities[entities.Count - 1].entity.traits.Add(row.trait);
            }
            return entities;
        }

        /// <summary>
        /// Cuts the entities' traits to the output trait identifiers; an empty list keeps all.
        /// </summary>
        public static List<Entity> Output(IEnumerable<(int key, Entity entity)> entities, List<string> outputTraits)
        {
            var result = entities.Select(e => e.entity).ToList();
            if (outputTraits != null && outputTraits.Count > 0)
                result.ForEach(e => e.traits.RemoveAll(t => !outputTraits.Contains(t.identifier)));
            return result;
        }
    }
}
