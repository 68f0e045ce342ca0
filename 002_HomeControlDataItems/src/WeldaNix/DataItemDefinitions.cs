/*
 * Lists the two control-unit display names, indexed by unit type.
 */
using System.Collections.Generic;

namespace HomeControl.DataItems.WeldaNix
{
    public class DataItemDefinitions
    {
        public List<string> CjNames { get; } = new List<string> { "PH+", "PH-" };

    }
}
