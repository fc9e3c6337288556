/*
 * Describes how one import source column maps to target data and checks that the mapping is
 * usable. Validate rejects a map type with no named member or outside the listed cases, a Feature
 * mapping without a positive FeatureId, and validation switched off without the caller's
 * permission. Every failure throws FeatureDataImportColumnMappingException.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
public class FeatureDataImportColumnMapping
{
  /// <summary>
  /// Zero-based column position; FeatureDataImportMappings compares it with the one-based
  /// KeyColumnNumber minus one.
  /// </summary>
  public int Index;
  public string Caption;
  public bool UseAsKey;
  public bool Exclude;
  public FeatureDataImportColumnMapType MapType;
  public int FeatureId;
  public string Language;
  /// <summary>
  /// Defaults to true, so mappings built by the shorter constructors always pass the permission
  /// check in Validate.
  /// </summary>
  public bool DoValidation = true;

  public FeatureDataImportColumnMapping()
  {
  }

  public FeatureDataImportColumnMapping(int index, string caption)
  {
    Index = index;
    Caption = caption;
  }

  public FeatureDataImportColumnMapping(int index, string caption, bool useAsKey, bool exclude, FeatureDataImportColumnMapType mapType, int featureId, string language, bool doValidation)
  {
    Index = index;
    Caption = caption;
    UseAsKey = useAsKey;
    Exclude = exclude;
    MapType = mapType;
    FeatureId = featureId;
    Language = language;
    DoValidation = doValidation;
  }

  public void Validate(bool canChangeValidation)
  {
    // Catches integer values with no named member before the switch runs.
    if (!Enum.IsDefined(typeof(FeatureDataImportColumnMapType), MapType))
    {
      throw new FeatureDataImportColumnMappingException(LOC.TEXT(LOC.ID.BL_MODEL_EX_IMPORTPARAMS_MAPPING_TYPE_CHECK));
    }

    // The five listed types share the same checks, and any other member reaches default and
    // throws.
    switch (MapType)
    {
      case FeatureDataImportColumnMapType.Feature:
      case FeatureDataImportColumnMapType.None:
      case FeatureDataImportColumnMapType.ItemId:
      case FeatureDataImportColumnMapType.BaseValue:
      case FeatureDataImportColumnMapType.Parent:
        // Only Feature mappings need a FeatureId; the other listed types accept 0.
        if (MapType == FeatureDataImportColumnMapType.Feature && FeatureId <= 0)
        {
          throw new FeatureDataImportColumnMappingException(LOC.TEXT(LOC.ID.BL_MODEL_EX_IMPORTPARAMS_COLUMNMAPPING_FEATUREID_CHECK));
        }
        // Only DoValidation false together with canChangeValidation false throws; every other
        // combination passes.
        if (!DoValidation && !canChangeValidation)
        {
          throw new FeatureDataImportColumnMappingException(LOC.TEXT(LOC.ID.BL_MODEL_EX_IMPORTPARAMS_COLUMNMAPPING_VALIDATION_CHECK));
        }
        break;
      default:
        throw new FeatureDataImportColumnMappingException(LOC.TEXT(LOC.ID.BL_MODEL_EX_IMPORTPARAMS_MAPPING_TYPE_CHECK));
    }
  }

  /// <summary>
  /// Returns a suffix such as "_de" for Language "de", and an empty string when Language is null or
  /// empty.
  /// </summary>
  public string GetLanguageExtension()
  {
    if (string.IsNullOrEmpty(this.Language))
      return "";
    else
      return "_" + this.Language;
  }

}

public class FeatureDataImportColumnMappingException : Exception
{
  public FeatureDataImportColumnMappingException()
  {
  }

  public FeatureDataImportColumnMappingException(string message)
    : base(message)
  {
  }

  public FeatureDataImportColumnMappingException(string message, Exception inner)
    : base(message, inner)
  {
  }
}
}
