// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms, not served): the columns a lookup
// shows in its list, and the arguments by which it asks for values its records do not have.
using System;
using DevExpress.Data;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void GetNotInListValueEventHandler(object sender, GetNotInListValueEventArgs e);

    /// <summary>
    /// A column of a lookup's list: the field <see cref="FieldName"/> under <see cref="Caption"/>.
    /// </summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo()
        {
        }

        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20)
        {
        }

        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption, width)
        {
            Visible = visible;
            SortOrder = sortOrder;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment, sortOrder)
        {
        }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; } = true;

        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo>
    {
    }

    /// <summary>
    /// Asks for the value of a field that the record at <see cref="RecordIndex"/> of a lookup's data source does
    /// not have.
    /// </summary>
    public class GetNotInListValueEventArgs : EventArgs
    {
        public GetNotInListValueEventArgs(string fieldName, int recordIndex)
        {
            FieldName = fieldName;
            RecordIndex = recordIndex;
        }

        public string FieldName { get; }

        public int RecordIndex { get; }

        public object Value { get; set; }
    }
}
