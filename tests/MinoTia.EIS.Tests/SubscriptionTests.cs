/*
 * Tests the notification side of the EIS. A Subscriber hosted as a WCF service collects the bodies
 * of incoming notifications, and the tests subscribe, cause entity changes through a Scenario,
 * then check filtering, subscription administration and the persisting of undelivered messages.
 * Every subscription is removed in a finally block, so a failing assertion leaves none behind for
 * later tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using MinoTia.EIS.FaultContracts;
using MinoTia.HL7.ITS.Extension.EIS;
using MinoTia.WSEventing.Common;
using Xunit;

namespace MinoTia.EIS.Tests
{
    /// <summary>
    /// The consumer's side: receives the notifications of the EIS.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Subscriber : INotification
    {
        /// <summary>
        /// The test reads this list right after the triggering calls, without waiting, so it
        /// expects delivery to be finished by then.
        /// </summary>
        public readonly List<EntityNotification> Received = new List<EntityNotification>();

        /// <summary>
        /// Each message body is read as an EntityNotification.
        /// </summary>
        public void Notification(Message message) => Received.Add(message.GetBody<EntityNotification>());
    }

    public class SubscriptionTests
    {
        private readonly Scenario s = new Scenario();
        private readonly ISubscriptionAdministration subscriptions = Eis.Client<ISubscriptionAdministration>();

        [Fact]
        public void SubscriberIsNotifiedOfChangesOnItsDomainAndType()
        {
            var subscriber = new Subscriber();
            // Adding the scenario Id to the fixed port's path gives each run its own address.
            var address = "http://localhost:8742/Subscriber" + s.Id;
            // ServiceHost is given an existing instance, which WCF allows only with the Single
            // instance mode set on Subscriber, and so the test can read that same object's
            // Received list.
            var host = new ServiceHost(subscriber);
            host.AddServiceEndpoint(typeof(INotification), new BasicHttpBinding(), address);
            host.Open();
            // The subscription filters on this domain and type, with an empty entity filter.
            var id = Eis.Client<ISubscribe>().Subscribe(address, s.Domain, s.Type, "");
            try
            {
                var entity = s.Create("String", "Meier");
                // An entity from another Scenario lives on another domain and must not be
                // reported.
                new Scenario().Create("String", "Meier");
                var other = "O" + s.Id;
                s.Metadata.CreateEntityType(new EntityType { identifier = other, entityTypeClassifierIdentifier = "C" + s.Id, domainIdentifiers = new List<string> { s.Domain } });
                // An entity of a different type on the subscribed domain must not be reported
                // either, so exactly one notification is expected.
                s.Entities.CreateEntity(new Entity { domainIdentifier = s.Domain, entityTypeIdentifier = other });
                var notification = Assert.Single(subscriber.Received);
                Assert.Equal((s.Domain, s.Type, entity, Action.UPDATE), (notification.domainIdentifier, notification.entityTypeIdentifier, notification.entityIdentifier, notification.action));
            }
            finally
            {
                Eis.Client<ISubscribe>().Unsubscribe(id);
                host.Close();
            }
        }

        [Fact]
        public void SubscriptionAdministration()
        {
            var id = subscriptions.Subscribe(new Subscription { endpointAddress = "http://localhost:1/a", domainIdentifier = s.Domain, entityTypeIdentifier = s.Type });
            // The modification replaces the whole subscription: the new one leaves out the entity
            // type, so the listing shows null for it.
            subscriptions.ModifySubscription(id, new Subscription { endpointAddress = "http://localhost:1/b", domainIdentifier = s.Domain, entityIdentifier = "e" });
            var listed = Assert.Single(subscriptions.ListSubscriptions(), x => x.identifier == id);
            Assert.Equal(("http://localhost:1/b", s.Domain, null, "e"), (listed.endpointAddress, listed.domainIdentifier, listed.entityTypeIdentifier, listed.entityIdentifier));
            subscriptions.Unsubscribe(id);
            Assert.DoesNotContain(subscriptions.ListSubscriptions(), x => x.identifier == id);
            Assert.Throws<FaultException<DomainIdentifierDoesNotExist>>(() => subscriptions.Subscribe(new Subscription { endpointAddress = "x", domainIdentifier = "nowhere" }));
        }

        [Fact]
        public void UndeliveredNotificationsArePersisted()
        {
            var messages = Eis.Client<IMessageAdministration>();
            // Nothing listens on port 1, so delivery fails and the service keeps the messages.
            var address = "http://localhost:1/nobody" + s.Id;
            var id = subscriptions.Subscribe(new Subscription { endpointAddress = address, domainIdentifier = s.Domain });
            try
            {
                var entity = s.Create("String", "Meier");
                s.Entities.InactivateEntity(s.Domain, s.Type, entity);
                var persisted = messages.GetAllMessages().Where(m => m.clientEndpoint == address).ToList();
                // Creating and then inactivating the entity gives two stored messages, and the
                // first is expected to contain the entity identifier.
                Assert.Equal(2, persisted.Count);
                Assert.Contains(entity, persisted[0].message);
                messages.DeleteMessage(persisted[0].messageId);
                Assert.Single(messages.GetAllMessages(), m => m.clientEndpoint == address);
                // Purging by address removes whatever is left for that endpoint.
                messages.PurgeMessages(address);
                Assert.DoesNotContain(messages.GetAllMessages(), m => m.clientEndpoint == address);
            }
            finally
            {
                subscriptions.Unsubscribe(id);
            }
        }
    }
}
