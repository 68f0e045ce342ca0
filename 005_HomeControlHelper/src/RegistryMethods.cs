using Microsoft.Win32;

namespace HomeControl.Helper
{
    /// <summary>
    /// Settings kept in the current user's registry.
    /// </summary>
    public class RegistryMethods
    {
        private const string cmKeyName = @"Software\HomeControl";
        private const string cmLanguageValueName = "Language";

        /// <summary>
        /// The saved language number, 0 when none has been saved yet.
        /// </summary>
        public int GetLanguageValue()
        {
            using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(cmKeyName))
            {
                return Key == null ? 0 : (int)Key.GetValue(cmLanguageValueName, 0);
            }
        }

        public void SetLanguage(int Language)
        {
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(cmKeyName))
            {
                Key.SetValue(cmLanguageValueName, Language, RegistryValueKind.DWord);
            }
        }
    }
}
