/*
 * Holds the whole saved configuration: database settings, license data, the control unit model in
 * Cj, the HomeControl display settings and the list of groups. Members marked DataMember form the
 * stored state. InitIsDone and its private helper are marked to be skipped and are computed on
 * each read from Cj's request flags and programs. Because InitIsDone reads Cj, Cj must be assigned
 * before InitIsDone is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using HomeControl.DataItems.WeldaNix;
using HomeControl.DataItems.IoT;

namespace HomeControl.DataItems
{
    [Serializable()]
    public class ConfigurationDataItem
    {
        #region Fields and properties

        [IgnoreDataMember]
        private bool ProgramsInitializedSuccessfully
        {
            get
            {
                // Any program whose Init flag is still true makes this false; an empty program
                // list gives true.
                if (Cj.Programs.Where(I => I.Init == true).Count() > 0)
                {
                    return false;
                }

                return true;
            }
        }

        [IgnoreDataMember]
        public bool InitIsDone
        {
            get
            {
                // Eight of Cj's Zjistit flags are checked here; ZjistitAktualniTeplotuCj,
                // ZjistitHardwareCj and ZjistitChybyCj never hold back the result.
                if (Cj.ZjistitKonfigurovanePrvky ||
                    Cj.ZjistitKonecDovolene ||
                    Cj.ZjistitMinimalniPovolenouTeplotu ||
                    Cj.ZjistitMaximalniPovolenouTeplotu ||
                    Cj.ZjistitOffsetHdVentilu ||
                    Cj.ZjistitRezimRegulace ||
                    Cj.ZjistitKomunikacniInterval ||
                    Cj.ZjistitTypCj ||
                    !ProgramsInitializedSuccessfully)
                {
                    return false;
                }
                return true;
            }
        }

        [DataMember]
        public DatabaseSettings DatabaseSettings { get; set; } = new DatabaseSettings();

        [DataMember]
        public string LicenseKey
        { get; set; }

        [DataMember]
        public bool LicenseIsPro
        { get; set; }

        [DataMember]
        public WeldaNixControlUnit Cj
        { get; set; }

        [DataMember]
        public HomeControlConfigurationDataItem HomeControlConfiguration
        { get; set; }

        [DataMember]
        public List<GroupDataItem> Groups
        { get; set; }
        #endregion Fields and properties
        #region Constructors

        /// <summary>
        /// Only the group list and the HomeControl settings are created here. Cj stays null until
        /// assigned, and DatabaseSettings comes from its initializer.
        /// </summary>
        public ConfigurationDataItem()
        {
            Groups = new List<GroupDataItem>();
            HomeControlConfiguration = new HomeControlConfigurationDataItem();
        }
        #endregion Constructors
    }
}
