/*
 * Holds the plain data that describes one editable property: its set, name, value type, value or
 * allowed values, read-only flag, display name and format. The parameterless constructor gives a
 * text entry with empty strings and an empty values array. The six-argument one uses the property
 * name as the display name. The seven-argument one falls back to the property name when the
 * display name is null or empty. `ToString` formats the entry for debug logging.
 */
using Valrizo.EvneRa.MfgCommon.Configuration;
using System;
using System.Linq;

namespace Valrizo.T4I.PropertiesEditor
{
    public class iPropertyInfo
    {
        public string PropertySet { get; set; }
        public string PropertyName { get; set; }
        public ValueTypeEnum ValueType { get; set; }
        public string Value { get; set; }
        public string[] Values { get; set; }
        public bool ReadOnly { get; set; }
        public string DisplayName { get; set; }
        public string StringFormat { get; set; }

        /// <summary>
        /// Numbering starts at 1: bln = 1, date = 2, number = 3, text = 4, values = 5, material =
        /// 6. A default value of 0 matches none of them.
        /// </summary>
        public enum ValueTypeEnum { bln = 1, date, number, text, values, material }

        public iPropertyInfo() : this("", "", ValueTypeEnum.text, "", false, new string[] { }) { }
        public iPropertyInfo(string propertySet, string propertyName, ValueTypeEnum valueType, string value, bool readOnly, string[] values) : this(propertySet, propertyName, valueType, value, readOnly, values, propertyName) { }
        public iPropertyInfo(string propertySet, string propertyName, ValueTypeEnum valueType, string value, bool readOnly, string[] values, string displayName)
        {
            this.PropertySet = propertySet;
            this.PropertyName = propertyName;
            this.ValueType = valueType;
            this.Value = value;
            this.ReadOnly = readOnly;
            this.Values = values;
            // For example, `displayName` "" with `propertyName` "Part Number" gives the display
            // name "Part Number".
            if (string.IsNullOrEmpty(displayName))
            {
                this.DisplayName = propertyName;
            }
            else
            {
                this.DisplayName = displayName;
            }
        }

        public override string ToString()
        {
            // just for debug logging
            var args = new string[]{ this.PropertySet, this.PropertyName, this.ValueType.ToString(),string.Empty, this.ReadOnly.ToString(), string.Join("|", this.Values), this.DisplayName, this.StringFormat};
            // The Value slot gets `string.Empty`, so values are never logged. `StringFormat`,
            // which no constructor sets, prints as empty when null. `Values` must be non-null,
            // because `string.Join` throws on a null array.
            const string format = "PropertySet: {0}, PropertyName: {1}, DisplayName {6}, ValueType: {2}, Value: {3}, ReadOnly: {4}, Values: {5}, StringFormat:{7}";
            return string.Format(format, args);
        }
    }
}
