/*
 * Turns operating modes, relay states and day indexes into localized display text. Each text is
 * looked up by resource key through LanguageMethods.GetStringFromResource, which works out the
 * current culture again on every call.
 */
using System;
using HomeControl.Constants.Enumerations; 

namespace HomeControl.Languages
{
   public static class GeneralTexts
   {
     public static string OperatingModeDescription(OperatingModesEnum OperatingMode)
     {
       // This is the default before the switch, so any enum value not listed below still gets the
       // automatic-mode text.
       string Text = LanguageMethods.GetStringFromResource("Text_AutomaticMode");
       switch (OperatingMode)
       {
         case OperatingModesEnum.IsAutomatic:
           Text = LanguageMethods.GetStringFromResource("Text_AutomaticMode");
           break;
         case OperatingModesEnum.IsTemporarilyOff:
           Text = LanguageMethods.GetStringFromResource("Text_IsTemporarilyOff");
           break;
         case OperatingModesEnum.TimeTemperatureChange:
           Text = LanguageMethods.GetStringFromResource("Text_TimeTemperatureChange");
           break;
         case OperatingModesEnum.IsManual:
           Text = LanguageMethods.GetStringFromResource("Text_ManualMode");
           break;
         case OperatingModesEnum.IsOff:
           Text = LanguageMethods.GetStringFromResource("Text_ModeIsOff");
           break;
       }
       return Text;
     }
     public static string OutputText(bool RelayState)
     {
       // True gives a check mark; false gives the localized "Text_Off" string.
       return LanguageMethods.BoolChar(RelayState);
     }
     public static string DayName(int Index)
     {
       // Index 0 is Monday and 5 is Saturday. Every other value falls to the default and returns
       // Sunday, including 6, 7 and negatives.
       switch (Index)
       {
         case 0:
           return LanguageMethods.GetStringFromResource("Text_DayMonday");
         case 1:
           return LanguageMethods.GetStringFromResource("Text_DayTuesday");
         case 2:
           return LanguageMethods.GetStringFromResource("Text_DayWednesday");
         case 3:
           return LanguageMethods.GetStringFromResource("Text_DayThursday");
         case 4:
           return LanguageMethods.GetStringFromResource("Text_DayFriday");
         case 5:
           return LanguageMethods.GetStringFromResource("Text_DaySaturday");
         default:
           return LanguageMethods.GetStringFromResource("Text_DaySunday");
       }
     }
   }
}
