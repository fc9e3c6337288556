/*
 * An enumerable set of remote connections that can be looked up by Guid id or by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
    public interface ICRemoteConnections : IEnumerable<ICRemoteConnection>
    {
        bool TryGetValue(Guid id, out ICRemoteConnection remoteConnection);

        bool TryGetValueByName(string name, out ICRemoteConnection connection);
    }
}
