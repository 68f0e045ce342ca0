/*
 * Reads localized strings from the "HomeControl.Languages.Language" resources in the assembly
 * loaded as "Languages", and stores the chosen language as an integer through RegistryMethods.
 * Reading the current culture maps that stored integer to a CultureInfo, with en-US as the
 * fallback. Setting it writes the integer first and only then sets the current thread's culture.
 * The check methods load the Czech, German and English resource sets, count or copy their entries,
 * and return an empty string when no problem is found, otherwise a message about the first problem
 * hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Threading;
using HomeControl.Helper;

namespace HomeControl.Languages
{
  public static class LanguageMethods
  {
    /// <summary>
    /// These numeric values are what gets stored through RegistryMethods and read back, so
    /// renumbering them changes the meaning of values already saved.
    /// </summary>
    public enum LanguageNamesEnum
    {
      English = 0,
      Deutsch = 1,
      Czech = 2
    }
    private const string cmAssemblyName = "Languages";
    private const string cmResourceName = "HomeControl.Languages.Language";
    public static string BoolChar(bool Value)
    {
      if (Value)
        return "√";
      else
        return GetStringFromResource("Text_Off");
    }
    /// <summary>
    /// Nothing is cached. Each read calls RegistryMethods again, and each write saves the value
    /// before it changes the thread culture.
    /// </summary>
    public static CultureInfo CurrentCultureInfo
    {
      get
      {
        return GetCultureInfo();
      }
      set
      {
        SaveCultureInfo(value);
      }
    }
    public static CultureInfo GetCultureInfo(LanguageNamesEnum Jazyk)
    {
      // en-US is the starting value, so an enum value outside the three cases still gets a
      // culture.
      CultureInfo Culture = new CultureInfo("en-US");
      switch (Jazyk)
      {
        case LanguageNamesEnum.Czech:
          Culture = new CultureInfo("cs-CZ");
          break;
        case LanguageNamesEnum.Deutsch:
          Culture = new CultureInfo("de-DE");
          break;
        case LanguageNamesEnum.English:
          Culture = new CultureInfo("en-US");
          break;
      }
      return Culture;
    }
    /// <summary>
    /// Any exception from RegistryMethods is written to the console and swallowed, leaving en-US.
    /// An unknown stored integer, for example 5, also matches no case and gives en-US.
    /// </summary>
    private static CultureInfo GetCultureInfo()
    {
      CultureInfo Culture = GetCultureInfo(LanguageNamesEnum.English);
      try
      {
        int Language = new RegistryMethods().GetLanguageValue();
        switch (Language)
        {
          case (int)LanguageNamesEnum.Czech:
            Culture = GetCultureInfo(LanguageNamesEnum.Czech);
            break;
          case (int)LanguageNamesEnum.Deutsch:
            Culture = GetCultureInfo(LanguageNamesEnum.Deutsch);
            break;
          case (int)LanguageNamesEnum.English:
            Culture = GetCultureInfo(LanguageNamesEnum.English);
            break;
        }
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc.Message);
      }
      return Culture;
    }
    private static List<CultureInfo> CultureInfoList()
    {
      // Culture order here is Czech, German, English.
      return new List<CultureInfo>
        {
          GetCultureInfo(LanguageNamesEnum.Czech),
          GetCultureInfo(LanguageNamesEnum.Deutsch),
          GetCultureInfo(LanguageNamesEnum.English)
        };
    }
    private static void SetCultureInfoInCurrentThread(CultureInfo CultureInfo)
    {
      // Only the calling thread's CurrentCulture is set; CurrentUICulture and other threads are
      // left as they are.
      Thread.CurrentThread.CurrentCulture = CultureInfo;
    }
    public static string GetStringFromResource(string NazevResStringu)
    {
      // The culture is passed straight to GetString below, so the thread's own culture does not
      // decide the text. The assembly and ResourceManager are created again on every call.
      CultureInfo Culture = CurrentCultureInfo;

      System.Reflection.Assembly ResourceAssembly = System.Reflection.Assembly.Load(cmAssemblyName);
      ResourceManager rs = new ResourceManager(cmResourceName, ResourceAssembly);
      return rs.GetString(NazevResStringu, Culture);
    }
    /// <summary>
    /// Any name other than "cs-CZ" or "de-DE" is saved as English, including "de-AT" and "en-GB"
    /// from SupportedCultures.
    /// </summary>
    private static void SaveCultureInfo(CultureInfo NoveCultureInfo)
    {
      try
      {
        int Jazyk;
        switch (NoveCultureInfo.Name)
        {
          case "cs-CZ":
            Jazyk = (int)LanguageNamesEnum.Czech;
            break;
          case "de-DE":
            Jazyk = (int)LanguageNamesEnum.Deutsch;
            break;
          default:
            Jazyk = (int)LanguageNamesEnum.English;
            break;
        }
        new RegistryMethods().SetLanguage(Jazyk);
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc.Message);
        // The exception is rethrown after logging, so when saving fails the thread culture below
        // is never changed.
        throw;
      }
      SetCultureInfoInCurrentThread(NoveCultureInfo);
    }
    /// <summary>
    /// English is the reference count. The zero check runs first, then EN against DE, then EN
    /// against CZ, and only the first failing test is reported. Example: EN=120, DE=118 gives "EN
    /// &lt;&gt; DE" with both counts, and Czech is not compared.
    /// </summary>
    public static string CheckStringResourcesCount()
    {
      string Message = string.Empty;
      int CzCount = DictionaryLength(LanguageNamesEnum.Czech);
      int DeCount = DictionaryLength(LanguageNamesEnum.Deutsch);
      int EnCount = DictionaryLength(LanguageNamesEnum.English);
      if ((EnCount == 0) || (CzCount == 0) || (DeCount == 0))
      {
        Message += "CZ nebo DE nebo EN je NULOVY";
      }
      else
        if (EnCount != DeCount)
      {
        Message = "EN <> DE\r\n";
        Message += string.Format("EN={0}\r\n", EnCount);
        Message += string.Format("DE={0}", DeCount);
      }
      else
          if (EnCount != CzCount)
      {
        Message = "EN <> CZ\r\n";
        Message += string.Format("EN={0}\r\n", EnCount);
        Message += string.Format("CZ={0}", CzCount);
      }
      return Message;
    }
    public static string CheckDictionary()
    {
      string Message = string.Empty;
      // Each empty-value loop overwrites Message, so if several languages have an empty text, the
      // last language scanned is the one reported.
      DictionaryEntry[] CzechRecordList = GetDictionaryData(LanguageNamesEnum.Czech);
      DictionaryEntry[] GermanRecordList = GetDictionaryData(LanguageNamesEnum.Deutsch);
      DictionaryEntry[] EnglishRecordList = GetDictionaryData(LanguageNamesEnum.English);
      //check dictionaries for 'empty' value
      foreach (DictionaryEntry item in CzechRecordList)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message += string.Format("CZECH key={0}\r\n", item.Key);
          break;
        }
      }
      foreach (DictionaryEntry item in GermanRecordList)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message += string.Format("GERMAN key={0}\r\n", item.Key);
          break;
        }
      }
      foreach (DictionaryEntry item in EnglishRecordList)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message += string.Format("ENGLISH key={0}\r\n", item.Key);
          break;
        }
      }
      //do EnglishDictionary find records in CzechDictionary
      if (Message == string.Empty)
        Message = DictionariesInspection(EnglishRecordList, CzechRecordList, "EN", "CZ");
      //do CzechDictionary find records in EnglishDictionary 
      if (Message == string.Empty)
        Message = DictionariesInspection(CzechRecordList, EnglishRecordList, "CZ", "EN");
      //do EnglishDictionary find records in GermanDictionary
      if (Message == string.Empty)
        Message = DictionariesInspection(EnglishRecordList, GermanRecordList, "EN", "DE");
      //do GermanDictionary find records in EnglishDictionary
      if (Message == string.Empty)
        Message = DictionariesInspection(GermanRecordList, EnglishRecordList, "DE", "EN");

      return Message;
    }
    /// <summary>
    /// The resource set is enumerated twice: once by DictionaryLength to size the array, then again
    /// to copy the entries in.
    /// </summary>
    private static DictionaryEntry[] GetDictionaryData(LanguageNamesEnum Language)
    {
      int RecordsCount = DictionaryLength(Language);
      IDictionaryEnumerator RecordList = GetDictionary(Language);
      DictionaryEntry[] Array = new DictionaryEntry[RecordsCount];
      int Index = 0;
      while (RecordList.MoveNext())
      {
        Array[Index] = RecordList.Entry;
        Index++;
      }
      return Array;
    }
    private static IDictionaryEnumerator GetDictionary(LanguageNamesEnum Language)
    {
      IDictionaryEnumerator RecordList = null;
      try
      {
        System.Reflection.Assembly ResourceAssembly = System.Reflection.Assembly.Load(cmAssemblyName);
        ResourceManager rs = new ResourceManager(cmResourceName, ResourceAssembly);
        CultureInfo Culture = GetCultureInfo(Language);
        // GetResourceSet with createIfNotExists and tryParents both true loads the set if needed
        // and falls back to the parent culture's resources when a culture has none of its own.
        RecordList = rs.GetResourceSet(Culture, true, true).GetEnumerator();
      }
      catch (Exception exc)
      {
        Console.WriteLine(exc.Message);
        // The failure is logged and then rethrown, so callers never get a null enumerator from
        // this method.
        throw;
      }
      return RecordList;
    }
    private static int DictionaryLength(LanguageNamesEnum Language)
    {
      IDictionaryEnumerator RecordList = GetDictionary(Language);
      int RecordsCount = 0;
      while (RecordList.MoveNext())
        RecordsCount++;
      return RecordsCount;
    }
    /// <summary>
    /// Keys are compared as strings with a linear search through the slave for each master entry.
    /// The missing-key message replaces any empty-value message found above and names the slave
    /// plus the first master key it lacks.
    /// </summary>
    private static string DictionariesInspection(DictionaryEntry[] MasterDictionary, DictionaryEntry[] SlaveDictionary, string MasterName, string SlaveName)
    {
      string Message = string.Empty;
      foreach (DictionaryEntry item in MasterDictionary)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message += string.Format("{0} key={1}\r\n", MasterName, item.Key);
          break;
        }
      }
      foreach (DictionaryEntry item in SlaveDictionary)
      {
        if (item.Value.ToString().Length == 0)
        {
          Message = "KLÍČ NEOBSAHUJE ŽÁDNÝ TEXT.....\r\n";
          Message += string.Format("{0}  key={1}\r\n", SlaveName, item.Key);
          break;
        }
      }
      for (int Index = 0; Index < MasterDictionary.Length; Index++)
      {
        DictionaryEntry MasterRecord = MasterDictionary[Index];
        bool Nalezeno = false;
        foreach (DictionaryEntry item in SlaveDictionary)
        {
          if (item.Key.ToString() == MasterRecord.Key.ToString())
          {
            Nalezeno = true;
            break;
          }
        }
        if (!Nalezeno)
        {
          Message = string.Format("V {0} CHYBÍ KLÍČ : {1}", SlaveName, MasterRecord.Key);
          // Stops at the first missing key, so at most one missing key is reported per call.
          break;
        }
      }
      return Message;
    }
  }
}
