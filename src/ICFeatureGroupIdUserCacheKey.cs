/*
 * A cache key that pairs a user id with a security group Guid.
 */
using System;

namespace Renraro.Model
{
    public interface ICFeatureGroupIdUserCacheKey
    {
        string UserId { get; }

        Guid SecurityGroupId { get; }
    }
}
