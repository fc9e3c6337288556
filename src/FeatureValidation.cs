/*
 * Holds a feature's validation settings: a rule type, an action on error, and number or
 * regular-expression details. It also defines one exception per level and an ID-based feature
 * comparer. FeatureValidation.Validate checks its own two enums, requires at least one detail
 * object, then calls Validate on each detail present, so a failure can arrive as any of three
 * exception types.
 */
using System;
using Renraro.Localization;

namespace Renraro.Model
{
  public class FeatureValidationException : Exception
  {
    public FeatureValidationException()
    {
    }

    public FeatureValidationException(string message)
      : base(message)
    {
    }

    public FeatureValidationException(string message, Exception inner)
      : base(message, inner)
    {
    }
  }

  public class FeatureBaseEqualityComparer : System.Collections.Generic.IEqualityComparer<IFeatureBase>
  {
    /// <summary>
    /// Two nulls are equal and one null never matches; otherwise only IDs are compared, so features
    /// with different names but the same ID count as the same.
    /// </summary>
    public bool Equals(IFeatureBase x, IFeatureBase y)
    {
      if (x == null && y == null) return true;
      if (x == null || y == null) return false;
      return x.ID == y.ID;
    }

    public int GetHashCode(IFeatureBase feature)
    {
      // Hashes the ID alone to match Equals; feature must not be null.
      return feature.ID.GetHashCode();
    }
  }

  public class FeatureValidation
  {
    /// <summary>
    /// Validate checks only that this is a named member; nothing ties it to which detail object is
    /// set.
    /// </summary>
    public SimpleTypeValidationRuleType ValidationRule;
    public ActionOnError ActionOnError;
    public NumberFeatureValidation NumberValidation;
    public RegExFeatureValidation RegExValidation;

    public FeatureValidation()
    {
    }

    public FeatureValidation(SimpleTypeValidationRuleType validationRule, ActionOnError actionOnError, NumberFeatureValidation numberValidation, RegExFeatureValidation regExValidation)
    {
      this.ValidationRule = validationRule;
      this.ActionOnError = actionOnError;
      this.NumberValidation = numberValidation;
      this.RegExValidation = regExValidation;
    }

    public void Validate()
    {
      if (!Enum.IsDefined(typeof(SimpleTypeValidationRuleType), ValidationRule))
        throw new FeatureValidationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_VALIDATION_RULE_TYPE_NOT_SUPPORTED, ValidationRule));

      if (!Enum.IsDefined(typeof(ActionOnError), ActionOnError))
        throw new FeatureValidationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_ACTION_ON_ERROR_NOT_SUPPORTED, ActionOnError));

      // At least one detail must exist, and when both are set, both are validated.
      if (NumberValidation == null && RegExValidation == null)
        throw new FeatureValidationValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_VALIDATION_GENERIC_CHECK));

      // Detail failures propagate as NumberFeatureValidationException or
      // RegExFeatureValidationException, not wrapped in this class's exception.
      if (NumberValidation != null)
        NumberValidation.Validate();

      if (RegExValidation != null)
        RegExValidation.Validate();
    }
  }

  public class FeatureValidationValidationException : Exception
  {
    public FeatureValidationValidationException()
    {
    }

    public FeatureValidationValidationException(string message) : base(message)
    {
    }

    public FeatureValidationValidationException(string message, Exception inner) : base(message, inner)
    {
    }
  }

  public class NumberFeatureValidation
  {
    /// <summary>
    /// Two operator and value pairs; only Operator1 must be something other than None.
    /// </summary>
    public ValidationOperator Operator1;
    public double Value1;
    public ValidationOperator Operator2;
    public double Value2;

    public NumberFeatureValidation()
    {
    }

    public NumberFeatureValidation(ValidationOperator operator1, double value1, ValidationOperator operator2, double value2)
    {
      this.Operator1 = operator1;
      this.Value1 = value1;
      this.Operator2 = operator2;
      this.Value2 = value2;
    }

    /// <summary>
    /// Only the operators are checked, so any pair of Value1 and Value2 passes.
    /// </summary>
    public void Validate()
    {
      if (!Enum.IsDefined(typeof(ValidationOperator), Operator1))
        throw new NumberFeatureValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_VALIDATION_OPERATOR_NOT_SUPPORTED, Operator1));

      if (!Enum.IsDefined(typeof(ValidationOperator), Operator2))
        throw new NumberFeatureValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_VALIDATION_OPERATOR_NOT_SUPPORTED, Operator2));

      // Operator1 set to None means no comparison at all and is rejected, while Operator2 may be
      // None.
      if (Operator1 == ValidationOperator.None)
        throw new NumberFeatureValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_VALIDATION_NUMBER_CHECK));
    }
  }

  public class NumberFeatureValidationException : Exception
  {
    public NumberFeatureValidationException()
    {
    }

    public NumberFeatureValidationException(string message) : base(message)
    {
    }

    public NumberFeatureValidationException(string message, Exception inner) : base(message, inner)
    {
    }
  }

  public class RegExFeatureValidation
  {
    public string RegExPattern;

    public RegExFeatureValidation()
    {
    }

    public RegExFeatureValidation(string regExPattern)
    {
      this.RegExPattern = regExPattern;
    }

    public void Validate()
    {
      // Only presence is checked; the pattern is not compiled here, so a malformed expression
      // passes.
      if (string.IsNullOrEmpty(RegExPattern))
        throw new RegExFeatureValidationException(LOC.TEXT(LOC.ID.BL_MODEL_EX_VALIDATION_REGEX_PATTERN_CHECK, RegExPattern));
    }
  }

  public class RegExFeatureValidationException : Exception
  {
    public RegExFeatureValidationException()
    {
    }

    public RegExFeatureValidationException(string message) : base(message)
    {
    }

    public RegExFeatureValidationException(string message, Exception inner) : base(message, inner)
    {
    }
  }
}
