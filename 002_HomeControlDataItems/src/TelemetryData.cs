/*
 * One telemetry sample of a device: name, time stamp, module type, and its actual, set and output
 * values.
 */
using HomeControl.Constants.Enumerations;
using System;

namespace HomeControl.DataItems
{
    public class TelemetryData
    {
        public string DeviceName { get; set; } = string.Empty;

        /// <summary>
        /// The start value is DateTime.MinValue passed through ToUniversalTime, so it depends on
        /// the machine's time zone.
        /// </summary>
        public DateTime TimeStamp { get; set; } = DateTime.MinValue.ToUniversalTime();

        public DeviceTypeEnum ModuleType { get; set; }

        public double ActualValue { get; set; }

        public double SetValue { get; set; }

        public byte OutputValue { get; set; }

    }
}
