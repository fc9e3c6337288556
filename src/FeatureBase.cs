/*
 * Abstract base that describes a feature: its data type, behaviour flags, remote source and
 * per-language texts kept in InfoLocals. Several values are derived from other properties and
 * exposed through setters that throw the assigned value away, so assigning them has no effect. The
 * caption helpers fall back step by step: the requested language, then an alternative language,
 * then any non-empty caption, and finally Name.
 */
using System;
using System.IO;
using System.Linq;
using Renraro.Localization;

namespace Renraro.Model
{
public abstract class FeatureBase : IFeatureBase
{
  /// <summary>
  /// Starts as an empty collection, so caption lookups work before any texts are added. The setter
  /// can still replace it with null.
  /// </summary>
  public ICFeatureInfoLocals InfoLocals { get; set; } = new CFeatureInfoLocals();

  public int ID { get; set; }
  public string Name { get; set; }
  public DataType DataType { get; set; }
  public bool AllowHierarchy { get; set; }
  public bool AllowFormula { get; set; }
  public bool AllowTriStateBoolean { get; set; }
  public bool UniqueValues { get; set; }
  public bool ReadOnly { get; set; }
  public bool SelectValues { get; set; }
  public bool MultiValues { get; set; }
  public bool LocalizableValues { get; set; }
  public bool Inheritable { get; set; }
  public byte PermitsControl { get; set; }
  public Guid ControlType { get; set; }
  public int KeyType { get; set; }
  public int StageType { get; set; }
  public int ViewType { get; set; }
  public int FilterType { get; set; }
  public int RemoteID { get; set; }
  public string RemoteField { get; set; }

  /// <summary>
  /// True only for a positive RemoteID on a feature without select values. For example, RemoteID 5
  /// with SelectValues true gives false.
  /// </summary>
  public bool IsRemote
  {
    get => RemoteID > 0 && !SelectValues;
    set { }
  }

  public bool IsComplex { get; set; }

  /// <summary>
  /// Only the Image and File data types carry binaries.
  /// </summary>
  public bool AllowBinaries
  {
    get
    {
      switch (this.DataType)
      {
        case DataType.Image:
        case DataType.File:
          return true;
        default:
          return false;
      }
    }
    set { }
  }

  public int BaseFeatureID { get; set; }

  /// <summary>
  /// A select-values feature whose ID differs from BaseFeatureID. When SelectValues is false, this
  /// is never true.
  /// </summary>
  public bool IsIdentityChildFeature
  {
    get => SelectValues && ID != BaseFeatureID;
    set { }
  }

  /// <summary>
  /// Maps the data type to its default search property. Boolean searches as Number, and Table and
  /// Search share String with plain String. Any type not listed gets Default.
  /// </summary>
  public SearchProperty DefaultProperty
  {
    get
    {
      switch (this.DataType)
      {
        case DataType.Number:
        case DataType.Boolean:
          return SearchProperty.Number;
        case DataType.String:
          return SearchProperty.String;
        case DataType.Date:
          return SearchProperty.Date;
        case DataType.Text:
        case DataType.Link:
          return SearchProperty.Text;
        case DataType.Table:
        case DataType.Search:
          return SearchProperty.String;
        case DataType.Image:
        case DataType.File:
          return SearchProperty.BinaryID;
        default:
          return SearchProperty.Default;
      }
    }
    set { }
  }

  /// <summary>
  /// Uses only the single-language lookup, so it skips the any-caption step and falls straight back
  /// to Name.
  /// </summary>
  public string GetCaptionWithNameFallback(string language)
  {
    string caption = GetCaption(language);
    if (string.IsNullOrEmpty(caption))
      caption = Name;
    return caption;
  }

  public string GetCaption(string language)
  {
    // Requires InfoLocals to be non-null; a language with no entry gives null.
    return InfoLocals[language]?.Caption;
  }

  public string GetAnyCaption()
  {
    // Returns the first non-empty caption in enumeration order, or null when there is none or
    // InfoLocals is null.
    return InfoLocals?.FirstOrDefault(x => !string.IsNullOrEmpty(x.Caption))?.Caption;
  }

  /// <summary>
  /// An entry that exists for the requested language is returned even if its caption is empty, so
  /// the fallback does not continue past it.
  /// </summary>
  public string GetCaption(string language, string languageAlternative)
  {
    if (InfoLocals != null && InfoLocals[language] != null)
    {
      return InfoLocals[language].Caption;
    }
    else if (InfoLocals != null && InfoLocals[languageAlternative] != null)
    {
      return InfoLocals[languageAlternative].Caption;
    }
    else
    {
      return GetAnyCaption();
    }
  }

  /// <summary>
  /// Name is the last step, so the result is empty only when Name is too.
  /// </summary>
  public string GetCaptionOrFeatureName(string language, string languageAlternative)
  {
    string caption = GetCaption(language, languageAlternative);
    if (string.IsNullOrEmpty(caption))
      caption = Name;
    return caption;
  }

  public string GetCaptionAlternative(string language)
  {
    // A null InfoLocals and a missing language both give null.
    return InfoLocals?[language]?.CaptionAlternative;
  }

  public string GetAnyCaptionAlternative()
  {
    // The same scan as GetAnyCaption, but over CaptionAlternative.
    return InfoLocals?.FirstOrDefault(x => !string.IsNullOrEmpty(x.CaptionAlternative))?.CaptionAlternative;
  }

  public FeatureBase()
  {
  }

  /// <summary>
  /// Sets stored values only. IsRemote, AllowBinaries, IsIdentityChildFeature and DefaultProperty
  /// follow from them, while IsComplex stays false and InfoLocals stays empty.
  /// </summary>
  public FeatureBase(int id, string name, DataType dataType, bool allowHierarchy, bool selectValues, bool multiValues, bool localizableValues, bool inheritable, byte permitsControl, Guid controlType, int keyType, int stageType, int viewType, int filterType, int remoteID, string remoteField, int baseFeatureID, bool allowFormula, bool allowTriStateBoolean, bool uniqueValues, bool readOnly)
  {
    this.ID = id;
    this.Name = name;
    this.DataType = dataType;
    this.AllowHierarchy = allowHierarchy;
    this.SelectValues = selectValues;
    this.MultiValues = multiValues;
    this.LocalizableValues = localizableValues;
    this.Inheritable = inheritable;
    this.PermitsControl = permitsControl;
    this.ControlType = controlType;
    this.KeyType = keyType;
    this.StageType = stageType;
    this.ViewType = viewType;
    this.FilterType = filterType;
    this.RemoteID = remoteID;
    this.RemoteField = remoteField;
    this.BaseFeatureID = baseFeatureID;
    this.AllowFormula = allowFormula;
    this.AllowTriStateBoolean = allowTriStateBoolean;
    this.UniqueValues = uniqueValues;
    this.ReadOnly = readOnly;
  }
}

}
