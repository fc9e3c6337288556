using System.Collections.Generic;

namespace Renraro.Utils
{
  /// <summary>
  /// Hash codes built from several values. The order of the values counts, and null counts as 0.
  /// </summary>
  public static class HashUtil
  {
    public static int GetHashCodeForIEnumerable<T>(IEnumerable<T> values)
    {
      var hashCodes = new List<int>();
      foreach (var value in values)
        hashCodes.Add(value == null ? 0 : value.GetHashCode());
      return CombineHashCodes(hashCodes);
    }

    public static int CombineHashCodes(params int[] hashCodes)
    {
      return CombineHashCodes((IEnumerable<int>)hashCodes);
    }

    public static int CombineHashCodes(IEnumerable<int> hashCodes)
    {
      unchecked
      {
        var result = 17;
        foreach (var hashCode in hashCodes)
          result = result * 31 + hashCode;
        return result;
      }
    }
  }
}
