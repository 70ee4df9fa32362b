using System;
using System.Collections.Generic;
using System.ServiceModel;
using MinoTia.HL7.ITS.Extension.EIS;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MinoTia.EIS.Tests
{
    /// <summary>
    /// Opens the program's hosts once, through Program.Open as Main does, on a port of their own, and makes clients for them.
    /// </summary>
    public static class Eis
    {
        /// <summary>
        /// The trailing slash matters, because service names are appended to this address directly.
        /// </summary>
        public const string BaseAddress = "http://localhost:8741/EIS/";
        public const string ConnectionString = "Host=localhost;Username=eis;Password=eis;Database=eis";

        /// <summary>
        /// A static constructor runs once, before Eis is first used, so every test class shares one
        /// set of hosts. Parallel tests are disabled for the assembly so that they use these hosts
        /// one at a time.
        /// </summary>
        static Eis() => Program.Open(ConnectionString, BaseAddress);

        public static T Client<T>() =>
            new ChannelFactory<T>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, BaseAddress + typeof(T).Name.Substring(1)).CreateChannel();

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, and 12 of them are kept. This keeps
        /// each scenario's identifiers apart from those of other tests and earlier runs that share
        /// the database.
        /// </summary>
        public static string NewIdentifier() => Guid.NewGuid().ToString("N").Substring(0, 12);
    }

    /// <summary>
    /// A domain of its own with an entity type (the one named, or one of its own) and one trait of each data type
    /// assigned to the type; the String trait is mandatory.
    /// </summary>
    public class Scenario
    {
        public static readonly string[] DataTypes = { "String", "Bool", "Byte", "Int", "Real", "DateTime", "Role" };
        /// <summary>
        /// Each instance draws its own Id, so the domain, classifier, type and trait identifiers
        /// below are all new for every scenario.
        /// </summary>
        public readonly string Id = Eis.NewIdentifier(), Domain, Type;
        public readonly IServiceMetadataManagement Metadata = Eis.Client<IServiceMetadataManagement>();
        public readonly IEntityManagement Entities = Eis.Client<IEntityManagement>();
        public readonly IQueryFunctions Query = Eis.Client<IQueryFunctions>();

        public Scenario(string type = null)
        {
            Domain = "D" + Id;
            Type = type ?? "T" + Id;
            Metadata.CreateDomain(new Domain { identifier = Domain, version = "1", description = "test domain" });
            Metadata.CreateEntityTypeClassifier(new EntityTypeClassifier { identifier = "C" + Id, description = "test classifier" });
            // A named type that exists is only assigned to the new domain. A fault from the lookup
            // means the type is unknown, so it is created with the domain already assigned.
            try
            {
                Metadata.RetrieveEntityTypeDefinition(Type);
                Metadata.AssignEntityTypeToDomain(Type, Domain);
            }
            catch (FaultException)
            {
                Metadata.CreateEntityType(new EntityType { identifier = Type, entityTypeClassifierIdentifier = "C" + Id, domainIdentifiers = new List<string> { Domain } });
            }
            foreach (var dataType in DataTypes)
            {
                Metadata.CreateTrait(new Trait { identifier = Trait(dataType), dataType = dataType });
                // Only the String assignment is mandatory, which is the third argument.
                Metadata.CreateTraitAssignment(Trait(dataType), Type, dataType == "String");
            }
        }

        /// <summary>
        /// For example, Id "0a1b2c3d4e5f" and "Int" give the trait "0a1b2c3d4e5fInt".
        /// </summary>
        public string Trait(string dataType) => Id + dataType;

        /// <summary>
        /// An entity of the scenario's domain and type; values are pairs of a data type and a value.
        /// </summary>
        public Entity Entity(string identifier, params string[] values)
        {
            var entity = new Entity { domainIdentifier = Domain, entityTypeIdentifier = Type, entityIdentifier = identifier, traits = new TraitList() };
            // Values are read in pairs, so an odd count throws on the missing last value.
            // ("String", "Meier", "Int", "42") gives two traits.
            for (int i = 0; i < values.Length; i += 2) entity.traits.Add(new Trait { identifier = Trait(values[i]), value = values[i + 1] });
            return entity;
        }

        /// <summary>
        /// The null identifier lets the service choose one, and the chosen identifier is returned.
        /// </summary>
        public string Create(params string[] values) => Entities.CreateEntity(Entity(null, values));

        public Entity Read(string identifier) => Query.GetInformationForEntity(Domain, Type, identifier);

        /// <summary>
        /// Null when the entity carries no value for that trait, as after a value is removed.
        /// </summary>
        public string Value(Entity entity, string dataType) => entity.traits.Find(t => t.identifier == Trait(dataType))?.value;
    }
}
