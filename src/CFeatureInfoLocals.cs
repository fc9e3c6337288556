/*
 * Keeps at most one ICFeatureInfo per language, with case-insensitive keys, and exposes the
 * entries by language lookup and by enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renraro.Model
{
  public class CFeatureInfoLocals: ICFeatureInfoLocals, IEnumerable<ICFeatureInfo>
  {
    private Dictionary<string, ICFeatureInfo> _dictionary = new Dictionary<string, ICFeatureInfo>(StringComparer.OrdinalIgnoreCase);
    
    public void Add(ICFeatureInfo featureInfo)
    {
      // Throws ArgumentException if that language was already added in any casing, and
      // ArgumentNullException for a null Language.
      _dictionary.Add(featureInfo.Language, featureInfo);
    }

    public bool TryGetValue(string language, out ICFeatureInfo cFeatureInfo)
    {
      return _dictionary.TryGetValue(language, out cFeatureInfo);
    }

    /// <summary>
    /// Yields values in dictionary order, which is not guaranteed to be the order they were added.
    /// </summary>
    public IEnumerator<ICFeatureInfo> GetEnumerator()
    {
      return _dictionary.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _dictionary.Values.GetEnumerator();
    }

    public ICFeatureInfo this[string language]
    {
      get
      {
        // A missing language gives null instead of KeyNotFoundException, which the
        // null-conditional calls in FeatureBase depend on.
        if (!_dictionary.ContainsKey(language))
          return null;
        return _dictionary[language];
      }
    }
  }
}
