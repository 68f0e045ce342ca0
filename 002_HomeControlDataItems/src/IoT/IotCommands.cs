namespace HomeControl.DataItems.IoT
{
    /// <summary>
    /// Konstanty URL pro IoT-Url.Url pro Arduino espduino
    /// </summary>
    public class IotCommands
    {
        /// <summary>
        /// URL-konstanta  https://www.electrodragon.com/w/Espduino  http://iot.electrodragon.com/data/espduino/senddeviceinfoespduino/params?[key]=val
        /// </summary>
        public string SendDeviceInfo { get; } = "senddeviceinfo";
        /// <summary>
        /// Command and key names used in messages exchanged with the networked sensors.
        /// </summary>
        public string SendCurrentValues { get; } = "sendcurrentvalues";
        public string Reboot { get; } = "reboot";
        public string Ts { get; } = "ts";
        public string Time { get; } = "time";
        public string SendParameters { get; } = "sendparameters";

        public string Ok { get; } = "ok";
        public string Nok { get; } = "nok";

        public string T { get; } = "t";
        public string Rh { get; } = "rh";
        public string Ws { get; } = "ws";
        /// <summary>
        /// K maps to "h", not "k"; change the value only together with the device side.
        /// </summary>
        public string K { get; } = "h";
        public string Confirmation { get; } = "confirmation";


        public string DateAndTime { get; } = "dateandtime";

        /// <summary>
        /// Relay logic
        /// </summary>
        public string Invert { get; } = "invert";
        public string Logic { get; } = "logic";
        /// <summary>
        /// "Aact" is upper-case A followed by act; the device matches this exact text.
        /// </summary>
        public string Act { get; } = "Aact";
        public string Offset { get; } = "offset";
        public string On { get; } = "on";
        public string Off { get; } = "off";
        public string Unknown { get; } = "unknown";

        public string Min { get; } = "min";
        public string Max { get; } = "max";
        public string Range { get; } = "range";


        /// <summary>
        /// Ukazuje se na displeji.
        /// </summary>
        public const string DeviceName = "devicename";

        /// <summary>
        /// Verze firmwaru. Při změně verze se updatuj načte nový fw z www serveru.
        /// </summary>
        public const string Firmware = "firmware";

        /// <summary>
        /// Heslo.
        /// </summary>
        public const string Password = "password";

        /// <summary>
        /// Klíč pro zápis na www server.
        /// </summary>
        public const string Writeapikey = "writeapikey";
    }
}
