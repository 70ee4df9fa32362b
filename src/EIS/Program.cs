using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using MinoTia.EIS.FaultContracts;

namespace MinoTia.EIS
{
    /// <summary>
    /// The EIS program: creates the tables, loads the cache and serves every contract over WCF.
    /// </summary>
    public static class Program
    {
        private static readonly Type[] services =
        {
            typeof(ServiceMetadataManagement), typeof(EntityManagement), typeof(QueryFunctions), typeof(LinkAlgorithmManagement),
            typeof(SubscriptionAdministration), typeof(MessageAdministration), typeof(BulkEntityManagement)
        };
        private static readonly List<ServiceHost> hosts = new List<ServiceHost>();
        private static Uri baseAddress;

        /// <summary>
        /// Starts the service with the settings of App.config and serves until Ctrl+C.
        /// </summary>
        public static void Main()
        {
            var ended = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; ended.Set(); };
            foreach (var address in Open(ConfigurationManager.ConnectionStrings["EIS"].ConnectionString, ConfigurationManager.AppSettings["BaseAddress"]))
                Console.WriteLine(address);
            ended.WaitOne();
            lock (hosts) foreach (var host in hosts) host.Close();
        }

        /// <summary>
        /// Opens the registry on the database and one host a service class below the base address;
        /// returns the endpoint addresses.
        /// </summary>
        public static List<Uri> Open(string connectionString, string address)
        {
            Registry.Open(connectionString);
            baseAddress = new Uri(address);
            lock (hosts) hosts.Add(Host(typeof(Administration)));
            Start();
            lock (hosts) return hosts.SelectMany(h => h.Description.Endpoints).Select(e => e.Address.Uri).ToList();
        }

        /// <summary>
        /// Opens the hosts of every service but the administration.
        /// </summary>
        public static void Start()
        {
            lock (hosts)
                if (hosts.Count == 1)
                    hosts.AddRange(services.Select(Host));
        }

        /// <summary>
        /// Closes the hosts of every service but the administration.
        /// </summary>
        public static void Stop()
        {
            lock (hosts)
            {
                foreach (var host in hosts.Skip(1)) host.Close();
                hosts.RemoveRange(1, hosts.Count - 1);
            }
        }

        private static ServiceHost Host(Type service)
        {
            var host = new ServiceHost(service);
            foreach (var contract in service.GetInterfaces().Where(i => i.IsDefined(typeof(ServiceContractAttribute), false)))
                host.AddServiceEndpoint(contract, new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new Uri(baseAddress, contract.Name.Substring(1)));
            host.Description.Behaviors.Add(new UnexpectedErrorHandler());
            host.Open();
            return host;
        }

        /// <summary>
        /// Answers every exception that is not a fault already with FaultException&lt;UnexpectedError&gt;.
        /// </summary>
        private class UnexpectedErrorHandler : IErrorHandler, IServiceBehavior
        {
            public bool HandleError(Exception error) => true;

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                if (error is FaultException) return;
                var unexpected = new FaultException<UnexpectedError>(new UnexpectedError(error.Message), error.Message);
                fault = Message.CreateMessage(version, unexpected.CreateMessageFault(), unexpected.Action);
            }

            public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }

            public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
            {
                foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers) dispatcher.ErrorHandlers.Add(this);
            }

            public void Validate(ServiceDescription description, ServiceHostBase host) { }
        }
    }
}
