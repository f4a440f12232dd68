// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not served): the columns a lookup's popup
// search looks in, with the criteria it may use. The stand-in's lookup keeps them; its list is searched by the
// text it shows (typing selects the first item that starts with the typed text).
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// A field of the records that a lookup's popup search looks in.
    /// </summary>
    public class FilterColumn
    {
        public FilterColumn(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; }

        public string Caption { get; }

        public FilterCriteria AllowedCriteria { get; set; }

        public FilterCriteria PredefinedCriteria { get; set; }

        public bool CaseInsensitiveFiltering { get; set; }

        public FilterOperator FilterOperator { get; set; }
    }

    [Flags]
    public enum FilterCriteria
    {
        None = 0,
        Equals = 1,
        Contains = 2,
        StartsWith = 4,
    }

    public enum FilterOperator
    {
        And,
        Or,
    }
}
