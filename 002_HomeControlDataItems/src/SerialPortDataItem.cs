/*
 * Plain holder for one serial port's descriptive strings: device ID, description, manufacturer,
 * name, Pid, Vid and service. None has a default, so each stays null until assigned.
 */
namespace HomeControl.DataItems
{
    public class SerialPortDataItem
    {
        #region Fields and properties

        public string DeviceId
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Manufacturer
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Pid
        {
            get;
            set;
        }

        public string Vid
        {
            get;
            set;
        }
        public string Service
        {
            get;
            set;
        }
        #endregion Fields and properties
    }
}
