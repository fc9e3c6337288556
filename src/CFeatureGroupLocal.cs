/*
 * Holds one localized caption of an info group, built either from plain values or from a row of
 * the SQL_SELECTALLINFOGROUPS query, whose column names the reader constructor expects.
 */
using System;
using System.Data;

namespace Renraro.Model
{
public class CFeatureGroupLocal : ICFeatureGroupLocal
{
  /// <summary>
  /// Rows that share Type, Order and ID come out next to each other, ordered by Language.
  /// </summary>
  public static readonly string SQL_SELECTALLINFOGROUPS = "\r\nSELECT G.ID,G.[Language],G.Txt,G.Type,G.[Order]\r\nFROM InfoGroups G\r\nORDER BY Type,[Order],ID,[Language]";
  public Guid ID { get; private set; }

  public string Language { get; private set; }
  public string Caption { get; private set; }
  public InformationGroupType GroupType { get; private set; }

  public int Order { get; private set; }

  public CFeatureGroupLocal(Guid id, string language, string caption, InformationGroupType groupType, int order)
  {
    this.ID = id;
    this.Language = language;
    this.Caption = caption;
    this.GroupType = groupType;
    this.Order = order;
  }

  public CFeatureGroupLocal(IDataReader reader)
  {
    // A DBNull ID becomes empty text, and the Guid constructor then throws FormatException.
    this.ID = new Guid(reader["ID"]?.ToString() ?? "");
    this.Language = (string) reader["Language"];
    this.Caption = (string) reader["Txt"];
    // Type must arrive as a byte; any other column type makes the unboxing cast throw
    // InvalidCastException.
    this.GroupType = (InformationGroupType)(byte) reader["Type"];
    this.Order = (int) reader["Order"];
  }

  public override string ToString()
  {
    // Ends with base.ToString(), which is the type name unless a base class overrides it.
    return this.GroupType.ToString() + ": " + this.Caption + " (" + this.Language + ":" + this.ID.ToString() + ") " + base.ToString();
  }
}

}
