using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Net.Security;
using System.ServiceModel.Web;
using System.Collections.Generic;
using MinoTia.WSEventing.Adapters;

namespace MinoTia.EIS
{
    /// <summary>
    /// MessageAdministration Service
    /// </summary>
    [ServiceContract]
    public interface IMessageAdministration
    {
        /// <summary>
        /// Web service method to get all persisted messages stored in the database.
        /// </summary>
        [OperationContract]
        List<PersistedMessage> GetAllMessages();

        /// <summary>
        /// Web service method to delete a given message from the database
        /// </summary>
        [OperationContract]
        void DeleteMessage(int messageId);

        /// <summary>
        /// Web service method to "purge" the tbl_PersistedMessages of all rows that have a client endpoint of the given value.
        /// </summary>
        [OperationContract]
        void PurgeMessages(String clientEndpoint);
    }
}
