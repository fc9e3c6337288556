/*
 * Ties import parameters to the list of column mappings and validates them together. The caption
 * constructor builds one default mapping per header and flags the key column from the one-based
 * KeyColumnNumber. Validate checks the parameters first, then each mapping, then that the key
 * column is flagged UseAsKey and no column at another index is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renraro.Localization;

namespace Renraro.Model
{
public class FeatureDataImportMappings
{
  public FeatureDataImportParams ImportParams;
  public bool CanChangeValidation;
  public List<FeatureDataImportColumnMapping> ColumnMappings = new List<FeatureDataImportColumnMapping>();

  public FeatureDataImportMappings()
  {
  }

  public FeatureDataImportMappings(FeatureDataImportParams importParams, bool canChangeValidation, List<string> captions)
  {
    ImportParams = importParams;
    CanChangeValidation = canChangeValidation;

    int index = 0;
    // Indexes follow caption order from 0, so captions A, B, C get 0, 1, 2.
    captions.ForEach(c => { ColumnMappings.Add(new FeatureDataImportColumnMapping(index++, c)); });

    // KeyColumnNumber counts from 1, so 2 flags ColumnMappings[1]; values outside 1..Count flag
    // nothing.
    if (importParams.KeyColumnNumber >= 1 && importParams.KeyColumnNumber <= captions.Count)
    {
      ColumnMappings[importParams.KeyColumnNumber - 1].UseAsKey = true;
    }
  }

  public FeatureDataImportMappings(FeatureDataImportParams importParams, bool canChangeValidation,
    List<FeatureDataImportColumnMapping> columnMappings)
  {
    ImportParams = importParams;
    CanChangeValidation = canChangeValidation;
    // Stores the given list reference, so later changes to that list show up here.
    ColumnMappings = columnMappings;
  }

  public void Validate()
  {
    // Parameter errors are thrown before any mapping is examined.
    ImportParams.Validate();

    ColumnMappings.ForEach(c => { c.Validate(CanChangeValidation); });

    // With KeyColumnNumber 3, some mapping at index 2 must carry UseAsKey. A KeyColumnNumber of 0
    // or less skips both key checks, even if a column is flagged.
    if (ImportParams.KeyColumnNumber > 0 && !ColumnMappings.Any(c => c.UseAsKey && c.Index == ImportParams.KeyColumnNumber - 1))
    {
      throw new FeatureDataImportMappingsException(LOC.TEXT(LOC.ID.BL_MODEL_EX_IMPORTPARAMS_KEYCOLUMNNO_CHECK));
    }

    // A flag on any other column fails with the same message.
    if (ImportParams.KeyColumnNumber > 0 && ColumnMappings.Any(c => c.UseAsKey && c.Index != ImportParams.KeyColumnNumber - 1))
    {
      throw new FeatureDataImportMappingsException(LOC.TEXT(LOC.ID.BL_MODEL_EX_IMPORTPARAMS_KEYCOLUMNNO_CHECK));
    }
  }
}

public class FeatureDataImportMappingsException : Exception
{
  public FeatureDataImportMappingsException()
  {
  }

  public FeatureDataImportMappingsException(string message)
    : base(message)
  {
  }

  public FeatureDataImportMappingsException(string message, Exception inner)
    : base(message, inner)
  {
  }
}
}
