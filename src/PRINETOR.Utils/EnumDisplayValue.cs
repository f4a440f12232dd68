using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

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

        /// <summary>
        /// Each value of the enum with its display text (its first name's, or that name when it has no
        /// <see cref="EnumDisplayValue"/>).
        /// </summary>
        public static Dictionary<T, string> GetDisplayNamesDictionary<T>() where T : struct, Enum
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .GroupBy(field => (T)field.GetValue(null))
                .ToDictionary(values => values.Key, values => values.First().GetCustomAttribute<EnumDisplayValue>()?.DisplayValue ?? values.First().Name);
        }
    }
}
