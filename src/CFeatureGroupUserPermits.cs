/*
 * Caches each user's permits per security group, filled from a data reader, and answers lookups
 * and flag checks against that cache. ReadFeatureGroups must run before GetUserPermits returns
 * anything other than Permits.None.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Renraro.Model
{
  public class CFeatureGroupUserPermits: ICFeatureGroupUserPermits
  {
    private readonly Dictionary<ICFeatureGroupIdUserCacheKey, Permits> _dictionary;

    public CFeatureGroupUserPermits()
    {
      // The custom comparer matches keys by value, so the new key built in GetUserPermits finds
      // the stored entry.
      _dictionary = new Dictionary<ICFeatureGroupIdUserCacheKey, Permits>(new CFeatureGroupIdUserCacheKeyEqualityComparer());
    }

    public void ReadFeatureGroups(IDataReader reader)
    {
      while (reader.Read())
      {
        var userId = (string)reader["UserID"];
        var securityGroupId = new Guid(reader["SecurityGroupId"]?.ToString() ?? "");
        var permits = (Permits)(int)reader["SecurityGroupPermits"];
        ICFeatureGroupIdUserCacheKey key = new CFeatureGroupIdUserCacheKey(userId, securityGroupId);
        // Add throws ArgumentException if the reader yields the same user and group twice.
        _dictionary.Add(key, permits);
      }
    }
    
    public Permits GetUserPermits(string userId, Guid securityGroupId)
    {
      
      if (_dictionary.TryGetValue(new CFeatureGroupIdUserCacheKey(userId, securityGroupId), out var permit))
        return permit;

      // An unknown user and group pair gets no permits rather than an error.
      return Permits.None;

    }

    public bool HasPermits(string userId, Guid securityGroupId, Permits permits)
    {
      // True only when every requested bit is set: a stored 3 checked against 1 gives true, but
      // against 5 gives false because bit 4 is missing. Requesting None always gives true.
      return (GetUserPermits(userId, securityGroupId) & permits) == permits;
    }

  }

}
