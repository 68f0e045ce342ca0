/*
 * Holds culture name constants, including Austrian German and British English.
 */
namespace HomeControl.Languages
{
  public class SupportedCultures
  {
    public const string At = "de-AT";
    public const string Cz = "cs-CZ";
    public const string De = "de-DE";
    public const string Gb = "en-GB";
    public const string Us = "en-US";
  }
}
