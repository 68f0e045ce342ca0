/*
 * Models one HD module of the control unit: stored properties, priority and name, plus runtime
 * readings of temperature, valve position and window mode. Setting Properties, ActTemp,
 * ValvePosition or WindowMode raises UpdateStatus with a ModuleChangedStateEventArgs that names
 * the property and takes its error flag from Properties.CommError. Address, the tags and the
 * readings are not serialized, so a loaded module gets back only its stored values; OnDeserialized
 * recreates the tags. Clone makes a copy that shares the referenced objects with the original.
 */
using System;
using HomeControl.Constants.Enumerations;
using System.Runtime.Serialization;

namespace HomeControl.DataItems.WeldaNix
{
    [DataContract()]
    public class ModuleHd
    {
        #region Fields and properties
        /// <summary>
        /// Protected backing fields let a derived class change values without raising UpdateStatus.
        /// </summary>
        protected double mActTemp;
        protected EbModuleProperties mProperties;
        protected byte mValvePosition;
        protected bool mWindowMode;

        [DataMember]
        public EbModuleProperties Properties
        {
            get { return mProperties; }
            set
            {
                mProperties = value;
                OnUpdateStatus(nameof(Properties));
            }
        }

        [DataMember]
        public bool Priority
        {
            get;
            set;
        }

        [DataMember]
        public string DeviceName
        {
            get;
            set;
        }

        /// <summary>
        /// Not stored, so a module the serializer builds without its constructor has address 0
        /// until it is set.
        /// </summary>
        [IgnoreDataMember]
        public byte Address
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public CommunicationTags CommunicationTags
        {
            get;
            set;
        }

        [IgnoreDataMember]
        public double ActTemp
        {
            get { return mActTemp; }
            set
            {
                mActTemp = value;
                OnUpdateStatus(nameof(ActTemp));
            }
        }

        [IgnoreDataMember]
        public string ActTempString
        {
            get
            {
                // Placeholder while a status request is still open. Needs CommunicationTags to be
                // set, which the constructor and loading do.
                if (CommunicationTags.RequestStatus)
                {
                    return "--.-";
                }

                // Example: 21.456 reads as 21.5, with the current culture's separator.
                return $"{mActTemp:N1}";
            }
        }

        [IgnoreDataMember]
        public byte ValvePosition
        {
            get { return mValvePosition; }
            set
            {
                mValvePosition = value;
                OnUpdateStatus(nameof(ValvePosition));
            }
        }

        [IgnoreDataMember]
        public bool WindowMode
        {
            get { return mWindowMode; }
            set
            {
                mWindowMode = value;
                OnUpdateStatus(nameof(WindowMode));
            }
        }
        #endregion Fields and properties

        #region Constructors
        public ModuleHd(byte ModuleAddress)
        {
            Address = ModuleAddress;
            // Example: address 3 gives the name HD 3. The name is stored, but the address is not.
            DeviceName = $"HD {Address}";
            // Properties is assigned before any other raising setter, because OnUpdateStatus reads
            // Properties.CommError. No handler can be attached yet, so the event it raises goes
            // unheard.
            Properties = new EbModuleProperties();
            CommunicationTags = new CommunicationTags();
        }

        /// <summary>
        /// The serializer skips the constructor, so loading sets the runtime tags here.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            CommunicationTags = new CommunicationTags();
        }

        /// <summary>
        /// Make shallow copy of current instance of object
        /// </summary>
        public ModuleHd Clone()
        {
            // The copy shares Properties and CommunicationTags with the original and copies the
            // UpdateStatus handler list, so the clone notifies the same subscribers.
            return (ModuleHd)MemberwiseClone();
        }
        #endregion Constructors

        #region Events

        public event EventHandler UpdateStatus;
        private void OnUpdateStatus(string PropertyName)
        {
            try
            {
                // The event args travel in the sender slot and the args slot is null, so handlers
                // have to read the data from sender. The module type is always hd.
                UpdateStatus?.Invoke(new ModuleChangedStateEventArgs(DeviceTypeEnum.hd, Properties.CommError, DeviceName, Address, PropertyName), null);
            }
            catch (Exception eventEx)
            {
                System.Console.WriteLine(eventEx);
            }
        }

        #endregion Events
    }
}
