// Stand-in for DevExpress.Data (DevExpress WinForms, not served): how the stand-in's data-bound controls
// (lookups, list boxes, grid, tree list) read the records of a data source and the members of a record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data
{
    internal static class DataHelper
    {
        /// <summary>
        /// The records of a data source (a list, a list source or any enumerable); none for null.
        /// </summary>
        public static List<object> Records(object dataSource)
        {
            if (dataSource is IListSource source)
                dataSource = source.GetList();
            return dataSource is IEnumerable records && !(dataSource is string) ? records.Cast<object>().ToList() : new List<object>();
        }

        /// <summary>
        /// A member (property) of a record by name, or by a path of names ("Parent.Name"); the record itself when no
        /// name is given, null when it has none (or a member on the path is null).
        /// </summary>
        public static object GetMember(object record, string member)
        {
            if (string.IsNullOrEmpty(member) || record == null)
                return record;
            foreach (string name in member.Split('.'))
            {
                record = record == null ? null : TypeDescriptor.GetProperties(record).Find(name, true)?.GetValue(record);
            }
            return record;
        }

        public static bool HasMember(object record, string member) =>
            record != null && !string.IsNullOrEmpty(member) && TypeDescriptor.GetProperties(record).Find(member.Split('.')[0], true) != null;

        /// <summary>
        /// Sets a member of a record, when it has a writable one of that name.
        /// </summary>
        public static void SetMember(object record, string member, object value)
        {
            var property = record == null || string.IsNullOrEmpty(member) ? null : TypeDescriptor.GetProperties(record).Find(member, true);
            if (property != null && !property.IsReadOnly)
                property.SetValue(record, value);
        }

        /// <summary>
        /// Compares two values for sorting: nulls first, then by IComparable, else by text.
        /// </summary>
        public static int Compare(object x, object y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;
            if (x is IComparable comparable && x.GetType() == y.GetType())
                return comparable.CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), System.StringComparison.CurrentCulture);
        }
    }
}
