/*
 * Holds a configuration that links a controlling and a controlled feature under a base feature,
 * together with a list of item-to-item mappings. Validate checks that the ids are positive, then
 * validates each mapping. The exception type defined here is thrown by both classes.
 */
using System;
using System.Collections.Generic;
using Renraro.Localization;

namespace Renraro.Model
{
public class FilteredValuesConfiguration
{
  public int? Id { get; set; }
  public int BaseFeatureId { get; set; }
  public int ControllingFeatureId { get; set; }
  public int ControlledFeatureId { get; set; }
  public bool Enabled { get; set; }
  public string ModifiedBy { get; set; }
  public DateTime ModifiedDate { get; set; }
  /// <summary>
  /// A public field that may be null, in which case Validate skips the mapping checks.
  /// </summary>
  public List<FilteredValuesConfigurationMapping> Mappings;

  public FilteredValuesConfiguration()
  {
  }

  public FilteredValuesConfiguration(int? id, int baseFeatureId, int controllingFeatureId, int controlledFeatureId, bool enabled, string modifiedBy, DateTime modifiedDate, List<FilteredValuesConfigurationMapping> mappings)
  {
    this.Id = id;
    this.BaseFeatureId = baseFeatureId;
    this.ControllingFeatureId = controllingFeatureId;
    this.ControlledFeatureId = controlledFeatureId;
    this.Enabled = enabled;
    this.Mappings = mappings;
    this.ModifiedBy = modifiedBy;
    this.ModifiedDate = modifiedDate;
  }

  /// <summary>
  /// Passing false skips the Id check, so a null or zero Id is accepted.
  /// </summary>
  public void Validate(bool validateId = true)
  {
    if (validateId)
    {
      // Comparing a null int? with 0 gives false, so null fails just like 0 or -3.
      if (!(Id > 0))
      {
        throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_Id_CHECK));
      }
    }

    if (BaseFeatureId <= 0)
    {
      throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_BASE_FEATURE_Id_CHECK));
    }

    if (ControllingFeatureId <= 0)
    {
      throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_CONTROLLING_FEATURE_Id_CHECK));
    }

    if (ControlledFeatureId <= 0)
    {
      throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_CONTROLLED_FEATURE_Id_CHECK));
    }

    if (Mappings != null)
    {
      foreach (FilteredValuesConfigurationMapping mapping in Mappings)
      {
        // Mappings are always checked with false, so their own Ids may be null even when this
        // configuration's Id is required.
        mapping.Validate(false);
      }
    }
  }
}

public class FilteredValuesConfigurationValidationException : Exception
{
  public FilteredValuesConfigurationValidationException() : base()
  {

  }

  public FilteredValuesConfigurationValidationException(string message) : base(message)
  {
  }

  public FilteredValuesConfigurationValidationException(string message, Exception inner) : base(message, inner)
  {
  }
}
}
