using System;
using System.Collections.Generic;

namespace Renraro.Model
{
    /// <summary>
    /// A null ID means the connection is not yet stored.
    /// </summary>
    public interface ICRemoteConnection
    {
        Guid? ID { get; set; }

        Guid? DeploymentId { get; set; }

        /// <summary>
        /// RemoteConnectionInfos is the structured form, and ConnectionInfo holds it serialized;
        /// keep the two in sync.
        /// </summary>
        RemoteOrigin Type { get; set; }

        /// <summary>
        /// The user defined connection identifier
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// A serialized version of the remote connection details (not searchable, not exposed in grid columns)
        /// Can be e.g. XML or JSON representation
        /// </summary>
        string ConnectionInfo { get; set; }

        /// <summary>
        /// The remote connection details; the base for serialization -> stored in ConnectionInfo
        /// </summary>
        IEnumerable<IRemoteConnectionInfo> RemoteConnectionInfos { get; set; }

        string CreatedBy { get; set; }
        DateTime CreatedDate { get; set; }

        string ModifiedBy { get; set; }
        DateTime ModifiedDate { get; set; }
    }
}
