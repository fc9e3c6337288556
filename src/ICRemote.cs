/*
 * Contract for a remote query: an id, name, select text, cluster flag and query info, plus a query
 * processor and the date it last ran. It is tied to a connection through ConnectionID, and
 * CreateRelationToConnections receives the set of remote connections to link against.
 */
using System;

namespace Renraro.Model
{
    public interface ICRemote
    {
        int ID { get; set; }
        string Name { get; }

        string Select { get; }
        bool IsClusterQuery { get; }
        string QueryInfo { get; }

        ICRemoteConnection Connection { get; }
        Guid ConnectionID { get; set; }

        string QueryProcessor { get; set; }
        DateTime LastExecutedDate { get; set; }

        void CreateRelationToConnections(ICRemoteConnections remoteConnections);
    }
}
