using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Net.Security;
using System.ServiceModel.Web;
using MinoTia.EIS.FaultContracts;

namespace MinoTia.EIS
{
    /// <summary>
    /// Administration Service
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed)]
    public interface IAdministration
    {
        /// <summary>
        /// PurgeEntity is an operation of the Administration service. This specifies that a requested enity is to be purged from the repository.
        /// This operation is supported by a conforming Entity Identification System.
        /// </summary>
        /// <param name="domainIdentifier">Identifies an Entity Domain</param>
        /// <param name="entityTypeIdentifier">uniquely identifies an Entity Type.</param>
        /// <param name="entityIdentifier">Identifies the Entity</param>
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        [FaultContract(typeof(DomainIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityTypeNotAssignedToDomain))]
        [FaultContract(typeof(AuthorizationUpdateDenied))]
        [FaultContract(typeof(EntityIdentifierDoesNotExist))]
        [FaultContract(typeof(EntityIdentifierNotAssignedToEntityTypeOnDomain))]
        [FaultContract(typeof(EntityIsActive))]
        void PurgeEntity(String domainIdentifier, String entityTypeIdentifier, String entityIdentifier);

        /// <summary>
        /// Operation that specifies that the registry Cache to be re-initialized
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(UnexpectedError))]
        void RefreshCache();

        /// <summary>
        /// Operation that specifies that the service to be stopped.
        /// </summary>
        [OperationContract]
        void Stop();

        /// <summary>
        /// Operation that specifies that the service to be started.
        /// </summary>
        [OperationContract]
        void Start();
    }

}
