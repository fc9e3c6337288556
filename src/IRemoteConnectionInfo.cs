/*
 * Mutable contract tying a connection info string to an environment, a deployment and a remote
 * connection, each held as an optional id.
 */
using System;

namespace Renraro.Model
{
    public interface IRemoteConnectionInfo
    {
        int? Id { get; set; }
        int? EnvironmentId { get; set; }
        Guid? EnvironmentDeploymentId { get; set; }
        Guid? RemoteConnectionId { get; set; }
        string ConnectionInfo { get; set; }
    }
}
