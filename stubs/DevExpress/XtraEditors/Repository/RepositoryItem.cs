// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms, not served): an editor's settings
// object (its Properties), which designers set, which tells its own EditValueChanged for the editor, and
// which grids and tree lists use to show and edit their cells.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor; each kind of editor derives its own. A change of a setting is applied to the
    /// editor using them (the last one made for it, when a grid or tree list shares them among its cells).
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int _updateCount;
        private bool _readOnly;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        public DefaultBoolean AllowHtmlDraw { get; set; }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnChanged(); }
        }

        /// <summary>
        /// Raised, with the editor as sender, when an editor using these settings changes its value.
        /// </summary>
        public event EventHandler EditValueChanged;

        internal BaseEdit OwnerEdit { get; set; }

        internal void RaiseEditValueChanged(object editor, EventArgs e) => EditValueChanged?.Invoke(editor, e);

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
                OnChanged();
        }

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();

        /// <summary>
        /// Applies the settings to the editor using them, unless an update is under way.
        /// </summary>
        protected void OnChanged()
        {
            if (_updateCount == 0)
                OwnerEdit?.PropertiesChanged();
        }

        /// <summary>
        /// Has a collection of these settings apply its changes to the editor.
        /// </summary>
        internal void Watch<T>(NotifyingCollection<T> collection) => collection.Changed += (sender, e) => OnChanged();

        /// <summary>
        /// A new editor of the kind these settings are for, using them (for a cell of a grid or tree list).
        /// </summary>
        internal virtual BaseEdit CreateEditor() => new TextEdit().Attach(this);

        /// <summary>
        /// A new column of a WinForms DataGridView that edits values as these settings ask (a text column here).
        /// </summary>
        internal virtual DataGridViewColumn CreateGridColumn() => new DataGridViewTextBoxColumn();

        /// <summary>
        /// The text that an editor with these settings shows for a value.
        /// </summary>
        internal virtual string GetDisplayText(object value) => Convert.ToString(value);

        /// <summary>
        /// Draws a value as an editor with these settings shows it, in a cell of a grid or tree list.
        /// </summary>
        internal virtual void DrawCell(Graphics graphics, Rectangle bounds, object value, Font font, Color color,
            TextFormatFlags flags) =>
            TextRenderer.DrawText(graphics, GetDisplayText(value), font, bounds, color, flags);
    }

    /// <summary>
    /// Repository items of a grid or tree list, which its columns and cells use.
    /// </summary>
    public class RepositoryItemCollection : NotifyingCollection<RepositoryItem>
    {
    }
}
