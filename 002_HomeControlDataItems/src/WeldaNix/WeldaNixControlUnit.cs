/*
 * Models the control unit and its attached modules: the Hd and Ts lists and one Pk, stored
 * settings such as temperature limits, vacation, revision and type, runtime readings, and many
 * request flags. Setters of the settings and readings raise UpdateStatus with the property name,
 * always as module type controlUnit, address 0x00 and no communication error. The Send, Poslat and
 * Zjistit flags, counters and lists are plain auto-properties without events.
 * ConfigurationDataItem.InitIsDone reports done only after the Zjistit flags it checks are
 * cleared. Serialization keeps the DataMember values and skips all runtime state.
 */
using HomeControl.Constants.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace HomeControl.DataItems.WeldaNix
{
    [DataContract()]
    public class WeldaNixControlUnit
    {
        #region Fields and properties

        /// <summary>
        /// Fixed name sent with every UpdateStatus event, whatever the Name property returns.
        /// </summary>
        private const string cmName = "CJ";

        /// <summary>
        /// Protected backing fields; writing them directly skips UpdateStatus.
        /// </summary>
        protected bool _RevisionIsRequired;
        protected bool _BatteryLow;
        protected bool _TransmissionIsActive;
        protected bool _VacationModeIsActive;

        protected DateTime _VacationEnd;
        protected DateTime _RevisionDate;

        protected double _Temperature;
        protected byte _RegulationMode;
        protected byte _RadiatorValvesOpensAt;
        protected byte _CommunicationIntervalWithModules;
        protected byte _MinimalAllowedTemperature;
        protected double _VacationTemperature;
        protected byte _MaximalAllowedTemperature;

        /// <summary>
        /// Starts at 1, which CjType maps to phm and Name to PH-; the constructor does not change
        /// it.
        /// </summary>
        protected byte _TypCj = 1;
        /// <summary>
        /// These start as empty strings rather than null.
        /// </summary>
        protected string _SerialNumber = string.Empty;
        protected string _Firmware = string.Empty;

        /// <summary>
        /// Stored module collections. The initializers give each new unit empty lists and its own
        /// Pk.
        /// </summary>
        [DataMember]
        public List<ModuleHd> Hd { get; set; } = new List<ModuleHd>();

        [DataMember]
        public ModulePk Pk { get; set; } = new ModulePk();

        [DataMember]
        public List<ModuleTs> Ts { get; set; } = new List<ModuleTs>();

        /// <summary>
        /// Runtime-only error list; it is not stored.
        /// </summary>
        [IgnoreDataMember]
        public List<CjError> Errors { get; set; } = new List<CjError>();

        #endregion Fields and properties

        #region Constructors

        public WeldaNixControlUnit()
        {
            // Every unit gets its own fresh default programs: 22 programs of 7 days with 6 steps
            // each.
            Programs = new DefaultData().SetupDefaultPrograms();

            #region Initializations

            // These setters raise UpdateStatus, but no handler can be attached during
            // construction, so these events are not heard.
            TransmissionIsActive = false;
            BatteryLow = false;
            Temperature = 0;
            Firmware = string.Empty;
            // Defaults: valves open at 50, module interval 10, allowed temperatures from 10 to 25,
            // and vacation temperature 14.
            RadiatorValvesOpensAt = 50;
            CommunicationIntervalWithModules = 10;
            MinimalAllowedTemperature = 10;
            MaximalAllowedTemperature = 25;
            VacationTemperature = 14;
            // DateTime.MinValue passed through ToUniversalTime, so the starting dates depend on
            // the local time zone.
            RevisionDate = DateTime.MinValue.ToUniversalTime();
            VacationEnd = DateTime.MinValue.ToUniversalTime();
            CekamOdpovedOdCj = new List<byte>();

            // Four send flags start raised and SendTestPkOutput starts cleared; the remaining send
            // and Poslat flags keep their default false.
            PoslatCjKontrolaPozadovanychHodnot = true;
            SendTimeToControlUnit = true;
            SendRegulaciTeplotProvadiCj = true;
            SendTestPkOutput = false;
            SendModulesCommunicationDirection = true;
            // Every Zjistit flag starts raised, so InitIsDone stays false until the eight it
            // checks are cleared. When the data-contract serializer loads a unit, no constructor
            // runs: these flags start false, and CekamOdpovedOdCj and Errors stay null.
            ZjistitAktualniTeplotuCj = true;
            ZjistitKonecDovolene = true;
            ZjistitMinimalniPovolenouTeplotu = true;
            ZjistitMaximalniPovolenouTeplotu = true;
            ZjistitOffsetHdVentilu = true;
            ZjistitRezimRegulace = true;
            ZjistitKomunikacniInterval = true;
            ZjistitTypCj = true;
            ZjistitHardwareCj = true;
            ZjistitChybyCj = true;
            ZjistitKonfigurovanePrvky = true;
            LastCommDataName = CommunicationDataNameEnum.none;
            #endregion Initializations
        }

        #endregion Constructors

        #region Events

        public event EventHandler UpdateStatus;
        /// <summary>
        /// Like ModuleHd, passes the event args in the sender slot and null as args. Unlike
        /// ModuleHd, the error flag is always false and the address is always 0x00.
        /// </summary>
        private void OnUpdateStatus(string propertyName)
        {
            try
            {
                UpdateStatus?.Invoke(new ModuleChangedStateEventArgs(DeviceTypeEnum.controlUnit, false, cmName, 0x00, propertyName), null);
            }
            catch (Exception eventEx)
            {
                System.Console.WriteLine(eventEx);
            }
        }

        #endregion Events

        #region Properties Definitions

        /// <summary>
        /// Stored with the unit; setting it raises no event.
        /// </summary>
        [DataMember]
        public List<ProgramScheduler> Programs { get; set; }

        /// <summary>
        /// Each stored setter raises UpdateStatus on every assignment, including an unchanged
        /// value.
        /// </summary>
        [DataMember]
        public byte RegulationMode
        {
            get
            {
                return _RegulationMode;
            }
            set
            {
                _RegulationMode = value;
                OnUpdateStatus(nameof(RegulationMode));
            }
        }

        [DataMember]
        public byte RadiatorValvesOpensAt
        {
            get { return _RadiatorValvesOpensAt; }
            set
            {
                _RadiatorValvesOpensAt = value;
                OnUpdateStatus(nameof(RadiatorValvesOpensAt));
            }
        }

        [DataMember]
        public byte CommunicationIntervalWithModules
        {
            get { return _CommunicationIntervalWithModules; }
            set
            {
                _CommunicationIntervalWithModules = value;
                OnUpdateStatus(nameof(CommunicationIntervalWithModules));
            }
        }

        [DataMember]
        public byte MinimalAllowedTemperature
        {
            get { return _MinimalAllowedTemperature; }
            set
            {
                _MinimalAllowedTemperature = value;
                OnUpdateStatus(nameof(MinimalAllowedTemperature));
            }
        }

        /// <summary>
        /// A double, unlike the byte minimum and maximum limits, so it can hold a value such as
        /// 14.5.
        /// </summary>
        [DataMember]
        public double VacationTemperature
        {
            get { return _VacationTemperature; }
            set
            {
                _VacationTemperature = value;
                OnUpdateStatus(nameof(VacationTemperature));
            }
        }

        [DataMember]
        public byte MaximalAllowedTemperature
        {
            get { return _MaximalAllowedTemperature; }
            set
            {
                _MaximalAllowedTemperature = value;
                OnUpdateStatus(nameof(MaximalAllowedTemperature));
            }
        }

        /// <summary>
        /// Both dates are stored with the unit and keep their MinValue-based start until set.
        /// </summary>
        [DataMember]
        public DateTime RevisionDate
        {
            get { return _RevisionDate; }
            set
            {
                _RevisionDate = value;
                OnUpdateStatus(nameof(RevisionDate));
            }
        }

        [DataMember]
        public DateTime VacationEnd
        {
            get { return _VacationEnd; }
            set
            {
                _VacationEnd = value;
                OnUpdateStatus(nameof(VacationEnd));
            }
        }

        /// <summary>
        /// Setting TypCj directly changes CjType and Name but leaves Pk.Enable as it was;
        /// UpdateCjType updates both.
        /// </summary>
        [DataMember]
        public byte TypCj
        {
            get { return _TypCj; }
            set
            {
                _TypCj = value;
                OnUpdateStatus(nameof(TypCj));
            }
        }

        [DataMember]
        public bool RevisionIsRequired
        {
            get { return _RevisionIsRequired; }
            set
            {
                _RevisionIsRequired = value;
                OnUpdateStatus(nameof(RevisionIsRequired));
            }
        }

        [DataMember]
        public bool VacationModeIsActive
        {
            get { return _VacationModeIsActive; }
            set
            {
                _VacationModeIsActive = value;
                OnUpdateStatus(nameof(VacationModeIsActive));
            }
        }

        /// <summary>
        /// Sets TypCj, raising its event, then enables Pk only for type 0. Example: 0 gives php
        /// with Pk on, 1 gives phm with Pk off, and an unknown 5 gives undefined with Pk off as
        /// well. Pk must not be null.
        /// </summary>
        public void UpdateCjType(byte type)
        {
            TypCj = type;
            if (type == 0)//PH+
            {
                Pk.Enable = true;
            }
            else
            {
                Pk.Enable = false;
            }
        }

        [IgnoreDataMember]
        public ControlUnitTypeEnum CjType
        {
            get
            {
                ControlUnitTypeEnum controlUnitType = ControlUnitTypeEnum.undefined;
                // Only bytes 0 and 1 are known; any other TypCj falls through to undefined.
                switch (TypCj)
                {
                    case 0:
                        controlUnitType = ControlUnitTypeEnum.php;
                        break;
                    case 1:
                        controlUnitType = ControlUnitTypeEnum.phm;
                        break;
                }
                return controlUnitType;
            }
        }

        [IgnoreDataMember]
        public string Name
        {
            // Example: TypCj 0 gives php and CjNames[0], PH+, while TypCj 7 gives undefined and ?.
            // A new DataItemDefinitions is built on each read.
            get
            {
                string name = "?";
                DataItemDefinitions dataItemDefinitions = new DataItemDefinitions();
                switch (CjType)
                {
                    case ControlUnitTypeEnum.php:
                        name = dataItemDefinitions.CjNames[0];
                        break;
                    case ControlUnitTypeEnum.phm:
                        name = dataItemDefinitions.CjNames[1];
                        break;
                }

                return name;
            }
        }

        /// <summary>
        /// Runtime readings: they are not stored, yet their setters raise UpdateStatus like the
        /// stored ones.
        /// </summary>
        [IgnoreDataMember]
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
                OnUpdateStatus(nameof(SerialNumber));
            }
        }

        [IgnoreDataMember]
        public string Firmware
        {
            get { return _Firmware; }
            set
            {
                _Firmware = value;
                OnUpdateStatus(nameof(Firmware));
            }
        }


        [IgnoreDataMember]
        public double Temperature
        {
            get { return _Temperature; }
            set
            {
                _Temperature = value;
                OnUpdateStatus(nameof(Temperature));
            }
        }

        [IgnoreDataMember]
        public bool BatteryLow
        {
            get { return _BatteryLow; }
            set
            {
                _BatteryLow = value;
                OnUpdateStatus(nameof(BatteryLow));
            }
        }

        [IgnoreDataMember]
        public bool TransmissionIsActive
        {
            get { return _TransmissionIsActive; }
            set
            {
                _TransmissionIsActive = value;
                OnUpdateStatus(nameof(TransmissionIsActive));
            }
        }

        /// <summary>
        /// From here on the members are plain auto-properties: setting them raises no UpdateStatus,
        /// and none of them is stored.
        /// </summary>
        [IgnoreDataMember]
        public bool PoslatCjKontrolaPozadovanychHodnot
        {
            get;
            set;
        }

        /// <summary>
        /// Not set by the constructor, so it starts false.
        /// </summary>
        [IgnoreDataMember]
        public bool SendVacationSettings
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendTimeToControlUnit
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendCommunicationInterval
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendMinimalTemperature
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendMaximalTemperature
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendHdOffset
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendRegulaciTeplotProvadiCj
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendTestPkOutput
        {
            get;
            set;
        }

        /// <summary>
        /// Not set by the constructor, so it starts false, like SendVacationSettings and the other
        /// send flags the constructor leaves alone.
        /// </summary>
        [IgnoreDataMember]
        public bool SendControlUnitType
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendModulesCommunicationDirection
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool SendRegulationMode
        {
            get;
            set;
        }

        /// <summary>
        /// The Poslat flags other than PoslatCjKontrolaPozadovanychHodnot start false.
        /// </summary>
        [IgnoreDataMember]
        public bool PoslatCjDatumRevize
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool PoslatCjSmazatVsechnyKonfigurovanePrvky
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool PoslatCjUkonceniKomunikace
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool PoslatCjResetCj
        {
            get;
            set;
        }

        /// <summary>
        /// Set true by the constructor but not read by InitIsDone, so it never holds back
        /// initialization; the same holds for ZjistitHardwareCj and ZjistitChybyCj.
        /// </summary>
        [IgnoreDataMember]
        public bool ZjistitAktualniTeplotuCj
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitKonecDovolene
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitMinimalniPovolenouTeplotu
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitMaximalniPovolenouTeplotu
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitOffsetHdVentilu
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitRezimRegulace
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitKomunikacniInterval
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitTypCj
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitHardwareCj
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitChybyCj
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public bool ZjistitKonfigurovanePrvky
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at 0; nothing in this class changes it.
        /// </summary>
        [IgnoreDataMember]
        public int CitacKomunikaceCj
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor creates it empty; the class itself never adds to it.
        /// </summary>
        [IgnoreDataMember]
        public List<byte> CekamOdpovedOdCj
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public CommunicationDataNameEnum LastCommDataName
        {
            get; set;
        }

        /// <summary>
        /// Both of the remaining flags start false.
        /// </summary>
        [IgnoreDataMember]
        public bool AktualizovatVsechnyPrvky
        {
            get; set;
        }

        [IgnoreDataMember]
        public bool OdeslanoUkonceniKomunikace
        {
            get; set;
        }

        #endregion Properties Definitions
    }
}
