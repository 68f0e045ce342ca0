/*
 * Serializable record of one device value: its name, value and unit are all kept as text and are
 * empty by default.
 */
using System.Runtime.Serialization;

namespace HomeControl.DataItems.IoT
{
    [DataContract()]
    public class IotDeviceData
    {
        [DataMember]
        public string DataName { get; set; } = string.Empty;

        [DataMember]
        public string Value { get; set; } = string.Empty;

        [DataMember]
        public string Unit { get; set; } = string.Empty;
    }
}
