using System;
using System.Collections.Generic;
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
    /// AdministrationAlgorithmManagement Service
    /// </summary>
    [ServiceContract]
    public interface ILinkAlgorithmManagement
    {
        /// <summary>
        /// Inserting a trait to link algorithm.
        /// </summary>
        /// <param name="linkTrait">Trait.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(FunctionForMatchUnknown))]
        [FaultContract(typeof(TraitIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(TraitNotAssignedToEntityType))]
        [FaultContract(typeof(LinkTraitAlreadyAssignedToEntityType))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        int AddTraitToLinkAlgorithm(LinkTrait linkTrait);
        /// <summary>
        /// Modifying a trait to link algorithm.
        /// </summary>
        /// <param name="linkTrait">Trait.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(FunctionForMatchUnknown))]
        [FaultContract(typeof(TraitIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(TraitNotAssignedToEntityType))]
        [FaultContract(typeof(LinkTraitDoesNotExists))]
        [FaultContract(typeof(LinkTraitAlreadyAssignedToEntityType))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        void ModifyTraitFromLinkAlgorithm(LinkTrait linkTrait);
        /// <summary>
        /// Deleting a trait from link algorithm.
        /// </summary>
        /// <param name="linkTraitIdentifier">Trait Identifier.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(LinkTraitDoesNotExists))]
        void DeleteTraitFromLinkAlgorithm(int linkTraitIdentifier);


        /// <summary>
        /// Getting a trait from link algorithm.
        /// </summary>
        /// <param name="linkTraitIdentifier">Trait Identifier.</param>
        /// <returns>LinkTrait.</returns>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(LinkTraitDoesNotExists))]
        LinkTrait GetLinkTrait(int linkTraitIdentifier);


        /// <summary>
        /// Getting all Traits from link algorithm.
        /// </summary>
        /// <returns>List of LinkTrait.</returns>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        List<LinkTrait> GetAllLinkTraits();

        /// <summary>
        /// Inserts a new function to the link algoritm
        /// </summary>
        /// <param name="functionName">Function to insert.</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(FunctionForMatchAlreadyExists))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        [FaultContract(typeof(FunctionForMatchDoesNotExists))]
        void InsertFunction(String functionName);

        /// <summary>
        /// Gets all functions from de Repository.
        /// </summary>
        /// <returns>List of function names.</returns>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        List<String> GetAllFunctions();

        /// <summary>
        /// Deletes a function.
        /// </summary>
        /// <param name="functionName">Function to delete</param>
        [OperationContract]
        [FaultContract(typeof(FunctionForMatchIsInUseByLinkAlgorithm))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        [FaultContract(typeof(FunctionForMatchDoesNotExists))]
        [FaultContract(typeof(UnexpectedError))]
        void DeleteFunction(String functionName);

        /// <summary>
        /// The LisConflictingEntities operation returns 
        /// any entity that matches the name parameter from the domainIdentifiers logic UnionUnit
        /// </summary>
        /// <param name="domainIdentifier">Domain Identifier</param>
        /// <param name="entityTypeIdentifier">Entity Type Identifier</param>
        /// <param name="entityIdentifier">Entity Identifier</param>>
        /// <param name="domainIdentifiers">List domain identifier to search matches</param>>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        List<Entity> ListConflictingEntities(String domainIdentifier, String entityTypeIdentifier, String entityIdentifier, List<String> domainIdentifiers);

      /// <summary>
        /// Search for conflicts between two entities
      /// </summary>
      /// <param name="domainIdentifiers">Domain identifiers to check</param>
      /// <param name="entityTypeIdentifier">Entity Type specificated</param>
      /// <param name="traitListOutputIdentifiers">Trait List to get in conflict</param>
      /// <returns>Dictionary where key are the source entities and value the entities in conflict</returns>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(NullMethodeParameterOrNoValueStored))]
        Dictionary<Entity, Entity> ListConflicts(List<String> domainIdentifiers, String entityTypeIdentifier, List<String> traitListOutputIdentifiers);

    }
}
