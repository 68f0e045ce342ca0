/*
 * Serializable SQL Server connection settings. The port defaults to 1433, the standard SQL Server
 * port, and the address and credentials default to empty strings.
 */
using System.Runtime.Serialization;

namespace HomeControl.DataItems.IoT
{
    [DataContract]
    public class DatabaseSettings
    {
        [DataMember]
        public string SqlServerAddress { get; set; } = string.Empty;

        [DataMember]
        public int PortNumber { get; set; } = 1433;

        [DataMember]
        public string SqlUSerName { get; set; } = string.Empty;

        [DataMember]
        public string SqlPassword { get; set; } = string.Empty;
    }
}
