namespace MinoTia.EIS
{
    /// <summary>
    /// Nimmt Benachrichtigungen über Änderungen von Entitäten entgegen.
    /// </summary>
    [System.ServiceModel.ServiceContract()]
    [System.ServiceModel.ServiceKnownType(typeof(MinoTia.HL7.ITS.Extension.EIS.EntityNotification))]
    public interface INotification
    {

        /// <summary>
        /// Gibt formelle Release-Notifications über die Änderungen von Entitäten diese 
        /// werden innerhalb der Domäne verwaltet. Diese Methode wird von einem EIS 
        /// aufgerufen, um alle Consumer, welche sich für diese Fachobjekttypen auf der 
        /// entsprechenden Domäne interessiert haben, über die neuen Änderungen 
        /// (IS_MOVE, IS_UPDATE, IS_ADD, IS_DELETE) zu informieren.
        /// </summary>
        /// <param name="message">Nachricht mit der EntityNotification, welche die Veränderungen für eine bestimmte Entity definiert</param>
        [System.ServiceModel.OperationContractAttribute(Action="http://entity.notify.changes", ReplyAction="*", IsOneWay=false)]
        void Notification(System.ServiceModel.Channels.Message message);
    }
    /// <summary>
    /// Ruft die Methoden für die Anzeige von Stammdaten bzw. Fachojekten.
    /// </summary>
    [System.ServiceModel.ServiceContract()]
    public interface IQueryFunctions
    {

        /// <summary>
        /// WebService Operation: Liefert Domänen, für welche der Aufrufende Client 
        /// berechtigt ist.
        /// </summary>
        /// <returns>
        /// Es wird immer eine Liste von Supportdomains zurück gegeben. Wenn keine 
        /// Domains definiert sind, wird die Liste leer sein.
        /// </returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.SupportDomain> ListSupportedDomains();
        
        /// <summary>
        /// WebService Operation: Retrieve information for a given EntityIdentifier
        /// </summary>
        /// <param name="domainIdentifier">Domain identifiers</param>
        /// <param name="entityTypeIdentifier">Entity type identifiers</param>
        /// <param name="entityIdentifier">Entity identifier</param>
        /// <returns>Entity</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.AuthorizationReadDenied))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        MinoTia.HL7.ITS.Extension.EIS.Entity GetInformationForEntity(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier);
        
        /// <summary>
        /// WebService Operation: Retrieve a list of Entities with traits, 
        /// which refer to the given values
        /// </summary>
        /// <param name="TraitListInput">List of identifiers, data type indicators, matching algorithms, and a data value</param>
        /// <param name="TraitListOutputIdentifiers">List der Merkmalsidentifier welche im Rückgabewert enthalten sein sollen, 
        /// falls diese Liste leer ist werden ALLE Merkmale zurückgeliefert</param>
        /// <param name="DomainIdentifiers">List of domains</param>
        /// <param name="EntityTypeIdentifiers">List of entitytype identifiers</param>
        /// <returns>List of Entities</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityType))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.MatchingAlgorithmNotSupported))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.InvalidValueForTrait))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.InvalidDataTypeForTrait))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.Entity> FindEntitiesByTrait(MinoTia.HL7.ITS.Extension.EIS.TraitList TraitListInput, System.Collections.Generic.List<string> TraitListOutputIdentifiers, System.Collections.Generic.List<string> DomainIdentifiers, System.Collections.Generic.List<string> EntityTypeIdentifiers);
        
        /// <summary>
        /// WebService Operation: Retrieve all entities for a given trait values at page level
        /// </summary>
        /// <param name="TraitListInput">List of identifiers, data type indicators, matching algorithms, and a data value</param>
        /// <param name="TraitListOutputIdentifiers">List of Traiit identifiers which are to be contained in the</param>
        /// <param name="DomainIdentifiers">List of domains</param>
        /// <param name="EntityTypeIdentifiers">List of entitytype identifiers</param>
        /// <param name="lastIndexes">last delivered indexes</param>
        /// <param name="pageCount">deliver statement, how many entities are wanted</param>
        /// <param name="lastIndexesResult">deliver clethe new indexes, to retrieve the next page in another request</param>
        /// <returns>List of Entities</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityType))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.MatchingAlgorithmNotSupported))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.InvalidValueForTrait))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.InvalidDataTypeForTrait))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.Entity> FindEntitiesByTraitWithPaging(MinoTia.HL7.ITS.Extension.EIS.TraitList TraitListInput, System.Collections.Generic.List<string> TraitListOutputIdentifiers, System.Collections.Generic.List<string> DomainIdentifiers, System.Collections.Generic.List<string> EntityTypeIdentifiers, string lastIndexes, int pageCount, out string lastIndexesResult);
        
        /// <summary>
        /// WebService Operation: Retrieve entities by entity type definition, which are having a 
        /// linkage to a given entity
        /// </summary>
        /// <param name="domainIdentifier">Wird aktuell nicht verwendet, Uebergabe an leer wird empfohlen</param>
        /// <param name="entityTypeIdentifier">Entity type identifier of the entity to be linked</param>
        /// <param name="entityIdentifier">Entity identifier of the entity to be linked</param>
        /// <param name="domainIdentifiers">Domains in which the search should take place</param>
        /// <returns>Liste der Entities, welch mit der übergebene Entity verknüpft (logisches OR der Links) sind. Bei leerer Antwort eine leere Liste</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.Entity> ListLinkedEntities(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier, System.Collections.Generic.List<string> domainIdentifiers);
        
        /// <summary>
        /// WebService Operation: Retrieve Entities by the entity type definition
        /// </summary>
        /// <param name="domainIdentifier">Domane identifier</param>
        /// <param name="entityTypeIdentifier">Entity type identifier</param>
        /// <param name="traitIdentifiers">List of trait identifiers</param>
        /// <param name="status">Status: Optional filter criteria, state active or passive 
        /// Wird mit CE.IDENT_ACTIVE bzw. CE.IDENT_PASSIVE uebergeben. Standardmaessig immer nur aktive Entitäten</param>
        /// <returns>Liste der Entties. Bei leerer Antwort eine leere Liste.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityType))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.Entity> ListEntitiesByEntityTypeAndDomain(string domainIdentifier, string entityTypeIdentifier, System.Collections.Generic.List<string> traitIdentifiers, MinoTia.HL7.ITS.CE status);
        
        /// <summary>
        /// WebService Operation: Retrieve trait definitions by the list of trait identifiers
        /// </summary>
        /// <param name="listOfTraitsIdentifiers">List of trait identifiers</param>
        /// <returns>Trait definition</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.SupportedTrait> ListTraitDefinitions(System.Collections.Generic.List<string> listOfTraitsIdentifiers);
        
        /// <summary>
        /// WebService Operation: Retrieve supported entity type classifiers by the list of entity type classifiers
        /// </summary>
        /// <param name="listOfEntitiesTypesClassifier">List der gesuchten EntityTypeClassifiers</param>
        /// <returns>Liste der SupportedEntityClassifier Objekte, invalide Identifier werden ignoriert.</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeClassifierIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.SupportedEntityClassifier> ListSupportedEntityTypesClassifiers(System.Collections.Generic.List<string> listOfEntitiesTypesClassifier);
        
        /// <summary>
        /// WebService Operation: Retrieve entities for entity-identifiers
        /// </summary>
        /// <param name="entityIdentifiers">List of entity identifier</param>
        /// <param name="entityTypeIdentifier">Entytype identifer, which all entities have</param>
        /// <param name="domainIdentifier">Domain from whre the entities should be found</param>
        /// <param name="traitListOutputIdentifiers">Result of the entity trait identifiers, if empty, 
        /// it returns all entity-traits</param>
        /// <returns>List of entities</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityType))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        System.Collections.Generic.List<MinoTia.HL7.ITS.Extension.EIS.Entity> FindEntitiesById(System.Collections.Generic.List<string> entityIdentifiers, string entityTypeIdentifier, string domainIdentifier, System.Collections.Generic.List<string> traitListOutputIdentifiers);
    }
    /// <summary>
    /// Ruft die Methoden zur Administration des Service (Definition von Domaenen, 
    /// Verwaltung von Fachobjekttypbeschreibern und 
    /// Fachobjekttypen, Definition und Verwaltung von Merkmalen, Definition und 
    /// Verwaltung der Merkmalszuordnungen eines Fachobjekttypen auf einzelne 
    /// Domaenen).
    /// </summary>
    [System.ServiceModel.ServiceContract()]
    public interface IServiceMetadataManagement
    {

        /// <summary>
        /// WebService Operation: 
        /// Einer Domäne wird mit ihrem Identifier (Berechtigung für die Domäne) 
        /// definiert. Weitere Attribute der Domäne sind Version und Beschreibung.
        /// Es dürfen alle Pflichtattribute der Domain übermittelt werden, ansonsten 
        /// Abbruch.
        /// </summary>
        /// <param name="domain">Domain</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.IdentifierMustBeUnique))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void CreateDomain(MinoTia.HL7.ITS.Extension.EIS.Domain domain);
        
        /// <summary>
        /// WebService Operation: This operation retrieves the data of a single DomainDefinition.
        /// all its attributes are contained within a
        /// DomainDefinitionType class. It must be specified wchich DomainDefinition shall be retrieved
        /// all standard attributes of a DomainDefinition are written up in the result. 
        /// Optionally the parameter "IsFluxManagement" can determined wether
        /// the ConformanceProfile reference (OID + 
        /// Version ContentDefinition) and the traits of the domain 
        /// supporting trait sections shall receive delivery.
        /// </summary>
        /// <param name="domainIdentifier">Domain identifiert</param>
        /// <returns>Domain</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        MinoTia.HL7.ITS.Extension.EIS.Domain RetrieveDomainDefinition(string domainIdentifier);
        
        /// <summary>
        /// WebService Operation:
        /// Einer Domäne wird mit ihrem Identifier (Berechtigung für die Domäne) 
        /// definiert. Weitere Attribute der Domäne sind Version und Beschreibung.
        /// Es dürfen alle Pflichtattribute der Domain übermittelt werden, ansonsten 
        /// Abbruch.
        /// </summary>
        /// <param name="domain">Domain</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void UpdateDomainDefinition(MinoTia.HL7.ITS.Extension.EIS.Domain domain);
        
        /// <summary>
        /// WebService Operation: This operation creates a new EntityTypeClassifier
        /// </summary>
        /// <param name="classifier">EntityTypeClassifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.IdentifierMustBeUnique))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void CreateEntityTypeClassifier(MinoTia.HL7.ITS.Extension.EIS.EntityTypeClassifier classifier);
        
        /// <summary>
        /// WebService Operation:
        /// This operation retrieves data from an EntityTypeClassifier. 
        /// all its attributes are contained within a EntityTypeClassifier class. 
        /// It must be specified which EntityTypeClassifier shall be retrieved.
        /// </summary>
        /// <param name="etcIdentifier">EntityTypeClassifier identifier</param>
        /// <returns>EntityTypeCLassifier</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeClassifierIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        MinoTia.HL7.ITS.Extension.EIS.EntityTypeClassifier RetrieveEntityTypeClassifierDefinition(string etcIdentifier);
        
        /// <summary>
        /// WebService Operation: This operation updates an EntityTypeClassifier
        /// </summary>
        /// <param name="classifier">EntityTypeClassifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeClassifierIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void UpdateEntityTypeClassifierDefinition(MinoTia.HL7.ITS.Extension.EIS.EntityTypeClassifier classifier);
        
        /// <summary>
        /// WebService Operation: This operation creates a new EntityType
        /// </summary>
        /// <param name="entityType">EntityType</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.IdentifierMustBeUnique))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeClassifierIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void CreateEntityType(MinoTia.HL7.ITS.Extension.EIS.EntityType entityType);
        
        /// <summary>
        /// WebService Operation: This operation retrieves data in an EntityType
        /// </summary>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <returns>Entitytype</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        MinoTia.HL7.ITS.Extension.EIS.EntityType RetrieveEntityTypeDefinition(string entityTypeIdentifier);
        
        /// <summary>
        /// WebService Operation:  This operation updates the data of an EntityType.
        /// </summary>
        /// <param name="entityType">EntityType</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeClassifierIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void UpdateEntityTypeDefinition(MinoTia.HL7.ITS.Extension.EIS.EntityType entityType);
        
        /// <summary>
        /// WebService Operation:
        /// This operation assigns an Entity Type to a Domain
        /// </summary>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="domainIdentifier">Domain identifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void AssignEntityTypeToDomain(string entityTypeIdentifier, string domainIdentifier);
        
        /// <summary>
        /// WebService Operation: This operation removes an EnityType from a Domain. 
        /// It doesn't delete the Domain by itself, but all TraitMapping for the Domain and EntityType will be deleted. 
        /// Now the EntityType can be remove from the Domain by calling the remove operation.
        /// </summary>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="domainIdentifier">Domain identifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void RemoveEntityTypeFromDomain(string entityTypeIdentifier, string domainIdentifier);
        
        /// <summary>
        /// WebService Operation: This operation creates a new trait
        /// </summary>
        /// <param name="trait">Trait</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.IdentifierMustBeUnique))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.InvalidDataTypeForTrait))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void CreateTrait(MinoTia.HL7.ITS.Extension.EIS.Trait trait);
        
        /// <summary>
        /// WebService Operation: This operation updates the data of a trait.
        /// </summary>
        /// <param name="trait">Trait</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.InvalidDataTypeForTrait))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void UpdateTraitDefinition(MinoTia.HL7.ITS.Extension.EIS.Trait trait);
        
        /// <summary>
        /// WebService Operation: This operation retrieves data of a trait.
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <returns>Trait</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.NullMethodeParameterOrNoValueStored))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        MinoTia.HL7.ITS.Extension.EIS.Trait RetrieveTraitDefinition(string traitIdentifier);
        
        /// <summary>
        /// WebService Operation: This operation assigns a trait to a given entity type and a range of domains. 
        /// The assigned entity types must be supported by the Domains.
        /// Domain and entitytype identifiers will be paired by position in list. If no entity type for a position 
        /// exist, the last entity type of the list will be used. If the list of entity types is empty, an exception will be thrown.
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="domainIdentifiers">List of domain identifiers</param>
        /// <param name="is_Mandatory">List of indicators to state if a trait assignment is mandatory</param>
        [System.Obsolete("Use: void CreateTraitAssignment(string traitIdentifier, string entityTypeIdentifier,bool isMandatory) - instead")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void CreateTraitAssignments(string traitIdentifier, string entityTypeIdentifier, System.Collections.Generic.List<string> domainIdentifiers, System.Collections.Generic.List<bool> is_Mandatory);

        /// <summary>
        /// WebService CreateTraitAssignment: This operation assigns a trait to a given entity type and a given domains. 
        /// The assigned entity type must be supported by the Domain.
        /// Domain must be assigend to the given EntityType before.
        /// If the EntityType is not assinged to the given domain an exception will be thrown.
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="isMandatory"> Indicator to state if a trait assignment is mandatory</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void CreateTraitAssignment(string traitIdentifier, string entityTypeIdentifier, bool isMandatory);

        /// <summary>
        /// WebService Operation: This operation updates the state of trait assignments to given entity type and a range of domains. 
        /// Entity types must be supported by the Domain.
        /// Domain and entitytype identifiers will be paired by position in list. If no entity type for a position 
        /// exist, the last entity type of the list will be used. If the list of entity types is empty, an exception will be thrown.
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="domainIdentifiers">List of domain identifiers</param>
        /// <param name="is_MandatoryList">Indicators to set the mandatory state of the assignment</param>
        [System.Obsolete("Use: void UpdateTraitAssignment(string traitIdentifier, string entityTypeIdentifier,  bool isMandatory); - instead")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void UpdateTraitAssignments(string traitIdentifier, string entityTypeIdentifier, System.Collections.Generic.List<string> domainIdentifiers, System.Collections.Generic.List<bool> is_MandatoryList);

        /// <summary>
        /// WebService Operation: This operation updates the state of trait assignments to a given entity type and a given domain 
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="isMandatory">Indicators to set the mandatory state of the assignment</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void UpdateTraitAssignment(string traitIdentifier, string entityTypeIdentifier, bool isMandatory);

        /// <summary>
        /// WebService Operation: This operation removes a trait assignment to a given EntityType and a range of Domains 
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        /// <param name="domainIdentifiers">List of domain identifiers</param>
        [System.Obsolete("Use: void RemoveTraitAssignment(string traitIdentifier, string entityTypeIdentifier) - instead")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void RemoveTraitAssignments(string traitIdentifier, string entityTypeIdentifier, System.Collections.Generic.List<string> domainIdentifiers);

        /// <summary>
        /// WebService RemoveTraitAssignment: This operation removes a trait assignment to a given EntityType and a given Domain 
        /// </summary>
        /// <param name="traitIdentifier">Trait identifier</param>
        /// <param name="entityTypeIdentifier">EntityType identifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.TraitNotAssignedToEntityTypeOnDomain))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.UnexpectedError))]
        void RemoveTraitAssignment(string traitIdentifier, string entityTypeIdentifier);
    }
    /// <summary>
    /// None of these operations declares a FaultContract, so an exception thrown by an
    /// implementation reaches the caller only as an untyped fault, not as one of the FaultContracts
    /// types used elsewhere in this file. The string returned by Subscribe is the subscription
    /// identifier a caller later passes to Unsubscribe.
    /// </summary>
    [System.ServiceModel.ServiceContract()]
    public interface ISubscribe
    {

        /// <summary>
        /// WebService Operation: Subscribe
        /// Registriert eine Subscription bei dem entsprechenden System, welches 
        /// die Subscription entgegennimmt.
        /// </summary>
        /// <param name="endpointAddress">Endpoint address</param>
        /// <param name="domainIdentifier">Domane identifier</param>
        /// <param name="entitytypeIdentifier">Entity type identifier</param>
        /// <param name="entityIdentifier">Entity identifier</param>
        /// <returns>SubscriptionIdentifier</returns>
        [System.ServiceModel.OperationContractAttribute()]
        string Subscribe(string endpointAddress, string domainIdentifier, string entitytypeIdentifier, string entityIdentifier);
        
        /// <summary>
        /// WebService Operation: Unsubscribe
        /// Beendet eine erstellte Subscription bei dem entsprechenden System, welches 
        /// die Subscription aufruft.
        /// </summary>
        /// <param name="subscriptionIdentifier">Subscription identifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        void Unsubscribe(string subscriptionIdentifier);
    }
    
    /// <summary>
    /// Only Subscribe declares typed faults here; ModifySubscription, Unsubscribe and
    /// ListSubscriptions declare none, so any failure in them reaches the caller as an untyped
    /// fault. The id returned by Subscribe is the key that ModifySubscription and Unsubscribe take.
    /// </summary>
    [System.ServiceModel.ServiceContract()]
    public interface ISubscriptionAdministration
    {
        
        /// <summary>
        /// WebService Operation: Subscribe
        /// Registriert eine Subscription bei dem entsprechenden System (Service), welcher 
        /// die Subscription entgegennimmt.
        /// </summary>
        /// <param name="subscription">Subscription</param>
        /// <returns>SubscriptionId</returns>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.DomainIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeIdentifierDoesNotExist))]
        [System.ServiceModel.FaultContract(typeof(MinoTia.EIS.FaultContracts.EntityTypeNotAssignedToDomain))]
        string Subscribe(MinoTia.WSEventing.Common.Subscription subscription);
        
        /// <summary>
        /// WebService Operation: Modify Subscription  (Aendern von bestehenden Subscription-Einträgen)
        /// Diese Methode ermöglicht das Aendern von vorhandenen Subscription-Einträgen.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void ModifySubscription(string id, MinoTia.WSEventing.Common.Subscription subscription);
        
        /// <summary>
        /// WebService Operation: Unsubscribe  (Beenden einer Subscription)
        /// Beendet eine erstellte Subscription bei dem entsprechenden System.
        /// </summary>
        /// <param name="id">Subscription identifier</param>
        [System.ServiceModel.OperationContractAttribute()]
        void Unsubscribe(string id);
        
        /// <summary>
        /// WebService Operation: List all subscriptions (Liste aller Subscriptions)
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.IList<MinoTia.WSEventing.Common.Subscription> ListSubscriptions();
    }
}
namespace MinoTia.EIS.FaultContracts
{
    /// <summary>
    /// Every member has an explicit number, so reordering or inserting members never shifts an
    /// existing code. The codes fall into the bands 10–32, 40–45, 50–51 and 60–61. No member is 0,
    /// so default(EIS_ERROR_CODE), and any field of this type left unassigned, holds a value that
    /// matches no name; Enum.IsDefined returns false for it and ToString yields "0". Several fault
    /// types used by the contracts above, such as UnexpectedError,
    /// NullMethodeParameterOrNoValueStored, TraitNotAssignedToDomain and
    /// TraitNotAssignedToEntityType, have no member of the same name in this enum.
    /// </summary>
    public enum EIS_ERROR_CODE
    {
        
        /// <summary>
        /// A fault type of the same name is declared by most operations that take a domain
        /// identifier. Examples are GetInformationForEntity, the FindEntities operations,
        /// RetrieveDomainDefinition, AssignEntityTypeToDomain and
        /// ISubscriptionAdministration.Subscribe.
        /// </summary>
        DomainIdentifierDoesNotExist = 10,
        
        /// <summary>
        /// A fault type of the same name is declared by RetrieveEntityTypeClassifierDefinition,
        /// UpdateEntityTypeClassifierDefinition, CreateEntityType, UpdateEntityTypeDefinition and
        /// ListSupportedEntityTypesClassifiers.
        /// </summary>
        EntityTypeClassifierIdentifierDoesNotExist = 11,
        
        /// <summary>
        /// A fault type of the same name is declared by nearly every query and metadata operation
        /// that takes an entity type identifier, and by ISubscriptionAdministration.Subscribe.
        /// </summary>
        EntityTypeIdentifierDoesNotExist = 12,
        
        /// <summary>
        /// In the shown contracts, only GetInformationForEntity and ListLinkedEntities declare a
        /// fault type of this name. FindEntitiesById does not declare it.
        /// </summary>
        EntityIdentifierDoesNotExist = 13,
        
        /// <summary>
        /// A fault type of the same name is declared by the trait searches, by ListTraitDefinitions
        /// and FindEntitiesById, by the trait definition operations and by every trait assignment
        /// operation.
        /// </summary>
        TraitIdentifierDoesNotExist = 14,
        
        /// <summary>
        /// A fault type of the same name is declared by exactly the four create operations
        /// CreateDomain, CreateEntityTypeClassifier, CreateEntityType and CreateTrait. The trait
        /// assignment creators do not declare it.
        /// </summary>
        IdentifierMustBeUnique = 15,
        
        /// <summary>
        /// A fault type of the same name is declared by the entity queries, by the trait assignment
        /// operations, by RemoveEntityTypeFromDomain and by ISubscriptionAdministration.Subscribe.
        /// </summary>
        EntityTypeNotAssignedToDomain = 16,
        
        EntityIsActive = 17,
        
        EntityIsInactive = 18,
        
        EntityIdentifierMustBeUniqueForEntityTypeOnDomain = 19,
        
        LinkDoesNotExist = 20,
        
        LinkAlreadyExist = 21,
        
        NoEntityFound = 22,
        
        UndoMergeUndeterministic = 23,
        
        /// <summary>
        /// A fault type of the same name is declared by GetInformationForEntity,
        /// FindEntitiesByTrait, FindEntitiesByTraitWithPaging, ListLinkedEntities and
        /// FindEntitiesById.
        /// </summary>
        EntityIdentifierNotAssignedToEntityTypeOnDomain = 24,
        
        /// <summary>
        /// A fault type of the same name is declared by the trait searches,
        /// ListEntitiesByEntityTypeAndDomain and FindEntitiesById. It is also declared by every
        /// update and remove trait assignment operation, but not by the create ones.
        /// </summary>
        TraitNotAssignedToEntityTypeOnDomain = 25,
        
        DataTypeUnknown = 26,
        
        TraitListDuplicates = 27,
        
        InsufficientTraits = 28,
        
        MismatchBetweenNumberOfDomainAndMandatoryIndicators = 29,
        
        /// <summary>
        /// The member name is the text produced by ToString and expected by Enum.Parse, so it must
        /// be used exactly as spelled here.
        /// </summary>
        MatchingAlgorithmNotSuported = 30,
        
        /// <summary>
        /// A fault type of the same name is declared by FindEntitiesByTrait,
        /// FindEntitiesByTraitWithPaging, CreateTrait and UpdateTraitDefinition.
        /// </summary>
        InvalidDataTypeForTrait = 31,
        
        /// <summary>
        /// In the shown contracts, only FindEntitiesByTrait and FindEntitiesByTraitWithPaging
        /// declare a fault type of this name.
        /// </summary>
        InvalidValueForTrait = 32,
        
        /// <summary>
        /// Codes 33 to 39 are unassigned, and this band starts at 40.
        /// </summary>
        LinkTraitAlreadyAssignedToEntityType = 40,
        
        FunctionForMatchUnknown = 41,
        
        LinkTraitDoesNotExists = 42,
        
        FunctionForMatchDoesNotExists = 43,
        
        FunctionForMatchIsInUseByLinkAlgorithm = 44,
        
        FunctionForMatchAlreadyExists = 45,
        
        /// <summary>
        /// Codes 46 to 49 are unassigned, and this band holds only 50 and 51.
        /// </summary>
        OldModification = 50,
        
        ModificationAlreadyDone = 51,
        
        /// <summary>
        /// Codes 52 to 59 are unassigned, and this band holds 60 and 61. No operation in the shown
        /// contracts declares a fault type of this name.
        /// </summary>
        AuthorizationUpdateDenied = 60,
        
        /// <summary>
        /// In the shown contracts, only GetInformationForEntity declares a fault type of this name.
        /// </summary>
        AuthorizationReadDenied = 61,
    }
}
namespace MinoTia.HL7.ITS.Extension.EIS
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn://EISDataContracts", TypeName="MatchingAlgorithms")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="urn://EISDataContracts", Name="MatchingAlgorithms")]
    public enum MatchingAlgorithms
    {
        
        /// <summary>
        /// This member is 0, so default(MatchingAlgorithms) and any unset field of this type read
        /// as ContainsPhraseIgnoreCase.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContainsPhraseIgnoreCase,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IdenticalIgnoreCase,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BeginsWithIgnoreCase,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndsWithIgnoreCase,
        
        /// <summary>
        /// The name is serialized as spelled, so it is the exact text a peer must send. Renaming it
        /// breaks that match.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsGratherThan,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsSmallerThan,
        
        /// <summary>
        /// This member is 6 here but 0 in MatchingAlgorithmsBool. Converting between the two enums
        /// by cast would turn IsEqualTo into IsSmallerThan's neighbour rather than IsEqualTo, so
        /// conversion has to go by name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsEqualTo,
        
        /// <summary>
        /// This member is 7 here but 1 in MatchingAlgorithmsBool. The cast
        /// (MatchingAlgorithms)MatchingAlgorithmsBool.NotEqualTo yields IdenticalIgnoreCase.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqualTo,
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn://EISDatacontracts", TypeName="MatchingAlgorithmsBool")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="urn://EISDatacontracts", Name="MatchingAlgorithmsBool")]
    public enum MatchingAlgorithmsBool
    {
        
        /// <summary>
        /// This member is 0, so default(MatchingAlgorithmsBool) and any unset field of this type
        /// read as IsEqualTo.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IsEqualTo,
        
        /// <summary>
        /// This member is 1. Like the other members, it is serialized by name rather than by
        /// number.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotEqualTo,
    }

    /// <summary>
    /// Typ DataContracts.NotificationType.Action
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn://EISDataContracts", TypeName="Action")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="urn://EISDataContracts", Name="Action")]
    public enum Action
    {
        
        /// <summary>
        /// UPDATE is 0, so default(Action) and any unset field of this type read as UPDATE rather
        /// than as "no action". Inside this namespace the unqualified name Action means this enum.
        /// A file that imports both System and this namespace with usings gets an ambiguity error
        /// with System.Action and must qualify the name.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UPDATE,
        
        /// <summary>
        /// DELETE is 1. Members are serialized by name, so renaming DELETE or UPDATE changes the
        /// wire text, but adding a member after them leaves both numbers unchanged.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DELETE,
    }
}
