/*
 * Keeps subscriptions as rows of tbl_Subscription through the Registry helpers, each call on its
 * own connection. The Subscription overload checks whichever of domain and entity type are given
 * against the cached metadata, then calls the four-string Subscribe, which inserts the row and
 * returns the generated id as text. ModifySubscription and Unsubscribe parse that text with
 * int.Parse, so a non-numeric id throws FormatException before any SQL runs.
 */
using System.Collections.Generic;
using MinoTia.WSEventing.Common;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Keeps the subscriptions to entity changes in the database; serves ISubscribe and ISubscriptionAdministration.
    /// </summary>
    public class SubscriptionAdministration : ISubscribe, ISubscriptionAdministration
    {
        /// <inheritdoc/>
        public string Subscribe(string endpointAddress, string domainIdentifier, string entitytypeIdentifier, string entityIdentifier) =>
            Scalar("INSERT INTO tbl_Subscription (endpointAddress, domain, entityType, entity) VALUES (@p0, @p1, @p2, @p3) RETURNING id",
                endpointAddress, domainIdentifier, entitytypeIdentifier, entityIdentifier).ToString();

        /// <inheritdoc/>
        public string Subscribe(Subscription subscription)
        {
            // Only a non-empty domain is looked up; a missing one answers
            // DomainIdentifierDoesNotExist.
            if (!string.IsNullOrEmpty(subscription.domainIdentifier)) CheckDomain(subscription.domainIdentifier);
            if (!string.IsNullOrEmpty(subscription.entityTypeIdentifier)) CheckEntityType(subscription.entityTypeIdentifier);
            // With both given, the type must also list the domain, e.g. type T without D in its
            // domainIdentifiers answers EntityTypeNotAssignedToDomain.
            if (!string.IsNullOrEmpty(subscription.domainIdentifier) && !string.IsNullOrEmpty(subscription.entityTypeIdentifier))
                CheckTypeOnDomain(subscription.domainIdentifier, subscription.entityTypeIdentifier);
            // An empty string is written as an empty string, not NULL, because Command maps only
            // null to DBNull.
            return Subscribe(subscription.endpointAddress, subscription.domainIdentifier, subscription.entityTypeIdentifier, subscription.entityIdentifier);
        }

        /// <inheritdoc/>
        public void ModifySubscription(string id, Subscription subscription) =>
            Execute("UPDATE tbl_Subscription SET endpointAddress = @p1, domain = @p2, entityType = @p3, entity = @p4 WHERE id = @p0", int.Parse(id),
                subscription.endpointAddress, subscription.domainIdentifier, subscription.entityTypeIdentifier, subscription.entityIdentifier);

        /// <inheritdoc/>
        public void Unsubscribe(string id) => Execute("DELETE FROM tbl_Subscription WHERE id = @p0", int.Parse(id));

        /// <inheritdoc/>
        public IList<Subscription> ListSubscriptions() => Query("SELECT id, endpointAddress, domain, entityType, entity FROM tbl_Subscription ORDER BY id", r => new Subscription
        {
            identifier = r.GetInt32(0).ToString(),
            endpointAddress = r.GetString(1),
            domainIdentifier = r.IsDBNull(2) ? null : r.GetString(2),
            entityTypeIdentifier = r.IsDBNull(3) ? null : r.GetString(3),
            entityIdentifier = r.IsDBNull(4) ? null : r.GetString(4)
        });
    }
}
