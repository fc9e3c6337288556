using System;

namespace Renraro.Model
{
/// <summary>
/// The cache key of one user's permits on one security group.
/// </summary>
public class CFeatureGroupIdUserCacheKey : ICFeatureGroupIdUserCacheKey
{
  public string UserId { get; private set; }
  public Guid SecurityGroupId { get; private set; }

  public CFeatureGroupIdUserCacheKey(string userId, Guid securityGroupId)
  {
    this.UserId = userId;
    this.SecurityGroupId = securityGroupId;
  }
}

}
