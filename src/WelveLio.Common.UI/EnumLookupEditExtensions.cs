using System;
using PRINETOR.Controls;

namespace WelveLio.Common.UI
{
    /// <summary>
    /// An enum lookup offering every value of the enum of a given value.
    /// </summary>
    public static class EnumLookupEditExtensions
    {
        /// <summary>
        /// Offers all the values of the value's enum.
        /// </summary>
        public static void SetEnumValues<T>(this RepositoryItemEnumLookupEdit properties, T value) where T : struct, Enum
        {
            properties.EnumType = typeof(T);
        }
    }
}
