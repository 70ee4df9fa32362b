using System.Collections.Generic;
using MinoTia.WSEventing.Adapters;
using static MinoTia.EIS.Registry;

namespace MinoTia.EIS
{
    /// <summary>
    /// Administers the notifications that could not be delivered, kept in tbl_PersistedMessages.
    /// </summary>
    public class MessageAdministration : IMessageAdministration
    {
        /// <inheritdoc/>
        public List<PersistedMessage> GetAllMessages() => Query("SELECT messageId, clientEndpoint, message, created FROM tbl_PersistedMessages ORDER BY messageId",
            r => new PersistedMessage { messageId = r.GetInt32(0), clientEndpoint = r.GetString(1), message = r.GetString(2), created = r.GetDateTime(3) });

        /// <inheritdoc/>
        public void DeleteMessage(int messageId) => Execute("DELETE FROM tbl_PersistedMessages WHERE messageId = @p0", messageId);

        /// <inheritdoc/>
        public void PurgeMessages(string clientEndpoint) => Execute("DELETE FROM tbl_PersistedMessages WHERE clientEndpoint = @p0", clientEndpoint);
    }
}
