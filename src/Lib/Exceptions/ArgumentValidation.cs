using System;

namespace Renraro.Lib.Exceptions
{
  /// <summary>
  /// Argument checks that throw the usual exception, naming the parameter.
  /// </summary>
  public static class ArgumentValidation
  {
    public static void ThrowIfNullOrWhitespace(string value, string paramName)
    {
      ThrowIfNull(value, paramName);
      if (string.IsNullOrWhiteSpace(value))
        throw new ArgumentException("The value cannot be empty or white space.", paramName);
    }

    public static void ThrowIfNull(object value, string paramName)
    {
      if (value == null)
        throw new ArgumentNullException(paramName);
    }
  }
}
