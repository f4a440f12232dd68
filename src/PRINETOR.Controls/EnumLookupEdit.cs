using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using WelveLio.Common;

namespace PRINETOR.Controls
{
    /// <summary>
    /// A lookup of the values of an enum: its value is the chosen enum value, shown by its display name.
    /// </summary>
    public class EnumLookupEdit : LookUpEdit
    {
        #region Properties

        public new RepositoryItemEnumLookupEdit Properties => (RepositoryItemEnumLookupEdit)base.Properties;

        #endregion

        #region Protected Methods

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemEnumLookupEdit();
        }

        #endregion
    }

    /// <summary>
    /// The settings of an <see cref="EnumLookupEdit"/>: setting <see cref="EnumType"/> offers all of its values,
    /// <see cref="SetEnumValues{T}"/> only some of them.
    /// </summary>
    public class RepositoryItemEnumLookupEdit : RepositoryItemLookUpEdit
    {
        #region Member Variables

        private Type _enumType;

        #endregion

        #region Constructors

        public RepositoryItemEnumLookupEdit()
        {
            DisplayMember = nameof(EnumItem.DisplayName);
            ValueMember = nameof(EnumItem.Value);
        }

        #endregion

        #region Properties

        public Type EnumType
        {
            get { return _enumType; }
            set
            {
                _enumType = value;
                DataSource = value == null ? null : EnumItem.ListOf(EnumExtensions.GetValues(value));
            }
        }

        #endregion

        #region Public Methods

        public void SetEnumValues<T>(List<T> values)
        {
            _enumType = typeof(T);
            DataSource = EnumItem.ListOf(values.Cast<Enum>());
        }

        #endregion
    }

    /// <summary>
    /// An enum value with the text it is shown by.
    /// </summary>
    public class EnumItem
    {
        #region Constructors

        public EnumItem(Enum value)
        {
            Value = value;
            DisplayName = value.GetDisplayName();
        }

        #endregion

        #region Properties

        public Enum Value { get; }

        public string DisplayName { get; }

        #endregion

        #region Public Methods

        public static List<EnumItem> ListOf(IEnumerable<Enum> values)
        {
            return values.Select(value => new EnumItem(value)).ToList();
        }

        public override string ToString()
        {
            return DisplayName;
        }

        #endregion
    }
}
