/*
 * Treats two cache keys as equal when both UserId and SecurityGroupId match, so keys built
 * separately from the same values find the same dictionary entry.
 */
using System.Collections.Generic;
using Renraro.Utils;

namespace Renraro.Model
{
public class CFeatureGroupIdUserCacheKeyEqualityComparer : IEqualityComparer<ICFeatureGroupIdUserCacheKey>
{
  public bool Equals(ICFeatureGroupIdUserCacheKey x, ICFeatureGroupIdUserCacheKey y)
  {
    // Two nulls count as equal, and one null never equals a key.
    if (x == null)
      return y == null;
    if (y == null)
      return false;
    return x.UserId == y.UserId && x.SecurityGroupId == y.SecurityGroupId;
  }

  /// <summary>
  /// Combines the hashes of the same two fields Equals compares, so equal keys hash alike; x must
  /// not be null.
  /// </summary>
  public int GetHashCode(ICFeatureGroupIdUserCacheKey x)
  {
    return HashUtil.GetHashCodeForIEnumerable(new List<int>()
    {
      x.UserId.GetHashCode(),
      x.SecurityGroupId.GetHashCode()
    });
  }
}

}
