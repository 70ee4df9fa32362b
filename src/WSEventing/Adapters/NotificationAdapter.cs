using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using MinoTia.EIS;
using MinoTia.HL7.ITS.Extension.EIS;

namespace MinoTia.WSEventing.Adapters
{
    /// <summary>
    /// Delivers the notification of an entity change to each subscription whose filter matches it
    /// (an empty filter field matches every value), through INotification over BasicHttpBinding.
    /// A message that cannot be delivered is persisted in tbl_PersistedMessages.
    /// </summary>
    public static class NotificationAdapter
    {
        /// <summary>
        /// The action of the notification message.
        /// </summary>
        public const string NotificationAction = "http://entity.notify.changes";

        /// <summary>
        /// Notifies the subscribers of a change of an entity.
        /// </summary>
        public static void Notify(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier, HL7.ITS.Extension.EIS.Action action)
        {
            var notification = new EntityNotification
            {
                domainIdentifier = domainIdentifier,
                entityTypeIdentifier = entityTypeIdentifier,
                entityIdentifier = entityIdentifier,
                action = action
            };
            var endpoints = Registry.Query("SELECT endpointAddress FROM tbl_Subscription WHERE COALESCE(domain, '') IN ('', @p0) " +
                "AND COALESCE(entityType, '') IN ('', @p1) AND COALESCE(entity, '') IN ('', @p2)", r => r.GetString(0), domainIdentifier, entityTypeIdentifier, entityIdentifier);
            foreach (var endpoint in endpoints)
            {
                var message = Message.CreateMessage(MessageVersion.Soap11, NotificationAction, notification).CreateBufferedCopy(int.MaxValue);
                ChannelFactory<INotification> factory = null;
                try
                {
                    factory = new ChannelFactory<INotification>(new BasicHttpBinding(), endpoint);
                    factory.CreateChannel().Notification(message.CreateMessage());
                    factory.Close();
                }
                catch (Exception)
                {
                    factory?.Abort();
                    Registry.Execute("INSERT INTO tbl_PersistedMessages (clientEndpoint, message) VALUES (@p0, @p1)", endpoint, message.CreateMessage().ToString());
                }
            }
        }
    }
}
