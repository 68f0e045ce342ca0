using System.Runtime.Serialization;

namespace HomeControl.DataItems.WeldaNix
{
    /// <summary>
    /// Sensor of the unit, saved in WeldaNixControlUnit.Ts.
    /// </summary>
    [DataContract()]
    public class ModuleTs
    {
    }
}
