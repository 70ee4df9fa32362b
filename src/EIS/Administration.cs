/*
 * Purging finds the entity, refuses it while active, deletes its row and sends a DELETE
 * notification. The other operations reload the registry cache or stop and start every host except
 * this administration one.
 */
using MinoTia.EIS.FaultContracts;
using MinoTia.WSEventing.Adapters;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Administration: purges entities, refreshes the registry cache, stops and starts the other services.
    /// </summary>
    public class Administration : IAdministration
    {
        /// <inheritdoc/>
        public void PurgeEntity(string domainIdentifier, string entityTypeIdentifier, string entityIdentifier)
        {
            var entity = FindEntity(domainIdentifier, entityTypeIdentifier, entityIdentifier);
            // Only an inactive entity can be purged; an active one answers EntityIsActive before
            // anything is deleted.
            if (entity.active) throw Fault(new EntityIsActive(entityIdentifier));
            Execute("DELETE FROM tbl_Entity WHERE id = @p0", entity.key);
            NotificationAdapter.Notify(domainIdentifier, entityTypeIdentifier, entityIdentifier, HL7.ITS.Extension.EIS.Action.DELETE);
        }

        /// <inheritdoc/>
        public void RefreshCache() => Reload();

        /// <inheritdoc/>
        public void Stop() => Program.Stop();

        /// <inheritdoc/>
        public void Start() => Program.Start();
    }
}
