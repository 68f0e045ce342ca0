using System.Runtime.Serialization;

namespace HomeControl.DataItems.WeldaNix
{
    /// <summary>
    /// Output of the unit, enabled only on type PH+ (see WeldaNixControlUnit.UpdateCjType).
    /// </summary>
    [DataContract()]
    public class ModulePk
    {
        [DataMember]
        public bool Enable
        {
            get;
            set;
        }
    }
}
