using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using PRINETOR.Utils;

namespace WelveLio.Common
{
    /// <summary>
    /// The text shown to the user for enum values.
    /// </summary>
    public static class EnumExtensions
    {
        #region Public Methods

        /// <summary>
        /// The value's <see cref="EnumDisplayValue"/> or <see cref="DescriptionAttribute"/> text, else its name
        /// split into words ("PostOperation" gives "Post Operation"). A value with several names takes the first declared.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            FieldInfo field = value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(f => Equals(f.GetValue(null), value));
            if (field == null)
            {
                return value.ToString();
            }

            string displayValue = field.GetCustomAttribute<EnumDisplayValue>()?.DisplayValue ?? field.GetCustomAttribute<DescriptionAttribute>()?.Description;
            return displayValue ?? Regex.Replace(field.Name, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        /// <summary>
        /// The distinct values of the enum type (an alias counts once), in the order of their values.
        /// </summary>
        public static List<Enum> GetValues(Type enumType)
        {
            return Enum.GetValues(enumType).Cast<Enum>().Distinct().ToList();
        }

        #endregion
    }
}
