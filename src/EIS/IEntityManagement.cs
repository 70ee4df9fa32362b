using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Net.Security;
using System.ServiceModel.Web;
using MinoTia.HL7.ITS.Extension.EIS;
using MinoTia.EIS.FaultContracts;

namespace MinoTia.EIS
{
    /// <summary>
    /// Entity Management Service
    /// </summary>
    [ServiceContract]
    public interface IEntityManagement
    {
        /// <summary>
        /// List all exceptions that can occur from calling this service
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierMustBeUniqueForEntityTypeOnDomain))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(TraitIdentifierDoesNotExist))]
        [FaultContract(typeof(TraitNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(DataTypeUnknown))]
        [FaultContract(typeof(TraitListDuplicates))]
        [FaultContract(typeof(InsufficientTraits))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        string CreateEntity(Entity entity);
        /// <summary>
        /// Inactivate the specified entity.
        /// </summary>
        /// <param name="domainIdentifier">Return Entities that are defined in this domain.</param>
        /// <param name="entityTypeIdentifier">Return Entities that are defined as this entity type.</param>
        /// <param name="entityIdentifier">Unique identifier of an entity to return the status of.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(EntityIsInactive))]
        void InactivateEntity(String domainIdentifier, String entityTypeIdentifier, String entityIdentifier);
        /// <summary>
        /// Active the specified entity.
        /// </summary>
        /// <param name="domainIdentifier">Return Entities that are defined in this domain.</param>
        /// <param name="entityTypeIdentifier">Return Entities that are defined as this entity type.</param>
        /// <param name="entityIdentifier">Unique identifier of an entity to return the status of.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(EntityIsActive))]
        void ActivateEntity(String domainIdentifier, String entityTypeIdentifier, String entityIdentifier);
        /// <summary>
        /// The Entity.Merge method specifies that 2 registered entities are actually the same one and should be linked in the Identity repository.
        /// </summary>
        /// <param name="domainIdentifier">Identifies an Entity Domain.</param>
        /// <param name="entityTypeIdentifier">Uniquely identifies an Entity Type.</param>
        /// <param name="targetEntityIdentifier">Uniquely identifies an Entity Identifier within an Entity Domain and Entity Type.</param>
        /// <param name="deprecatedEntityIdentifier">Uniquely identifies an Entity Identifier within an Entity Domain and Entity Type.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(LinkAlreadyExist))]
        void MergeEntities(String domainIdentifier, String entityTypeIdentifier, String targetEntityIdentifier, String deprecatedEntityIdentifier, Boolean InactivateRequest);
        /// <summary>
        /// The Entity.UndoMerge method specifies that an entity that was previously linked through a merge operation is to be unlinked from the deprecated entity.
        /// </summary>
        /// <param name="domainIdentifier">Identifies an Entity Domain.</param>
        /// <param name="entityTypeIdentifier">Uniquely identifies an Entity Type.</param>
        /// <param name="firstEntityIdentifier">Uniquely identifies an Entity Identifier within an Entity Domain and Entity Type.</param>
        /// <param name="secondEntityIdentifier">Uniquely identifies an Entity Identifier within an Entity Domain and Entity Type.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(LinkDoesNotExist))]
        String UndoMergeEntities(String domainIdentifier, String entityTypeIdentifier, String firstEntityIdentifier, String secondEntityIdentifier);
        /// <summary>
        /// UnMerge specifies that an entity that was previously merge is going to be separate this new entity into two other different entities. Also the entity that it was merge is going to be reactivated.
        /// </summary>
        /// <param name="domainIdentifier">Identifies an Entity Domain</param>
        /// <param name="entityTypeIdentifier">Uniquely identifies an Entity Type.</param>
        /// <param name="firstEntityIdentifier">Uniquely identifies an Entity Identifier within an Entity Domain and Entity Type.</param>
        /// <param name="secondEntityIdentifier">Uniquely identifies an Entity Identifier within an Entity Domain and Entity Type.</param>
        /// <param name="InactivateRequest">If it is true, then the Entity that was write in the Entity field is going to be inacticated, else the procces only touch the tables that have an entity with relationship.</param>
        /// <returns>new EntityIdentifier</returns>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(LinkDoesNotExist))]
        String UnMergeEntities(String domainIdentifier, String entityTypeIdentifier, String firstEntityIdentifier, String secondEntityIdentifier,Boolean InactivateRequest);
        /// <summary>
        /// Link specifies that 2 registered entities are related in some fashion, but that they are not the same object.
        /// </summary>
        /// <param name="firstDomainIdentifier">It is the domain where the first entity is located</param>
        /// <param name="firstEntityTypeIdentifier">It is the entitytype identifier</param>
        /// <param name="firstEntityIdentifier">It is the first entity to be linked</param>
        /// <param name="secondDomainIdentifier">It is the domain where the second entity is located</param>
        /// <param name="secondEntityTypeIdentifier">It is the entitytype identifier</param>
        /// <param name="secondEntityIdentifier">It is the second entity to be linked</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(LinkAlreadyExist))]
        void LinkEntities(String firstDomainIdentifier, String firstEntityTypeIdentifier, String firstEntityIdentifier, String secondDomainIdentifier, String secondEntityTypeIdentifier, String secondEntityIdentifier);
        /// <summary>
        /// Unlink specifies that two entities that were linked using a UpdateEntity operation are to be unlinked.
        /// </summary>
        /// <param name="firstDomainIdentifier">It is the domain where the first entity is located</param>
        /// <param name="firstEntityTypeIdentifier">It is the entitytype identifier</param>
        /// <param name="firstEntityIdentifier">It is the first entity to be linked</param>
        /// <param name="secondDomainIdentifier">It is the domain where the second entity is located</param>
        /// <param name="secondEntityTypeIdentifier">It is the entitytype identifier</param>
        /// <param name="secondEntityIdentifier">It is the second entity to be linked</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(LinkDoesNotExist))]
        void UnlinkEntities(String firstDomainIdentifier, String firstEntityTypeIdentifier, String firstEntityIdentifier, String secondDomainIdentifier, String secondEntityTypeIdentifier, String secondEntityIdentifier);
        /// <summary>
        /// This updates the values of the traits on an entity.
        /// </summary>
        /// <param name="entity">This is the entity to update</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(TraitIdentifierDoesNotExist))]
        [FaultContract(typeof(TraitNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(DataTypeUnknown))]
        [FaultContract(typeof(TraitListDuplicates))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        [FaultContract(typeof(AuthorizationUpdateDenied))]
        [FaultContract(typeof(InsufficientTraits))]
        void UpdateTraitValues(Entity entity);

    }

}
