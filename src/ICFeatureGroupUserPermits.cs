/*
 * A permit store filled from an IDataReader and queried by user id and security group Guid.
 */
using System;
using System.Data;

namespace Renraro.Model
{
    public interface ICFeatureGroupUserPermits
    {
        void ReadFeatureGroups(IDataReader reader);
        Permits GetUserPermits(string userId, Guid securityGroupId);
        bool HasPermits(string userId, Guid securityGroupId, Permits permits);
    }
}
