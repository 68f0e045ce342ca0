/*
 * Result of parsing a name line followed by name=value lines. The name, the field texts and the
 * field list all start empty, not null.
 */
using System.Collections.Generic;

namespace HomeControl.DataItems.IoT
{
    public class CsvDataItem
    {
        public string Name { get; set; } = string.Empty;
        public List<CsvDataField> Data { get; set; } = new List<CsvDataField>();
    }

    public class CsvDataField
    {
        public string FieldName { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
    }
}
