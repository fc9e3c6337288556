using System;
using Renraro.Localization;

namespace Renraro.Model
{
public class FilteredValuesConfigurationMapping
{
  /// <summary>
  /// Marks a mapping whose controlling side is the empty item; only the controlling id may use it.
  /// </summary>
  public const int EMPTY_ITEM_ID = -1;
  public int? Id { get; set; }
  public int ControllingFeatureItemId { get; set; }
  public int ControlledFeatureItemId { get; set; }
  public string ModifiedBy { get; set; }
  public DateTime ModifiedDate { get; set; }

  public FilteredValuesConfigurationMapping()
  {
  }

  public FilteredValuesConfigurationMapping(int? id, int controllingFeatureItemId, int controlledFeatureItemId, string modifiedBy, DateTime modifiedDate)
  {
    this.Id = id;
    this.ControllingFeatureItemId = controllingFeatureItemId;
    this.ControlledFeatureItemId = controlledFeatureItemId;
    this.ModifiedBy = modifiedBy;
    this.ModifiedDate = modifiedDate;
  }

  public void Validate(bool validateId = true)
  {
    if (validateId)
    {
      // A null Id fails because the nullable comparison gives false.
      if (!(Id > 0))
      {
        throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_CONFIGURATION_MAPPING_Id_CHECK));
      }
    }

    // Positive ids and exactly -1 pass, while 0 and -2 fail.
    if (ControllingFeatureItemId <= 0 && ControllingFeatureItemId != EMPTY_ITEM_ID)  // empty item allowed
    {
      throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_CONFIGURATION_MAPPING_CONTROLLING_FEATURE_ITEM_Id_CHECK));
    }

    // The controlled side has no empty-item case, so -1 fails here.
    if (ControlledFeatureItemId <= 0)
    {
      throw new FilteredValuesConfigurationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_FILTERED_VALUES_CONFIGURATION_MAPPING_CONTROLLED_FEATURE_ITEM_Id_CHECK));
    }

  }
}
}
