using System;

namespace PRINETOR.Utils
{
    /// <summary>
    /// The text shown to the user for an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDisplayValue : Attribute
    {
        public EnumDisplayValue(string displayValue, object value)
        {
            DisplayValue = displayValue;
            Value = value;
        }

        public string DisplayValue { get; }

        public object Value { get; }
    }
}
