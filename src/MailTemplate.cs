using System;
using Renraro.Utils;

namespace Renraro.Model
{
  /// <summary>
  /// The subject and body of a mail; two templates with the same texts are equal.
  /// </summary>
  public class MailTemplate : IEquatable<MailTemplate>
  {
    public string Subject { get; private set; }
    public string Body { get; private set; }

    public MailTemplate (string subject, string body)
    {
      // Null texts become empty strings, so a null and an empty text compare as equal.
      Subject = subject ?? "";
      Body = body ?? "";
    }

    /// <summary>
    /// A blank template for a new entry form.
    /// </summary>
    public static MailTemplate CreateFromGui()
    {
      return new MailTemplate ("", "");
    }

    public MailTemplate CloneMailTemplate()
    {
      return new MailTemplate (Subject, Body);
    }

    public bool Equals (MailTemplate other)
    {
      return other != null && Subject == other.Subject && Body == other.Body;
    }

    public override bool Equals (object obj)
    {
      return Equals (obj as MailTemplate);
    }

    public override int GetHashCode()
    {
      return HashUtil.CombineHashCodes (Subject.GetHashCode(), Body.GetHashCode());
    }
  }
}
