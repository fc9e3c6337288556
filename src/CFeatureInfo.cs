/*
 * Holds one language's texts for a feature (caption, alternative caption, abbreviation, unit and
 * help), built from values or from a reader row whose TypeID column supplies FeatureID.
 */
using System.Data;

namespace Renraro.Model
{
public class CFeatureInfo : ICFeatureInfo
{
  public int FeatureID { get; private set; }
  public string Language { get; private set; }
  public string Caption { get; private set; }
  public string CaptionAlternative { get; private set; }
  public string Abbr { get; private set; }
  public string Unit { get; private set; }
  public string Help { get; private set; }

  public CFeatureInfo(int featureID, string language, string caption, string captionAlternative, string abbr, string unit, string help)
  {
    this.FeatureID = featureID;
    this.Language = language;
    this.Caption = caption;
    this.CaptionAlternative = captionAlternative;
    this.Abbr = abbr;
    this.Unit = unit;
    this.Help = help;
  }

  public CFeatureInfo(IDataReader reader)
  {
    // The direct string casts throw InvalidCastException on DBNull, so Txt, TxtAlternative, Abbr
    // and Unit must be non-null in the row.
    this.FeatureID = (int) reader["TypeID"];
    this.Language = (string) reader["Language"];
    this.Caption = (string) reader["Txt"];
    this.CaptionAlternative = (string) reader["TxtAlternative"];
    this.Abbr = (string) reader["Abbr"];
    this.Unit = (string) reader["Unit"];
    // Help alone tolerates a null column, which is stored as empty text instead of failing a cast.
    this.Help = reader["Help"]?.ToString() ?? "";
  }

  public override string ToString()
  {
    // Returns the id, the caption and the type name from base.ToString().
    return this.FeatureID.ToString() + " " + this.Caption + " " + base.ToString();
  }
}

}
