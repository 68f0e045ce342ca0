/*
 * Runs the same resource checks as LanguageMethods.CheckDictionary and CheckStringResourcesCount,
 * but as instance methods. It has its own private language enum and fixed assembly, resource and
 * culture names, and it does not touch RegistryMethods. Both public methods return an empty string
 * when the resources pass, otherwise a message about the first problem found. Every check loads
 * the resource sets again through GetDictionary.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace HomeControl.Languages
{
  public class LanguageTestHelper
  {
    /// <summary>
    /// This enum is local to this class. It maps to cultures only inside GetDictionary, unlike
    /// LanguageMethods.LanguageNamesEnum.
    /// </summary>
    private enum NazevJazyka
    {
      Cz, De, En
    }
    /// <summary>
    /// First it scans each language for empty texts, where a later language's message overwrites an
    /// earlier one. Then it runs the four directional key checks, each only while Message is still
    /// empty.
    /// </summary>
    public string ValidateDicitonary()
    {
      string Message = string.Empty;
      DictionaryEntry[] CzechRecordList = GetDictionaryData(NazevJazyka.Cz);
      DictionaryEntry[] GermanRecordList = GetDictionaryData(NazevJazyka.De);
      DictionaryEntry[] EnglishRecordList = GetDictionaryData(NazevJazyka.En);

      //test right dictionaries for 'empty' value
      foreach (DictionaryEntry item in CzechRecordList)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message = Message + "CZECH key=" + item.Key + "\r\n";
          break;
        }
      }
      foreach (DictionaryEntry item in GermanRecordList)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message = Message + "GERMAN key=" + item.Key + "\r\n";
          break;
        }
      }
      foreach (DictionaryEntry item in EnglishRecordList)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message = Message + "ENGLISH key=" + item.Key + "\r\n";
          break;
        }
      }
      //do EnglishDictionary find records in CzechDictionary
      if (Message == string.Empty)
        Message = DictionariesValidation(EnglishRecordList, CzechRecordList, "EN", "CZ");
      //do CzechDictionary find records in EnglishDictionary 
      if (Message == string.Empty)
        Message = DictionariesValidation(CzechRecordList, EnglishRecordList, "CZ", "EN");
      //do EnglishDictionary find records in GermanDictionary
      if (Message == string.Empty)
        Message = DictionariesValidation(EnglishRecordList, GermanRecordList, "EN", "DE");
      //do GermanDictionary find records in EnglishDictionary
      if (Message == string.Empty)
        Message = DictionariesValidation(GermanRecordList, EnglishRecordList, "DE", "EN");
      return Message;
    }
    /// <summary>
    /// Any zero count wins first. After that EN is compared with DE, then EN with CZ, and only the
    /// first mismatch is reported. Example: EN=50, DE=50, CZ=49 gives "EN &lt;&gt; CZ" with both
    /// counts.
    /// </summary>
    public string ValidateResourcesCount()
    {
      string Message = string.Empty;
      int CzCount = RecordsCount(NazevJazyka.Cz);
      int DeCount = RecordsCount(NazevJazyka.De);
      int EnCount = RecordsCount(NazevJazyka.En);
      if ((EnCount == 0) || (CzCount == 0) || (DeCount == 0))
      {
        Message += "CZ nebo DE nebo EN je NULOVY";
      }
      else
        if (EnCount != DeCount)
      {
        Message = "EN <> DE\r\n";
        Message = Message + "EN=" + EnCount + "\r\n";
        Message = Message + "DE=" + DeCount;
      }
      else
          if (EnCount != CzCount)
      {
        Message = "EN <> CZ\r\n";
        Message = Message + "EN=" + EnCount + "\r\n";
        Message = Message + "CZ=" + CzCount;
      }
      return Message;
    }
    private DictionaryEntry[] GetDictionaryData(NazevJazyka jazyk)
    {
      // This count, from a separate enumeration, sizes the array that the second enumeration below
      // fills.
      int RecordsCount = this.RecordsCount(jazyk);
      IDictionaryEnumerator RecordList = GetDictionary(jazyk);
      DictionaryEntry[] Array = new DictionaryEntry[RecordsCount];
      int Index = 0;
      while (RecordList.MoveNext())
      {
        Array[Index] = RecordList.Entry;
        Index++;
      }
      return Array;
    }
    private int RecordsCount(NazevJazyka jazyk)
    {
      IDictionaryEnumerator RecordList = GetDictionary(jazyk);
      int RecordsCount = 0;
      while (RecordList.MoveNext())
        RecordsCount++;
      return RecordsCount;
    }
    /// <summary>
    /// The empty-value scans may set Message, but a missing key replaces it. The search for each
    /// master key runs through the whole slave array and stops at the first master key that is
    /// absent.
    /// </summary>
    private string DictionariesValidation(DictionaryEntry[] masterDictionary, DictionaryEntry[] slaveDictionary, string masterName, string slaveName)
    {
      string Message = string.Empty;
      foreach (DictionaryEntry item in masterDictionary)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message = Message + masterName + " key=" + item.Key + "\r\n";
          break;
        }
      }
      foreach (DictionaryEntry item in slaveDictionary)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message = Message + slaveName + " key=" + item.Key + "\r\n";
          break;
        }
      }
      for (int Index = 0; Index < masterDictionary.Length; Index++)
      {
        DictionaryEntry masterRecord = masterDictionary[Index];
        bool found = false;
        foreach (DictionaryEntry item in slaveDictionary)
        {
          if (item.Key.ToString() == masterRecord.Key.ToString())
          {
            found = true;
            break;
          }
        }
        if (!found)
        {
          // The key is quoted here, unlike the message in LanguageMethods, and only the first
          // missing key is included.
          Message = string.Format("V {0}  CHYBÍ KLÍČ : '{1}'", slaveName, masterRecord.Key);
          break;
        }
      }
      return Message;
    }
    /// <summary>
    /// With the three enum members, every branch sets a culture. The null result is reached only by
    /// an enum value outside them.
    /// </summary>
    private IDictionaryEnumerator GetDictionary(NazevJazyka jazyk)
    {
      System.Reflection.Assembly ResourceAssembly = System.Reflection.Assembly.Load("Languages");
      ResourceManager rs = new ResourceManager("HomeControl.Languages.Language", ResourceAssembly);
      CultureInfo Culture = null;
      if (jazyk == NazevJazyka.Cz)
        Culture = new CultureInfo("cs-CZ");
      else if (jazyk == NazevJazyka.De)
        Culture = new CultureInfo("de-DE");
      else if (jazyk == NazevJazyka.En)
        Culture = new CultureInfo("en-US");
      if (Culture == null) return null;
      // Both flags true create the resource set if needed and fall back to parent-culture
      // resources when a culture has none of its own.
      return rs.GetResourceSet(Culture, true, true).GetEnumerator();
    }
  }
}
