// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the base of the editors, a WinForms
// control holding an edit value with its changing / changed events and its settings (Properties).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The base of the editors and other controls of the suite.
    /// </summary>
    public class BaseControl : Control
    {
    }

    /// <summary>
    /// An editor: holds <see cref="EditValue"/>, asks <see cref="EditValueChanging"/> before it changes and tells
    /// <see cref="EditValueChanged"/> (and the repository item's event) after. Editors that show the value
    /// override <see cref="OnEditValueChanged"/> and create their own kind of <see cref="Properties"/>.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        private object _editValue;
        private RepositoryItem _properties;

        public RepositoryItem Properties => _properties ?? (_properties = CreateRepositoryItem());

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                var e = new ChangingEventArgs(_editValue, value);
                OnEditValueChanging(e);
                if (e.Cancel)
                    return;
                _editValue = value;
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public event ChangingEventHandler EditValueChanging;

        public event EventHandler EditValueChanged;

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            Properties.RaiseEditValueChanged(this, e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Properties.Appearance.ApplyTo(this);
        }
    }
}
