using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using WelveLio.Common;

namespace PRINETOR.Controls
{
    /// <summary>
    /// Radio buttons for the values of an enum: its value is the chosen enum value.
    /// </summary>
    public class EnumRadioGroup : RadioGroup
    {
        #region Properties

        public new RepositoryItemEnumRadioGroup Properties => (RepositoryItemEnumRadioGroup)base.Properties;

        #endregion

        #region Protected Methods

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemEnumRadioGroup();
        }

        /// <summary>
        /// An enum always has a value: when the value is none of the buttons', the first button is chosen.
        /// </summary>
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.Items.Count > 0 && !Properties.Items.Any(item => Equals(item.Value, EditValue)))
            {
                EditValue = Properties.Items[0].Value;
            }
        }

        #endregion
    }

    /// <summary>
    /// The settings of an <see cref="EnumRadioGroup"/>: setting <see cref="EnumType"/> makes a button of each of its
    /// values, <see cref="SetEnumValues{T}"/> of only some of them.
    /// </summary>
    public class RepositoryItemEnumRadioGroup : RepositoryItemRadioGroup
    {
        #region Member Variables

        private Type _enumType;

        #endregion

        #region Properties

        public Type EnumType
        {
            get { return _enumType; }
            set
            {
                _enumType = value;
                SetItems(value == null ? Enumerable.Empty<Enum>() : EnumExtensions.GetValues(value));
            }
        }

        #endregion

        #region Public Methods

        public void SetEnumValues<T>(List<T> values)
        {
            _enumType = typeof(T);
            SetItems(values.Cast<Enum>());
        }

        #endregion

        #region Private Methods

        private void SetItems(IEnumerable<Enum> values)
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                foreach (Enum value in values)
                {
                    Items.Add(new RadioGroupItem(value, value.GetDisplayName()));
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion
    }
}
