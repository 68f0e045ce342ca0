using System.Runtime.Serialization;

namespace HomeControl.DataItems.WeldaNix
{
    /// <summary>
    /// Properties of a module, saved with it; CommError is passed on in its UpdateStatus events.
    /// </summary>
    [DataContract()]
    public class EbModuleProperties
    {
        [DataMember]
        public bool CommError
        {
            get;
            set;
        }
    }
}
