using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HomeControl.DataItems.WeldaNix
{
    /// <summary>
    /// Temperature program of the unit: a name and 7 days of steps (see DefaultData).
    /// </summary>
    [DataContract()]
    public class ProgramScheduler
    {
        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public bool TemperatureProgram
        {
            get;
            set;
        }

        [DataMember]
        public List<ProgramDay> Days
        {
            get;
            set;
        }

        /// <summary>
        /// A new program is not initialized yet; cleared once it is, like the Zjistit flags of the
        /// unit, and not saved.
        /// </summary>
        [IgnoreDataMember]
        public bool Init
        {
            get;
            set;
        } = true;
    }

    [DataContract()]
    public class ProgramDay
    {
        [DataMember]
        public List<ProgramStep> Steps
        {
            get;
            set;
        }
    }

    /// <summary>
    /// From TimeValue1 on, the program asks for Temperature.
    /// </summary>
    [DataContract()]
    public class ProgramStep
    {
        [DataMember]
        public double Temperature
        {
            get;
            set;
        }

        [DataMember]
        public DateTime TimeValue1
        {
            get;
            set;
        }
    }
}
