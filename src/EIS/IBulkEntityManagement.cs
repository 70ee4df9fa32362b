/*
 * Declares a WCF service contract in its own XML namespace, with one operation that takes a file
 * as bytes plus domain, import-option and priority strings and returns a DataTable.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Net.Security;
using System.ServiceModel.Web;

namespace MinoTia.EIS
{
    /// <summary>
    /// Entity Management Service
    /// </summary>
    [ServiceContract(Namespace = "urn://MinoTia.EIS/IBulkEntityManagement")]
    public interface IBulkEntityManagement
    {
        /// <summary>
        /// Unlike the operations in the other contracts, this one declares no FaultContract types.
        /// </summary>
        [OperationContract]        
        System.Data.DataTable ImportPhysicians(byte[] file, String domain, String importOption, String priority);
    }

 

}
