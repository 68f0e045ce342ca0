/*
 * Turns a block of text into a CsvDataItem: the first line becomes the name and each later line
 * containing an equals sign becomes a field.
 */
namespace HomeControl.DataItems.IoT
{
    public class CsvParser
    {
        public CsvDataItem GetCsvDataFromString(string stringData)
        {
            CsvDataItem dataItem = new CsvDataItem();

            if (!string.IsNullOrEmpty(stringData))
            {
                // Splits on the four-character text backslash, r, backslash, n (the backslashes
                // are escaped), not on a real line break. Input without that text stays a single
                // line.
                string[] lines = stringData.Split(new string[] { "\\r\\n" }, System.StringSplitOptions.None);
                // A single line yields neither a name nor fields, so Name stays empty.
                if (lines.Length > 1)
                {
                    dataItem.Name = lines[0];
                    for (int i = 1; i < lines.Length; i++)
                    {
                        string[] fieldProperty = lines[i].Split('=');
                        // Only the first two parts are used, so a=b=c gives field a with value b.
                        // A line without = is skipped.
                        if (fieldProperty.Length > 1)
                        {
                            CsvDataField field = new CsvDataField();
                            field.FieldName = fieldProperty[0];
                            field.Value = fieldProperty[1];
                            dataItem.Data.Add(field);
                        }
                    }
                }
            }
            else
            {
                // Null or empty input is marked by this fixed name, unlike one-line input, whose
                // Name stays empty.
                dataItem.Name = "empty source data";
            }

            return dataItem;
        }
    }
}
