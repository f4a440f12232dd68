// Stand-in for DevExpress.XtraEditors (DevExpress WinForms, not served): the base of the controls and
// editors: an editor is a WinForms control holding an edit value with its changing / changed events and its
// settings (Properties), which it applies to the WinForms controls it shows.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// What gives controls a common style (a layout control does); the stand-in's controls keep their own.
    /// </summary>
    public interface IStyleController
    {
    }

    /// <summary>
    /// The base of the editors and other controls of the suite.
    /// </summary>
    public class BaseControl : Control
    {
        private BorderStyles _borderStyle;

        /// <summary>
        /// An appearance may make the control's background transparent, as DevExpress controls allow.
        /// </summary>
        public BaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public IStyleController StyleController { get; set; }

        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; OnBorderStyleChanged(); }
        }

        protected virtual void OnBorderStyleChanged()
        {
        }

        /// <summary>
        /// Tells a change of a bindable property to its listeners. Mono's WinForms never unhooks a binding removed
        /// from a control, which would go on writing the control's values to its old object: only the bindings
        /// the control has now hear of it.
        /// </summary>
        internal void RaiseBindable(EventHandler handler, EventArgs e)
        {
            if (handler == null)
                return;
            var bindings = DataBindings.Cast<Binding>().ToList();
            foreach (EventHandler listener in handler.GetInvocationList())
            {
                if (!(listener.Target is Binding binding) || bindings.Contains(binding))
                    listener(this, e);
            }
        }
    }

    /// <summary>
    /// A control drawn with its own <see cref="Appearance"/>.
    /// </summary>
    public class BaseStyleControl : BaseControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance.ApplyTo(this);
        }
    }

    /// <summary>
    /// An editor: holds <see cref="EditValue"/>, asks <see cref="EditValueChanging"/> before it changes and tells
    /// <see cref="EditValueChanged"/> (and the repository item's event) after. Editors that show the value
    /// override <see cref="ShowEditValue"/> and <see cref="ApplyProperties"/>, and create their own kind of
    /// <see cref="Properties"/>.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        private object _editValue;
        private RepositoryItem _properties;

        public RepositoryItem Properties
        {
            get
            {
                if (_properties == null)
                    Attach(CreateRepositoryItem());
                return _properties;
            }
        }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                var e = new ChangingEventArgs(_editValue, value);
                OnEditValueChanging(e);
                if (!e.Cancel)
                    _editValue = value;
                ShowEditValue();
                if (!e.Cancel)
                    OnEditValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The bar manager whose menus the editor would show; the stand-in's editors show WinForms menus.
        /// </summary>
        public object MenuManager { get; set; }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        public event ChangingEventHandler EditValueChanging;

        public event EventHandler EditValueChanged;

        /// <summary>
        /// Validates the value as leaving the editor would; false when a Validating handler cancels.
        /// </summary>
        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
                OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        /// <summary>
        /// Makes the editor use the given settings (shared ones, for a cell of a grid or tree list).
        /// </summary>
        internal BaseEdit Attach(RepositoryItem properties)
        {
            _properties = properties;
            properties.OwnerEdit = this;
            PropertiesChanged();
            return this;
        }

        internal void PropertiesChanged()
        {
            ApplyProperties();
            ShowEditValue();
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        /// <summary>
        /// Applies the settings to what the editor shows.
        /// </summary>
        protected virtual void ApplyProperties()
        {
        }

        /// <summary>
        /// Shows the edit value, after it is set (or a change of it is cancelled).
        /// </summary>
        protected virtual void ShowEditValue()
        {
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(this, e);

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            Properties.RaiseEditValueChanged(this, e);
            RaiseBindable(EditValueChanged, e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Properties.Appearance.ApplyTo(this);
        }
    }
}
